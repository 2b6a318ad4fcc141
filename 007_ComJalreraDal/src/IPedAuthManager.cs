/*
 * Exposes the Java interface com/jalrera/dal/IPedAuthManager to C# through JNI. Each member's
 * Register attribute gives three things: the exact Java method name, a JNI descriptor that must
 * match the Java signature, and a connector handler on IPedAuthManagerInvoker in the
 * ZenbeNia.Droid.JalreraBindings assembly. That invoker wraps Java objects of this interface for
 * managed callers. The interface keeps no state of its own and imposes no call order.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {
	[Register ("com/jalrera/dal/IPedAuthManager", "", "Com.Jalrera.Dal.IPedAuthManagerInvoker")]
	public interface IPedAuthManager : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("authClose", "([B)V", "GetAuthClose_arrayBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AuthClose (byte[] p0);

		[Register ("authCloseAll", "()V", "GetAuthCloseAllHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AuthCloseAll ();

		/// <summary>
		/// In "([BB)V" the lone B is a Java byte, which is signed, so it binds as sbyte: a raw
		/// value of 0x80 must be passed as unchecked((sbyte)0x80), which is -128.
		/// </summary>
		[Register ("authDeriveWorkKey", "([BB)V", "GetAuthDeriveWorkKey_arrayBBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AuthDeriveWorkKey (byte[] p0, sbyte p1);

		/// <summary>
		/// The return type is the Java class com.jalrera.dal.entity.AuthData, bound as AuthData. A
		/// change to that class's registered name breaks this signature.
		/// </summary>
		[Register ("authEcdhPublicKey", "([B)Lcom/jalrera/dal/entity/AuthData;", "GetAuthEcdhPublicKey_arrayBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		AuthData AuthEcdhPublicKey (byte[] p0);

		[Register ("authEcdhShareKey", "([B[B[B)V", "GetAuthEcdhShareKey_arrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AuthEcdhShareKey (byte[] p0, byte[] p1, byte[] p2);

		[Register ("authOpen", "([B)V", "GetAuthOpen_arrayBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AuthOpen (byte[] p0);

		/// <summary>
		/// The descriptor fixes the order as three byte arrays, then one byte, returning a byte
		/// array. Swapping p0 to p2 still compiles but sends different data to Java.
		/// </summary>
		[Register ("getAesDataCalcSession", "([B[B[BB)[B", "GetGetAesDataCalcSession_arrayBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetAesDataCalcSession (byte[] p0, byte[] p1, byte[] p2, sbyte p3);

		[Register ("getPinBlockSession", "([BLjava/lang/String;[BBI)[B", "GetGetPinBlockSession_arrayBLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlockSession (byte[] p0, string p1, byte[] p2, sbyte p3, int p4);

		[Register ("setOfflinePinModeSession", "(B[B[B)V", "GetSetOfflinePinModeSession_BarrayBarrayBHandler:Com.Jalrera.Dal.IPedAuthManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetOfflinePinModeSession (sbyte p0, byte[] p1, byte[] p2);
	}
}

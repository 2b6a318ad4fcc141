/*
 * Exposes the Java interface com/jalrera/dal/IPedKeyIsolationManager to C#, wrapping Java objects
 * through IPedKeyIsolationManagerInvoker. Unlike the other interfaces in this namespace shown
 * here, it extends IPed, so an instance also carries IPed's members. Its own methods mix byte, int
 * and string arguments and return nothing except convertPinBlock.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {
	[Register ("com/jalrera/dal/IPedKeyIsolationManager", "", "Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker")]
	public interface IPedKeyIsolationManager : IPed, IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// changeKeyOwner and shareKey share the descriptor "(BILjava/lang/String;I)V": a byte, an
		/// int, a string and an int. An edited Register name would therefore compile and silently
		/// call the other Java method.
		/// </summary>
		[Register ("changeKeyOwner", "(BILjava/lang/String;I)V", "GetChangeKeyOwner_BILjava_lang_String_IHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ChangeKeyOwner (sbyte p0, int p1, string p2, int p3);

		/// <summary>
		/// The descriptor orders the arguments as two bytes, an array, two bytes, an array and one
		/// byte; the byte array is the result.
		/// </summary>
		[Register ("convertPinBlock", "(BB[BBB[BB)[B", "GetConvertPinBlock_BBarrayBBBarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ConvertPinBlock (sbyte p0, sbyte p1, byte[] p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6);

		[Register ("eraseKey", "(BB)V", "GetEraseKey_BBHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EraseKey (sbyte p0, sbyte p1);

		/// <summary>
		/// This method and writeKeyVarForNP take Java ints (I) throughout where the other key calls
		/// here use sbyte, so values up to 2147483647 pass without casts.
		/// </summary>
		[Register ("genRandomKeyForNP", "(III)V", "GetGenRandomKeyForNP_IIIHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void GenRandomKeyForNP (int p0, int p1, int p2);

		[Register ("migratePedKeys", "()V", "GetMigratePedKeysHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void MigratePedKeys ();

		[Register ("shareKey", "(BILjava/lang/String;I)V", "GetShareKey_BILjava_lang_String_IHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShareKey (sbyte p0, int p1, string p2, int p3);

		[Register ("writeKeyVarForNP", "(IIII[B)V", "GetWriteKeyVarForNP_IIIIarrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeyVarForNP (int p0, int p1, int p2, int p3, byte[] p4);
	}
}

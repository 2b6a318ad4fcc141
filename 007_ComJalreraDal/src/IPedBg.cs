/*
 * Exposes the Java interface com/jalrera/dal/IPedBg to C#, with IPedBgInvoker wrapping Java
 * objects of this type. Arguments and results are Java bytes, ints, byte arrays and the bound
 * entity RSAKeyInfo, each fixed by the JNI descriptor in its Register attribute. Some Java names
 * here also appear on IPedKeyIsolationMixedManager, for example getMac and setInputPinListener
 * with identical descriptors. Each is routed through its own interface's invoker, so a call
 * reaches only the object it was made on. Nothing here holds state between calls.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {
	[Register ("com/jalrera/dal/IPedBg", "", "Com.Jalrera.Dal.IPedBgInvoker")]
	public interface IPedBg : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// "(BBBB[B[B[BB)V" reads as four Java bytes, three byte arrays and one final byte, and p0
		/// to p7 follow that order. Every B binds as sbyte, so values above 127 need an unchecked
		/// cast.
		/// </summary>
		[Register ("asDeriveKey", "(BBBB[B[B[BB)V", "GetAsDeriveKey_BBBBarrayBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AsDeriveKey (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, byte[] p5, byte[] p6, sbyte p7);

		/// <summary>
		/// Lcom/jalrera/dal/entity/RSAKeyInfo; makes p0 a reference to a Java object, so the
		/// entity's registered Java class name has to stay as written here.
		/// </summary>
		[Register ("asGetKi", "(Lcom/jalrera/dal/entity/RSAKeyInfo;[B[B[BBB)[B", "GetAsGetKi_Lcom_jalrera_dal_entity_RSAKeyInfo_arrayBarrayBarrayBBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] AsGetKi (RSAKeyInfo p0, byte[] p1, byte[] p2, byte[] p3, sbyte p4, sbyte p5);

		[Register ("asGetVerifyInfo", "([BBB)[B", "GetAsGetVerifyInfo_arrayBBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] AsGetVerifyInfo (byte[] p0, sbyte p1, sbyte p2);

		[Register ("asLoadKEK", "(BBBB[B[B[BB)V", "GetAsLoadKEK_BBBBarrayBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AsLoadKEK (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, byte[] p5, byte[] p6, sbyte p7);

		[Register ("asLoadKeyAsym", "(BB[BB)[B", "GetAsLoadKeyAsym_BBarrayBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] AsLoadKeyAsym (sbyte p0, sbyte p1, byte[] p2, sbyte p3);

		[Register ("asLoadKeyByKi", "(B[BB)[B", "GetAsLoadKeyByKi_BarrayBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] AsLoadKeyByKi (sbyte p0, byte[] p1, sbyte p2);

		[Register ("asRollKeys", "(BBBB)V", "GetAsRollKeys_BBBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AsRollKeys (sbyte p0, sbyte p1, sbyte p2, sbyte p3);

		[Register ("des", "(B[BB[B)[B", "GetDes_BarrayBBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] Des (sbyte p0, byte[] p1, sbyte p2, byte[] p3);

		[Register ("generateKPE", "(BB[B[B)V", "GetGenerateKPE_BBarrayBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void GenerateKPE (sbyte p0, sbyte p1, byte[] p2, byte[] p3);

		[Register ("generateKia", "(BB[B)[B", "GetGenerateKia_BBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GenerateKia (sbyte p0, sbyte p1, byte[] p2);

		[Register ("getKeyKvc", "(BB)[B", "GetGetKeyKvc_BBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetKeyKvc (sbyte p0, sbyte p1);

		/// <summary>
		/// getKi is a separate Java method from asGetKi, not an overload: it takes the same first
		/// four arguments but drops the two trailing bytes, and it has its own handler.
		/// </summary>
		[Register ("getKi", "(Lcom/jalrera/dal/entity/RSAKeyInfo;[B[B[B)[B", "GetGetKi_Lcom_jalrera_dal_entity_RSAKeyInfo_arrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetKi (RSAKeyInfo p0, byte[] p1, byte[] p2, byte[] p3);

		[Register ("getMac", "(B[BB)[B", "GetGetMac_BarrayBBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMac (sbyte p0, byte[] p1, sbyte p2);

		/// <summary>
		/// The Java name is getPinblock with a lowercase b. JNI lookup is case-sensitive, so it
		/// cannot be aligned with getPinBlock on IPedKeyIsolationMixedManager without breaking the
		/// binding.
		/// </summary>
		[Register ("getPinblock", "(BLjava/lang/String;[BBI)[B", "GetGetPinblock_BLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinblock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4);

		/// <summary>
		/// Unlike asLoadKEK, which takes four bytes, three arrays and a trailing byte and returns
		/// void, loadKEK takes three bytes and three arrays and returns a byte array.
		/// </summary>
		[Register ("loadKEK", "(BBB[B[B[B)[B", "GetLoadKEK_BBBarrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] LoadKEK (sbyte p0, sbyte p1, sbyte p2, byte[] p3, byte[] p4, byte[] p5);

		[Register ("loadKca", "(B[B)[B", "GetLoadKca_BarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] LoadKca (sbyte p0, byte[] p1);

		/// <summary>
		/// [[B is a Java array of byte arrays and binds as the jagged byte[][], so the inner arrays
		/// in p1 may have different lengths.
		/// </summary>
		[Register ("loadSessionKeys", "([B[[B[B)V", "GetLoadSessionKeys_arrayBarrayarrayBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void LoadSessionKeys (byte[] p0, byte[][] p1, byte[] p2);

		[Register ("readCipherPKtcu", "(B)[B", "GetReadCipherPKtcu_BHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadCipherPKtcu (sbyte p0);

		[Register ("readPpasn", "(BB)[B", "GetReadPpasn_BBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadPpasn (sbyte p0, sbyte p1);

		[Register ("readPpid", "(B)[B", "GetReadPpid_BHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadPpid (sbyte p0);

		/// <summary>
		/// readRsaKey differs only in case from readRSAKey on IPedKeyIsolationMixedManager; they
		/// are distinct Java methods with the same descriptor shape.
		/// </summary>
		[Register ("readRsaKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRsaKey_BHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		RSAKeyInfo ReadRsaKey (sbyte p0);

		[Register ("rollKeys", "(BBB[B)V", "GetRollKeys_BBBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void RollKeys (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

		/// <summary>
		/// IPed$IPedInputPinListener names a nested interface of com/jalrera/dal/IPed. The
		/// descriptor keeps the $ form even though the bound C# type is IPedPedInputPinListener.
		/// </summary>
		[Register ("setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V", "GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetInputPinListener (IPedPedInputPinListener p0);

		/// <summary>
		/// The descriptor ends in V, so verifyMac hands no value back to the caller.
		/// </summary>
		[Register ("verifyMac", "(B[BB[B)V", "GetVerifyMac_BarrayBBarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void VerifyMac (sbyte p0, byte[] p1, sbyte p2, byte[] p3);

		[Register ("writeCipherPKtcu", "(B[B)V", "GetWriteCipherPKtcu_BarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteCipherPKtcu (sbyte p0, byte[] p1);

		[Register ("writePpasn", "(B[B)V", "GetWritePpasn_BarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WritePpasn (sbyte p0, byte[] p1);

		[Register ("writePpid", "(B[B)V", "GetWritePpid_BarrayBHandler:Com.Jalrera.Dal.IPedBgInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WritePpid (sbyte p0, byte[] p1);
	}
}

/*
 * Exposes the Java interface com/jalrera/dal/IPedKeyIsolationMixedManager to C# through
 * IPedKeyIsolationMixedManagerInvoker. It derives from neither IPed nor IPedKeyIsolationManager,
 * yet repeats some of their Java names, such as eraseKey with the same (BB)V descriptor. Each call
 * is routed only to the Java object this invoker wraps. Results come back as byte arrays or as the
 * bound entities DUKPTResult, RSAKeyInfo and RSARecoverInfo. Enum-like arguments such as
 * EAlgorithmType and ECheckMode travel as Java object references.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {
	[Register ("com/jalrera/dal/IPedKeyIsolationMixedManager", "", "Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker")]
	public interface IPedKeyIsolationMixedManager : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// The Java name itself begins with uppercase RSA, so the C# name matches it unchanged. The
		/// result is an RSARecoverInfo object, not a byte array.
		/// </summary>
		[Register ("RSARecover", "(B[B)Lcom/jalrera/dal/entity/RSARecoverInfo;", "GetRSARecover_BarrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		RSARecoverInfo RSARecover (sbyte p0, byte[] p1);

		/// <summary>
		/// calcAes has the same descriptor shape as calcDesExMode: a byte, two arrays and a byte,
		/// returning bytes.
		/// </summary>
		[Register ("calcAes", "(B[B[BB)[B", "GetCalcAes_BarrayBarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcAes (sbyte p0, byte[] p1, byte[] p2, sbyte p3);

		/// <summary>
		/// This is calcDUKPTDes's argument list with an EAlgorithmType object inserted before the
		/// final byte. Because EAlgorithmType is a reference type, p4 is a Java object rather than
		/// a primitive.
		/// </summary>
		[Register ("calcAesDUKPTData", "(BB[B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetCalcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		DUKPTResult CalcAesDUKPTData (sbyte p0, sbyte p1, byte[] p2, byte[] p3, EAlgorithmType p4, sbyte p5);

		[Register ("calcDUKPTDes", "(BB[B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetCalcDUKPTDes_BBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		DUKPTResult CalcDUKPTDes (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4);

		/// <summary>
		/// calcDesExMode below inserts a second byte array before the trailing byte; otherwise the
		/// two descriptors match.
		/// </summary>
		[Register ("calcDes", "(B[BB)[B", "GetCalcDes_BarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcDes (sbyte p0, byte[] p1, sbyte p2);

		[Register ("calcDesExMode", "(B[B[BB)[B", "GetCalcDesExMode_BarrayBarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcDesExMode (sbyte p0, byte[] p1, byte[] p2, sbyte p3);

		[Register ("deriveKeyBySecureData", "(BBBBB[BB)V", "GetDeriveKeyBySecureData_BBBBBarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeriveKeyBySecureData (sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6);

		/// <summary>
		/// eraseAppKeys takes one Java int rather than the two bytes that eraseKey takes.
		/// </summary>
		[Register ("eraseAppKeys", "(I)V", "GetEraseAppKeys_IHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EraseAppKeys (int p0);

		[Register ("eraseKey", "(BB)V", "GetEraseKey_BBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EraseKey (sbyte p0, sbyte p1);

		/// <summary>
		/// S is a Java short, so p3 binds as C# short (range -32768 to 32767) while the other four
		/// arguments are single bytes.
		/// </summary>
		[Register ("genRsaKey", "(BBBSB)V", "GetGenRsaKey_BBBSBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void GenRsaKey (sbyte p0, sbyte p1, sbyte p2, short p3, sbyte p4);

		/// <summary>
		/// This matches getDUKPTMac's "(B[BB)" with an EAlgorithmType object inserted before the
		/// trailing byte.
		/// </summary>
		[Register ("getAesDUKPTMac", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		DUKPTResult GetAesDUKPTMac (sbyte p0, byte[] p1, EAlgorithmType p2, sbyte p3);

		/// <summary>
		/// J is a 64-bit Java long, making p5 the only long parameter in this interface.
		/// </summary>
		[Register ("getAesDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EAlgorithmType;BJ)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		DUKPTResult GetAesDUKPTPin (sbyte p0, string p1, byte[] p2, EAlgorithmType p3, sbyte p4, long p5);

		[Register ("getDUKPTKsn", "(B)[B", "GetGetDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetDUKPTKsn (sbyte p0);

		[Register ("getDUKPTMac", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTMac_BarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		DUKPTResult GetDUKPTMac (sbyte p0, byte[] p1, sbyte p2);

		/// <summary>
		/// The argument list equals the first getPinBlock overload, (BLjava/lang/String;[BBI), but
		/// the result is a DUKPTResult object instead of a byte array.
		/// </summary>
		[Register ("getDUKPTPin", "(BLjava/lang/String;[BBI)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTPin_BLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		DUKPTResult GetDUKPTPin (sbyte p0, string p1, byte[] p2, sbyte p3, int p4);

		[Register ("getKCV", "(BBB[B)[B", "GetGetKCV_BBBarrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetKCV (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

		[Register ("getMac", "(B[BB)[B", "GetGetMac_BarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMac (sbyte p0, byte[] p1, sbyte p2);

		[Register ("getMacAes", "(B[BB)[B", "GetGetMacAes_BarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMacAes (sbyte p0, byte[] p1, sbyte p2);

		/// <summary>
		/// This is the first of two getPinBlock overloads. C# picks it when five arguments are
		/// passed, and its connector name ending in BBIHandler keeps it wired apart from the next
		/// overload.
		/// </summary>
		[Register ("getPinBlock", "(BLjava/lang/String;[BBI)[B", "GetGetPinBlock_BLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4);

		/// <summary>
		/// This overload adds a second trailing int (descriptor ending BBII), so a six-argument
		/// call selects it.
		/// </summary>
		[Register ("getPinBlock", "(BLjava/lang/String;[BBII)[B", "GetGetPinBlock_BLjava_lang_String_arrayBBIIHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4, int p5);

		[Register ("incDUKPTKsn", "(B)V", "GetIncDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void IncDUKPTKsn (sbyte p0);

		/// <summary>
		/// injectKeyBlock takes four bytes and then one byte array, and returns nothing.
		/// </summary>
		[Register ("injectKeyBlock", "(BBBB[B)V", "GetInjectKeyBlock_BBBBarrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void InjectKeyBlock (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4);

		[Register ("readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRSAKey_BHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		RSAKeyInfo ReadRSAKey (sbyte p0);

		/// <summary>
		/// The Java name and descriptor are the same as IPedBg.SetInputPinListener, but the call is
		/// handled through this interface's invoker.
		/// </summary>
		[Register ("setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V", "GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetInputPinListener (IPedPedInputPinListener p0);

		[Register ("writeAesDUKPTTIK", "(BB[B[BB[B)V", "GetWriteAesDUKPTTIK_BBarrayBarrayBBarrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAesDUKPTTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4, byte[] p5);

		/// <summary>
		/// A single byte, p5, sits between the two byte arrays p4 and p6, so swapping them compiles
		/// but changes what Java receives.
		/// </summary>
		[Register ("writeAesKey", "(BBBB[BB[B)V", "GetWriteAesKey_BBBBarrayBBarrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAesKey (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, sbyte p5, byte[] p6);

		/// <summary>
		/// ECheckMode is passed as an object at p5. writeKeyEx below extends this same list with
		/// one more byte array and a final byte.
		/// </summary>
		[Register ("writeKey", "(BBBB[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteKey_BBBBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKey (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, ECheckMode p5, byte[] p6);

		[Register ("writeKeyEx", "(BBBB[BLcom/jalrera/dal/entity/ECheckMode;[B[BB)V", "GetWriteKeyEx_BBBBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeyEx (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, ECheckMode p5, byte[] p6, byte[] p7, sbyte p8);

		/// <summary>
		/// Takes the same RSAKeyInfo type that ReadRSAKey returns, placed after a single byte.
		/// </summary>
		[Register ("writeRSAKey", "(BLcom/jalrera/dal/entity/RSAKeyInfo;)V", "GetWriteRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_Handler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteRSAKey (sbyte p0, RSAKeyInfo p1);

		/// <summary>
		/// writeTIK differs from writeAesDUKPTTIK only at the fifth argument, an ECheckMode object
		/// here and a plain byte there.
		/// </summary>
		[Register ("writeTIK", "(BB[B[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedKeyIsolationMixedManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, ECheckMode p4, byte[] p5);
	}
}

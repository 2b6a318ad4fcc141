using Android.Runtime;
using Com.Jalrera.Dal;
using System;
using Java.Interop;
using Com.Jalrera.Dal.Entity;
using Java.Util;
using Java.Lang;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']"
	[Register ("com/jalrera/dal/IPed", "", "Com.Jalrera.Dal.IPedInvoker")]
	public interface IPed : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='RSARecover' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte[]']]"
		[Register ("RSARecover", "(B[B)Lcom/jalrera/dal/entity/RSARecoverInfo;", "GetRSARecover_BarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.RSARecoverInfo RSARecover (sbyte p0, byte[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM2Recover' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.ECryptOperate']]"
		[Register ("SM2Recover", "(B[BLcom/jalrera/dal/entity/ECryptOperate;)[B", "GetSM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SM2Recover (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.ECryptOperate p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM2Sign' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("SM2Sign", "(BB[B[B)[B", "GetSM2Sign_BBarrayBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SM2Sign (sbyte p0, sbyte p1, byte[] p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM2Verify' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("SM2Verify", "(B[B[B[B)V", "GetSM2Verify_BarrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SM2Verify (sbyte p0, byte[] p1, byte[] p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM3' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte']]"
		[Register ("SM3", "([BB)[B", "GetSM3_arrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SM3 (byte[] p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='SM4' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.ECryptOperate'] and parameter[5][@type='com.jalrera.dal.entity.ECryptOpt']]"
		[Register ("SM4", "(B[B[BLcom/jalrera/dal/entity/ECryptOperate;Lcom/jalrera/dal/entity/ECryptOpt;)[B", "GetSM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SM4 (sbyte p0, byte[] p1, byte[] p2, Com.Jalrera.Dal.Entity.ECryptOperate p3, Com.Jalrera.Dal.Entity.ECryptOpt p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcAes' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.ECryptOperate'] and parameter[5][@type='com.jalrera.dal.entity.ECryptOpt']]"
		[Register ("calcAes", "(B[B[BLcom/jalrera/dal/entity/ECryptOperate;Lcom/jalrera/dal/entity/ECryptOpt;)[B", "GetCalcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcAes (sbyte p0, byte[] p1, byte[] p2, Com.Jalrera.Dal.Entity.ECryptOperate p3, Com.Jalrera.Dal.Entity.ECryptOpt p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcAesDUKPTData' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.EAlgorithmType'] and parameter[6][@type='byte']]"
		[Register ("calcAesDUKPTData", "(BB[B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetCalcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult CalcAesDUKPTData (sbyte p0, sbyte p1, byte[] p2, byte[] p3, Com.Jalrera.Dal.Entity.EAlgorithmType p4, sbyte p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDUKPTData' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte']]"
		[Register ("calcDUKPTData", "(BB[B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetCalcDUKPTData_BBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult CalcDUKPTData (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDUKPTDes' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.EDUKPTDesMode']]"
		[Register ("calcDUKPTDes", "(BB[B[BLcom/jalrera/dal/entity/EDUKPTDesMode;)Lcom/jalrera/dal/entity/DUKPTResult;", "GetCalcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult CalcDUKPTDes (sbyte p0, sbyte p1, byte[] p2, byte[] p3, Com.Jalrera.Dal.Entity.EDUKPTDesMode p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDes' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[Register ("calcDes", "(B[B[BB)[B", "GetCalcDes_BarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcDes (sbyte p0, byte[] p1, byte[] p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDes' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EPedDesMode']]"
		[Register ("calcDes", "(B[BLcom/jalrera/dal/entity/EPedDesMode;)[B", "GetCalcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcDes (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.EPedDesMode p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcDesfireAuth' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]'] and parameter[6][@type='byte']]"
		[Register ("calcDesfireAuth", "(BB[B[B[BB)[B", "GetCalcDesfireAuth_BBarrayBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcDesfireAuth (sbyte p0, sbyte p1, byte[] p2, byte[] p3, byte[] p4, sbyte p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcHMAC' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='byte[]'] and parameter[3][@type='int']]"
		[Register ("calcHMAC", "(I[BI)[B", "GetCalcHMAC_IarrayBIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcHMAC (int p0, byte[] p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='calcStackUKPT' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte']]"
		[Register ("calcStackUKPT", "(BB[B[BB)[B", "GetCalcStackUKPT_BBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] CalcStackUKPT (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='cancelInput' and count(parameter)=0]"
		[Register ("cancelInput", "()V", "GetCancelInputHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void CancelInput ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='challengeWICKey' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]']]"
		[Register ("challengeWICKey", "(BB[B[B)[B", "GetChallengeWICKey_BBarrayBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ChallengeWICKey (sbyte p0, sbyte p1, byte[] p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='clearScreen' and count(parameter)=0]"
		[Register ("clearScreen", "()V", "GetClearScreenHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ClearScreen ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='deriveKeyBySecureData' and count(parameter)=7 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte'] and parameter[6][@type='byte[]'] and parameter[7][@type='byte']]"
		[Register ("deriveKeyBySecureData", "(BBBBB[BB)V", "GetDeriveKeyBySecureData_BBBBBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DeriveKeyBySecureData (sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='erase' and count(parameter)=0]"
		[Register ("erase", "()Z", "GetEraseHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool Erase ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='eraseKey' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("eraseKey", "(BB)V", "GetEraseKey_BBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EraseKey (sbyte p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='eraseKeyEx' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("eraseKeyEx", "(B)V", "GetEraseKeyEx_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EraseKeyEx (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='evolveStackUKPT' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("evolveStackUKPT", "(B)V", "GetEvolveStackUKPT_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EvolveStackUKPT (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='genCSR' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='java.lang.String']]"
		[Register ("genCSR", "(BBLjava/lang/String;)Ljava/lang/String;", "GetGenCSR_BBLjava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		string GenCSR (sbyte p0, sbyte p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='genRSAKey' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='short'] and parameter[4][@type='byte']]"
		[Register ("genRSAKey", "(BBSB)V", "GetGenRSAKey_BBSBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void GenRSAKey (sbyte p0, sbyte p1, short p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='genSM2KeyPair' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("genSM2KeyPair", "(I)Lcom/jalrera/dal/entity/SM2KeyPair;", "GetGenSM2KeyPair_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.SM2KeyPair GenSM2KeyPair (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getAesDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("getAesDUKPTKsn", "(B)[B", "GetGetAesDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetAesDUKPTKsn (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getAesDUKPTMac' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EAlgorithmType'] and parameter[4][@type='byte']]"
		[Register ("getAesDUKPTMac", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult GetAesDUKPTMac (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.EAlgorithmType p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getAesDUKPTPin' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EAlgorithmType'] and parameter[5][@type='byte'] and parameter[6][@type='long']]"
		[Register ("getAesDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EAlgorithmType;BJ)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult GetAesDUKPTPin (sbyte p0, string p1, byte[] p2, Com.Jalrera.Dal.Entity.EAlgorithmType p3, sbyte p4, long p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("getDUKPTKsn", "(B)[B", "GetGetDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetDUKPTKsn (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTMac' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("getDUKPTMac", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTMac_BarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTMac (sbyte p0, byte[] p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTMac' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EDUKPTMacMode']]"
		[Register ("getDUKPTMac", "(B[BLcom/jalrera/dal/entity/EDUKPTMacMode;)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTMac (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.EDUKPTMacMode p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTPin' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EDUKPTPinMode'] and parameter[5][@type='int']]"
		[Register ("getDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EDUKPTPinMode;I)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTPin (sbyte p0, string p1, byte[] p2, Com.Jalrera.Dal.Entity.EDUKPTPinMode p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getDUKPTPin' and count(parameter)=7 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.Boolean'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int']]"
		[Register ("getDUKPTPin", "(BLjava/lang/String;[BLjava/lang/Boolean;Ljava/lang/String;Ljava/lang/String;I)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTPin (sbyte p0, string p1, byte[] p2, Java.Lang.Boolean p3, string p4, string p5, int p6);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getInfoStackUKPT' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("getInfoStackUKPT", "(BB)[B", "GetGetInfoStackUKPT_BBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetInfoStackUKPT (sbyte p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getKCV' and count(parameter)=4 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]']]"
		[Register ("getKCV", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[B)[B", "GetGetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetKCV (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getMac' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EPedMacMode']]"
		[Register ("getMac", "(B[BLcom/jalrera/dal/entity/EPedMacMode;)[B", "GetGetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMac (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.EPedMacMode p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getMacAes' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("getMacAes", "(B[BB)[B", "GetGetMacAes_BarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMacAes (sbyte p0, byte[] p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getMacSM' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[Register ("getMacSM", "(B[B[BB)[B", "GetGetMacSM_BarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMacSM (sbyte p0, byte[] p1, byte[] p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getMacStackUKPT' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[Register ("getMacStackUKPT", "(BB[BB)[B", "GetGetMacStackUKPT_BBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetMacStackUKPT (sbyte p0, sbyte p1, byte[] p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlock' and count(parameter)=8 and parameter[1][@type='byte'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='byte[]'] and parameter[8][@type='int']]"
		[Register ("getPinBlock", "(BIBBII[BI)[B", "GetGetPinBlock_BIBBIIarrayBIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlock (sbyte p0, int p1, sbyte p2, sbyte p3, int p4, int p5, byte[] p6, int p7);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlock' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte'] and parameter[5][@type='int']]"
		[Register ("getPinBlock", "(BLjava/lang/String;[BBI)[B", "GetGetPinBlock_BLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlock' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("getPinBlock", "(BLjava/lang/String;[BBII)[B", "GetGetPinBlock_BLjava_lang_String_arrayBBIIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlock' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EPinBlockMode'] and parameter[5][@type='int']]"
		[Register ("getPinBlock", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B", "GetGetPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlockSM4' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EPinBlockMode'] and parameter[5][@type='int']]"
		[Register ("getPinBlockSM4", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B", "GetGetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlockSM4 (sbyte p0, string p1, byte[] p2, Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getPinBlockStackUKPT' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte'] and parameter[5][@type='int']]"
		[Register ("getPinBlockStackUKPT", "(BLjava/lang/String;[BBI)[B", "GetGetPinBlockStackUKPT_BLjava_lang_String_arrayBBIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetPinBlockStackUKPT (sbyte p0, string p1, byte[] p2, sbyte p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='idKeyCalc' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EIdKeycCalcMode']]"
		[Register ("idKeyCalc", "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B", "GetIdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] IdKeyCalc (sbyte p0, byte[] p1, byte[] p2, Com.Jalrera.Dal.Entity.EIdKeycCalcMode p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='incAesDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("incAesDUKPTKsn", "(B)V", "GetIncAesDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void IncAesDUKPTKsn (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='incDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("incDUKPTKsn", "(B)V", "GetIncDUKPTKsn_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void IncDUKPTKsn (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='inputPin' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='byte']]"
		[Register ("inputPin", "(Ljava/lang/String;JB)V", "GetInputPin_Ljava_lang_String_JBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void InputPin (string p0, long p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='inputStr' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='int']]"
		[Register ("inputStr", "(BBBI)Ljava/lang/String;", "GetInputStr_BBBIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		string InputStr (sbyte p0, sbyte p1, sbyte p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='keyCalcMac' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[Register ("keyCalcMac", "(BB[BB)[B", "GetKeyCalcMac_BBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] KeyCalcMac (sbyte p0, sbyte p1, byte[] p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='m1AuthorityDiversified' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]']]"
		[Register ("m1AuthorityDiversified", "(BBBB[B)V", "GetM1AuthorityDiversified_BBBBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void M1AuthorityDiversified (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='jalreraCARecover' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]']]"
		[Register ("jalreraCARecover", "(BB[B)[B", "GetJalreraCARecover_BBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] JalreraCARecover (sbyte p0, sbyte p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndGetAesDukptPin' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EAlgorithmType'] and parameter[4][@type='byte']]"
		[Register ("pinEndGetAesDukptPin", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetPinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult PinEndGetAesDukptPin (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.EAlgorithmType p2, sbyte p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndGetDukptPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("pinEndGetDukptPin", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetPinEndGetDukptPin_BarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.DUKPTResult PinEndGetDukptPin (sbyte p0, byte[] p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndGetPinBlock' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("pinEndGetPinBlock", "(B[BB)[B", "GetPinEndGetPinBlock_BarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] PinEndGetPinBlock (sbyte p0, byte[] p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndVerifyCipherPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[3][@type='byte']]"
		[Register ("pinEndVerifyCipherPin", "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B", "GetPinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] PinEndVerifyCipherPin (sbyte p0, Com.Jalrera.Dal.Entity.RSAPinKey p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndVerifyPlainPin' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("pinEndVerifyPlainPin", "(BB)[B", "GetPinEndVerifyPlainPin_BBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] PinEndVerifyPlainPin (sbyte p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='queryKeyInfo' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("queryKeyInfo", "(BB)Lcom/jalrera/dal/entity/KeyInfo;", "GetQueryKeyInfo_BBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.KeyInfo QueryKeyInfo (sbyte p0, sbyte p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readKeyInfo' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte']]"
		[Register ("readKeyInfo", "(BBB)[B", "GetReadKeyInfo_BBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadKeyInfo (sbyte p0, sbyte p1, sbyte p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readJalreraCA' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readJalreraCA", "(B)[B", "GetReadJalreraCA_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadJalreraCA (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readRSAKey' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRSAKey_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		Com.Jalrera.Dal.Entity.RSAKeyInfo ReadRSAKey (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readRkiInfo' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readRkiInfo", "(B)[B", "GetReadRkiInfo_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] ReadRkiInfo (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAmount", "(Ljava/lang/String;)V", "GetSetAmount_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetAmount (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setDoubleTapKeyboardLanguage' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setDoubleTapKeyboardLanguage", "(B)V", "GetSetDoubleTapKeyboardLanguage_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetDoubleTapKeyboardLanguage (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setExMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setExMode", "(I)V", "GetSetExMode_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetExMode (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setFunctionKey", "(B)V", "GetSetFunctionKey_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetFunctionKey (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EFuncKeyMode']]"
		[Register ("setFunctionKey", "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V", "GetSetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetFunctionKey (Com.Jalrera.Dal.Entity.EFuncKeyMode p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setInputPinListener' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IPed.IPedInputPinListener']]"
		[Register ("setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V", "GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetInputPinListener (Com.Jalrera.Dal.IPedPedInputPinListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setIntervalTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setIntervalTime", "(II)V", "GetSetIntervalTime_IIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetIntervalTime (int p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("setKeyBoardLayout", "(ZLjava/lang/String;)[B", "GetSetKeyBoardLayout_ZLjava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SetKeyBoardLayout (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.LinkedHashMap']]"
		[Register ("setKeyBoardLayout", "(ZLjava/util/LinkedHashMap;)[B", "GetSetKeyBoardLayout_ZLjava_util_LinkedHashMap_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] SetKeyBoardLayout (bool p0, Java.Util.LinkedHashMap p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyboard' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("setKeyboard", "(B)V", "GetSetKeyboard_BHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetKeyboard (sbyte p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyboardLayoutLandscape' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeyboardLayoutLandscape", "(Z)V", "GetSetKeyboardLayoutLandscape_ZHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetKeyboardLayoutLandscape (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyboardRandom' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setKeyboardRandom", "(Z)V", "GetSetKeyboardRandom_ZHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetKeyboardRandom (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setOfflinePinMode' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]']]"
		[Register ("setOfflinePinMode", "(BB[B)V", "GetSetOfflinePinMode_BBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetOfflinePinMode (sbyte p0, sbyte p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setPinMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPinMute", "(Z)V", "GetSetPinMute_ZHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPinMute (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setPinVolume' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPinVolume", "(I)V", "GetSetPinVolume_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPinVolume (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setPort' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EUartPort']]"
		[Register ("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetPort (Com.Jalrera.Dal.Entity.EUartPort p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='showInputBox' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("showInputBox", "(ZLjava/lang/String;)V", "GetShowInputBox_ZLjava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShowInputBox (bool p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='showStr' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='java.lang.String']]"
		[Register ("showStr", "(BBLjava/lang/String;)V", "GetShowStr_BBLjava_lang_String_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShowStr (sbyte p0, sbyte p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='verifyCipherPin' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[4][@type='byte'] and parameter[5][@type='int']]"
		[Register ("verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BI)[B", "GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] VerifyCipherPin (sbyte p0, string p1, Com.Jalrera.Dal.Entity.RSAPinKey p2, sbyte p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='verifyCipherPin' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[4][@type='byte'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BII)[B", "GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] VerifyCipherPin (sbyte p0, string p1, Com.Jalrera.Dal.Entity.RSAPinKey p2, sbyte p3, int p4, int p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='verifyPlainPin' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte'] and parameter[4][@type='int']]"
		[Register ("verifyPlainPin", "(BLjava/lang/String;BI)[B", "GetVerifyPlainPin_BLjava_lang_String_BIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] VerifyPlainPin (sbyte p0, string p1, sbyte p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='verifyPlainPin' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("verifyPlainPin", "(BLjava/lang/String;BII)[B", "GetVerifyPlainPin_BLjava_lang_String_BIIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] VerifyPlainPin (sbyte p0, string p1, sbyte p2, int p3, int p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeAesDUKPTTIK' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte'] and parameter[6][@type='byte[]']]"
		[Register ("writeAesDUKPTTIK", "(BB[B[BB[B)V", "GetWriteAesDUKPTTIK_BBarrayBarrayBBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAesDUKPTTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4, byte[] p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeAesKey' and count(parameter)=7 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.jalrera.dal.entity.EAesCheckMode'] and parameter[7][@type='byte[]']]"
		[Register ("writeAesKey", "(BBBB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V", "GetWriteAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAesKey (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, Com.Jalrera.Dal.Entity.EAesCheckMode p5, byte[] p6);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeAesKey' and count(parameter)=6 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.EAesCheckMode'] and parameter[6][@type='byte[]']]"
		[Register ("writeAesKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V", "GetWriteAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteAesKey (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, Com.Jalrera.Dal.Entity.EAesCheckMode p4, byte[] p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeCipherKey' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte']]"
		[Register ("writeCipherKey", "(BB[B[BB)V", "GetWriteCipherKey_BBarrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteCipherKey (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeKey' and count(parameter)=7 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[7][@type='byte[]']]"
		[Register ("writeKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKey (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeKeyEx' and count(parameter)=9 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]'] and parameter[6][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[7][@type='byte[]'] and parameter[8][@type='byte[]'] and parameter[9][@type='byte']]"
		[Register ("writeKeyEx", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B[BB)V", "GetWriteKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeyEx (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6, byte[] p7, sbyte p8);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeKeyVar' and count(parameter)=6 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[6][@type='byte[]']]"
		[Register ("writeKeyVar", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteKeyVar (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeRSAKey' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.RSAKeyInfo']]"
		[Register ("writeRSAKey", "(BLcom/jalrera/dal/entity/RSAKeyInfo;)V", "GetWriteRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_Handler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteRSAKey (sbyte p0, Com.Jalrera.Dal.Entity.RSAKeyInfo p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeSM2CipherKey' and count(parameter)=5 and parameter[1][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[2][@type='byte'] and parameter[3][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]']]"
		[Register ("writeSM2CipherKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[B)V", "GetWriteSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteSM2CipherKey (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeSM2Key' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.EPedKeyType'] and parameter[3][@type='byte[]']]"
		[Register ("writeSM2Key", "(BLcom/jalrera/dal/entity/EPedKeyType;[B)V", "GetWriteSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteSM2Key (sbyte p0, Com.Jalrera.Dal.Entity.EPedKeyType p1, byte[] p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeSaltKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("writeSaltKey", "([B)V", "GetWriteSaltKey_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteSaltKey (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeSaltKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("writeSaltKey", "([BI)V", "GetWriteSaltKey_arrayBIHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteSaltKey (byte[] p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeStackUKPTKey' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte'] and parameter[5][@type='byte']]"
		[Register ("writeStackUKPTKey", "(B[B[BBB)V", "GetWriteStackUKPTKey_BarrayBarrayBBBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteStackUKPTKey (sbyte p0, byte[] p1, byte[] p2, sbyte p3, sbyte p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeTIK' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]']]"
		[Register ("writeTIK", "(BBB[B)V", "GetWriteTIK_BBBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteTIK (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeTIK' and count(parameter)=6 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='com.jalrera.dal.entity.ECheckMode'] and parameter[6][@type='byte[]']]"
		[Register ("writeTIK", "(BB[B[BLcom/jalrera/dal/entity/ECheckMode;[B)V", "GetWriteTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='writeTR31Key' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte[]']]"
		[Register ("writeTR31Key", "(BBB[B)V", "GetWriteTR31Key_BBBarrayBHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteTR31Key (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getSN' and count(parameter)=0]"
		string SN {
			// The Register attribute sits on the get accessor, not on the property, because it
			// binds the Java method getSN, and the runtime looks the method up by that name. The
			// JNI signature "()Ljava/lang/String;" means no arguments and a java.lang.String
			// result, which the binding hands back as a C# string. The name and signature must
			// match the Java method exactly, or the lookup fails when the property is first read
			// rather than at build time. The connector string names a handler on
			// Com.Jalrera.Dal.IPedInvoker in the ZenbeNia.Droid.JalreraBindings assembly. Renaming that
			// type, that assembly or the handler breaks dispatch for Java-side implementations.
			// There is no matching setSN registration, so this stays a read-only property.
			[Register ("getSN", "()Ljava/lang/String;", "GetGetSNHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getVersion' and count(parameter)=0]"
		string Version {
			// This follows the same pattern as SN. The attribute binds getVersion, which takes no
			// arguments and returns java.lang.String, so it is exposed as a read-only string
			// property. Its handler name GetGetVersionHandler is tied to the same invoker type and
			// assembly, so any rename has to keep the connector text in step. KeyBoardType below
			// is different: it pairs getKeyBoardType with setKeyBoardType, so it registers both
			// accessors, each with its own signature.
			[Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getKeyBoardType' and count(parameter)=0]"
		int KeyBoardType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='getKeyBoardType' and count(parameter)=0]"
			[Register ("getKeyBoardType", "()I", "GetGetKeyBoardTypeHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setKeyBoardType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setKeyBoardType", "(I)V", "GetSetKeyBoardType_IHandler:Com.Jalrera.Dal.IPedInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}

	}
}

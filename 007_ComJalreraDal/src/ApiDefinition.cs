/*
 * Declares C# bindings for two Java interfaces, ITypeA and IWifiProbe, so managed code can call a
 * Java library through the Android runtime's JNI layer. Each member carries a Register attribute
 * with three strings: the Java method name, its JNI signature, and a connector naming a handler on
 * the interface's own invoker type. The runtime uses these strings to find the Java method and to
 * wrap Java objects returned as these interfaces. Primitive arguments map to C# primitives, arrays
 * to byte[], and Java classes to bound types under Com.Jalrera.Dal.Entity. IWifiProbe.Start takes
 * the listener interface declared in IWifiProbeProbeListener.cs.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Jalrera.Dal
{
    /// <summary>
    /// Binds this interface to the Java interface com/jalrera/dal/ITypeA. The third argument names the
    /// invoker type that wraps Java objects handed back as ITypeA, so renaming either side breaks
    /// that lookup at runtime.
    /// </summary>
    [Register("com/jalrera/dal/ITypeA", "", "Com.Jalrera.Dal.ITypeAInvoker")]
    public interface ITypeA : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Each member pairs a Java method name and a JNI signature with a connector
        /// "HandlerMethod:Type, Assembly". B is a Java byte, which is signed, so it maps to sbyte,
        /// and [B maps to byte[]. Every connector names the assembly ZenbeNia.Droid.JalreraBindings, so
        /// renaming that assembly breaks all of them.
        /// </summary>
        [global::Android.Runtime.Register("EPS", "(B[B)[B", "GetEPS_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] EPS (sbyte p0, byte[] p1);

        /// <summary>
        /// The signature "(B[B)[B" takes one byte and one byte array and returns a byte array. The
        /// handler name GetSM2Sign_BarrayBHandler spells out the same parameter list, with "array"
        /// standing for "[", so a parameter change has to be made in both strings.
        /// </summary>
        [global::Android.Runtime.Register("SM2Sign", "(B[B)[B", "GetSM2Sign_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] SM2Sign (sbyte p0, byte[] p1);

        /// <summary>
        /// The trailing V in "(B[B)V" is Java void, which is why this binding has no return value
        /// even though its inputs match SM2Sign.
        /// </summary>
        [global::Android.Runtime.Register("SM2Verify", "(B[B)V", "GetSM2Verify_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SM2Verify (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("beep", "(Lcom/jalrera/dal/entity/EBeepMode;I)V", "GetBeep_Lcom_jalrera_dal_entity_EBeepMode_IHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Beep (global::Com.Jalrera.Dal.Entity.EBeepMode p0, int p1);

        /// <summary>
        /// The two leading B entries are two separate sbyte arguments in Java's order. Swapping p0
        /// and p1 at a call site still compiles but hands each value to the other Java parameter.
        /// </summary>
        [global::Android.Runtime.Register("calcDes", "(BB[B)[B", "GetCalcDes_BBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CalcDes (sbyte p0, sbyte p1, byte[] p2);

        [global::Android.Runtime.Register("calcExtDes", "(B[B)[B", "GetCalcExtDes_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CalcExtDes (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("calcSM2Data", "(B[B)[B", "GetCalcSM2Data_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CalcSM2Data (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("calcSM4Data", "(B[B)[B", "GetCalcSM4Data_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CalcSM4Data (sbyte p0, byte[] p1);

        /// <summary>
        /// "()V" is a Java method with no arguments and no result, so the handler name has no
        /// parameter suffix.
        /// </summary>
        [global::Android.Runtime.Register("cancelInputPin", "()V", "GetCancelInputPinHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void CancelInputPin ();

        [global::Android.Runtime.Register("changeBaudRate", "(B)V", "GetChangeBaudRate_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ChangeBaudRate (sbyte p0);

        [global::Android.Runtime.Register("clearKeyBuffer", "(B)V", "GetClearKeyBuffer_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ClearKeyBuffer (sbyte p0);

        [global::Android.Runtime.Register("clearScreen", "()V", "GetClearScreenHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ClearScreen ();

        [global::Android.Runtime.Register("clearScreenByLine", "(B)V", "GetClearScreenByLine_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ClearScreenByLine (sbyte p0);

        /// <summary>
        /// Here the signature starts directly with [B, so the only argument is a byte array and the
        /// handler suffix is just arrayB.
        /// </summary>
        [global::Android.Runtime.Register("cmdExchange", "([B)[B", "GetCmdExchange_arrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CmdExchange (byte[] p0);

        [global::Android.Runtime.Register("connect", "()V", "GetConnectHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Connect ();

        [global::Android.Runtime.Register("derivedTWK", "(BBBB)V", "GetDerivedTWK_BBBBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void DerivedTWK (sbyte p0, sbyte p1, sbyte p2, sbyte p3);

        /// <summary>
        /// The result type Lcom/jalrera/dal/entity/PiccCardInfo; comes back wrapped as the bound
        /// class PiccCardInfo rather than as raw bytes.
        /// </summary>
        [global::Android.Runtime.Register("detect", "(B)Lcom/jalrera/dal/entity/PiccCardInfo;", "GetDetect_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect (sbyte p0);

        [global::Android.Runtime.Register("disconnect", "()V", "GetDisconnectHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Disconnect ();

        [global::Android.Runtime.Register("eraseDUKPTKey", "(BBB)V", "GetEraseDUKPTKey_BBBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void EraseDUKPTKey (sbyte p0, sbyte p1, sbyte p2);

        [global::Android.Runtime.Register("eraseKey", "()V", "GetEraseKeyHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void EraseKey ();

        /// <summary>
        /// The signature "(BB[B)[B" matches CalcDes, but the Java name and handler differ, so the
        /// two stay separate bindings despite identical shapes.
        /// </summary>
        [global::Android.Runtime.Register("extEPS", "(BB[B)[B", "GetExtEPS_BBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ExtEPS (sbyte p0, sbyte p1, byte[] p2);

        [global::Android.Runtime.Register("genSM2Key", "(B[B)Lcom/jalrera/dal/entity/SM2KeyPair;", "GetGenSM2Key_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.SM2KeyPair GenSM2Key (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("getDUKPTMac", "(BBB[B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTMac_BBBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTMac (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

        /// <summary>
        /// "(BBBB[BBI)" lists seven Java parameters in order, p0 to p6: four bytes, a byte array, a
        /// byte and an int. The int p6 is the only 32-bit argument.
        /// </summary>
        [global::Android.Runtime.Register("getDUKPTPin", "(BBBB[BBI)Lcom/jalrera/dal/entity/DUKPTResult;", "GetGetDUKPTPin_BBBBarrayBBIHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.DUKPTResult GetDUKPTPin (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, sbyte p5, int p6);

        [global::Android.Runtime.Register("getExtMac", "(B[B)[B", "GetGetExtMac_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetExtMac (sbyte p0, byte[] p1);

        /// <summary>
        /// Ljava/lang/String; is java.lang.String, which the binding exposes as a C# string.
        /// </summary>
        [global::Android.Runtime.Register("getInputAmount", "(BBBB)Ljava/lang/String;", "GetGetInputAmount_BBBBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        string GetInputAmount (sbyte p0, sbyte p1, sbyte p2, sbyte p3);

        [global::Android.Runtime.Register("getInputCipherString", "(BBB)Ljava/lang/String;", "GetGetInputCipherString_BBBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        string GetInputCipherString (sbyte p0, sbyte p1, sbyte p2);

        [global::Android.Runtime.Register("getInputString", "(BBB)Ljava/lang/String;", "GetGetInputString_BBBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        string GetInputString (sbyte p0, sbyte p1, sbyte p2);

        [global::Android.Runtime.Register("getMac", "(BBB[B)[B", "GetGetMac_BBBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetMac (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

        /// <summary>
        /// getPinBlock is overloaded in Java. The two Register attributes share that name and
        /// differ only in signature and handler name, which is how the runtime tells them apart. Z
        /// is Java boolean, mapped to C# bool.
        /// </summary>
        [global::Android.Runtime.Register("getPinBlock", "(ZBBBB[BI)[B", "GetGetPinBlock_ZBBBBarrayBIHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetPinBlock (bool p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, int p6);

        /// <summary>
        /// The second getPinBlock overload, "([BI)[B", takes a byte array and an int. Its handler
        /// name has to stay distinct from the first overload's, because both live on the same
        /// invoker.
        /// </summary>
        [global::Android.Runtime.Register("getPinBlock", "([BI)[B", "GetGetPinBlock_arrayBIHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetPinBlock (byte[] p0, int p1);

        [global::Android.Runtime.Register("getSM3Hash", "(B[B)[B", "GetGetSM3Hash_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetSM3Hash (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("getSM4Mac", "(B[B)[B", "GetGetSM4Mac_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetSM4Mac (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("getSM4PinBlock", "(B[BI)[B", "GetGetSM4PinBlock_BarrayBIHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetSM4PinBlock (sbyte p0, byte[] p1, int p2);

        [global::Android.Runtime.Register("getTXK", "([B[B)[B", "GetGetTXK_arrayBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetTXK (byte[] p0, byte[] p1);

        /// <summary>
        /// Handler names are "Get", then the Java method name with its first letter capitalized,
        /// then the parameter suffix, then "Handler". A Java name that already begins with get
        /// therefore gives a doubled prefix, as in GetGetTXKCheckValueHandler.
        /// </summary>
        [global::Android.Runtime.Register("getTXKCheckValue", "()[B", "GetGetTXKCheckValueHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] GetTXKCheckValue ();

        /// <summary>
        /// This getter takes a byte argument, so it is bound as a method rather than as a property
        /// like SN.
        /// </summary>
        [global::Android.Runtime.Register("getTerminalInfo", "(B)Ljava/lang/String;", "GetGetTerminalInfo_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        string GetTerminalInfo (sbyte p0);

        [global::Android.Runtime.Register("initFelica", "(BB)V", "GetInitFelica_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void InitFelica (sbyte p0, sbyte p1);

        /// <summary>
        /// Both the request and the reply cross the boundary as bound entity objects, ApduSendInfo
        /// in and ApduRespInfo out. A byte argument comes before the object.
        /// </summary>
        [global::Android.Runtime.Register("isoCommand", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;", "GetIsoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_Handler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommand (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1);

        [global::Android.Runtime.Register("ledControl", "(BB)V", "GetLedControl_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void LedControl (sbyte p0, sbyte p1);

        /// <summary>
        /// The signature mixes a class reference, a byte and two byte arrays. In the handler name
        /// the class path is flattened with underscores and followed by BarrayBarrayB.
        /// </summary>
        [global::Android.Runtime.Register("m1Auth", "(Lcom/jalrera/dal/entity/EM1KeyType;B[B[B)V", "GetM1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void M1Auth (global::Com.Jalrera.Dal.Entity.EM1KeyType p0, sbyte p1, byte[] p2, byte[] p3);

        /// <summary>
        /// Unlike M1Auth, the last parameter here is a single byte after the array, "(...B[BB)V",
        /// so p3 is an sbyte.
        /// </summary>
        [global::Android.Runtime.Register("m1Operate", "(Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V", "GetM1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void M1Operate (global::Com.Jalrera.Dal.Entity.EM1OperateType p0, sbyte p1, byte[] p2, sbyte p3);

        [global::Android.Runtime.Register("m1Read", "(B)[B", "GetM1Read_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] M1Read (sbyte p0);

        [global::Android.Runtime.Register("m1Write", "(B[B)V", "GetM1Write_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void M1Write (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("piccClose", "()V", "GetPiccCloseHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void PiccClose ();

        [global::Android.Runtime.Register("piccOpen", "()V", "GetPiccOpenHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void PiccOpen ();

        [global::Android.Runtime.Register("playVoice", "(B)V", "GetPlayVoice_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void PlayVoice (sbyte p0);

        [global::Android.Runtime.Register("readParam", "()Lcom/jalrera/dal/entity/PiccPara;", "GetReadParamHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.PiccPara ReadParam ();

        [global::Android.Runtime.Register("recovery", "()V", "GetRecoveryHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Recovery ();

        [global::Android.Runtime.Register("remove", "(BB)V", "GetRemove_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Remove (sbyte p0, sbyte p1);

        [global::Android.Runtime.Register("scanClose", "()V", "GetScanCloseHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ScanClose ();

        [global::Android.Runtime.Register("scanOpen", "()V", "GetScanOpenHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ScanOpen ();

        [global::Android.Runtime.Register("scanRead", "()Ljava/lang/String;", "GetScanReadHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        string ScanRead ();

        /// <summary>
        /// IComm resolves within Com.Jalrera.Dal. The argument crosses as the Java interface
        /// com/jalrera/dal/IComm named in the signature.
        /// </summary>
        [global::Android.Runtime.Register("setComm", "(Lcom/jalrera/dal/IComm;)V", "GetSetComm_Lcom_jalrera_dal_IComm_Handler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetComm (IComm p0);

        [global::Android.Runtime.Register("setExtSN", "(Ljava/lang/String;)V", "GetSetExtSN_Ljava_lang_String_Handler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetExtSN (string p0);

        [global::Android.Runtime.Register("setLCDBitmap", "(B[B)V", "GetSetLCDBitmap_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetLCDBitmap (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("setLed", "(BB)V", "GetSetLed_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetLed (sbyte p0, sbyte p1);

        /// <summary>
        /// SetParam takes the same bound PiccPara type that ReadParam returns.
        /// </summary>
        [global::Android.Runtime.Register("setParam", "(Lcom/jalrera/dal/entity/PiccPara;)V", "GetSetParam_Lcom_jalrera_dal_entity_PiccPara_Handler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetParam (global::Com.Jalrera.Dal.Entity.PiccPara p0);

        [global::Android.Runtime.Register("setPinTimeout", "(BB)V", "GetSetPinTimeout_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetPinTimeout (sbyte p0, sbyte p1);

        /// <summary>
        /// UartParam is passed as a bound Java object, "Lcom/jalrera/dal/entity/UartParam;", not as
        /// separate primitives.
        /// </summary>
        [global::Android.Runtime.Register("setUartParam", "(Lcom/jalrera/dal/entity/UartParam;)V", "GetSetUartParam_Lcom_jalrera_dal_entity_UartParam_Handler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetUartParam (global::Com.Jalrera.Dal.Entity.UartParam p0);

        [global::Android.Runtime.Register("setVolumeLevel", "(B)V", "GetSetVolumeLevel_BHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetVolumeLevel (sbyte p0);

        [global::Android.Runtime.Register("setup", "(BB)V", "GetSetup_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Setup (sbyte p0, sbyte p1);

        [global::Android.Runtime.Register("setupAndTest", "(BB)V", "GetSetupAndTest_BBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetupAndTest (sbyte p0, sbyte p1);

        [global::Android.Runtime.Register("showChar", "(BB[B)V", "GetShowChar_BBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ShowChar (sbyte p0, sbyte p1, byte[] p2);

        [global::Android.Runtime.Register("showDotMatrix", "(BB[B)V", "GetShowDotMatrix_BBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ShowDotMatrix (sbyte p0, sbyte p1, byte[] p2);

        /// <summary>
        /// The result B is a signed Java byte, so it arrives as sbyte. A device byte of 0xFF reads
        /// as -1 here, so cast to byte before treating the result as unsigned.
        /// </summary>
        [global::Android.Runtime.Register("showMenuOrAmount", "(BBB[B)B", "GetShowMenuOrAmount_BBBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        sbyte ShowMenuOrAmount (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

        /// <summary>
        /// S is Java short, mapped to C# short. "([BSBBSS)V" gives, in order: an array, a short,
        /// two bytes and two shorts.
        /// </summary>
        [global::Android.Runtime.Register("showQRCode", "([BSBBSS)V", "GetShowQRCode_arrayBSBBSSHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ShowQRCode (byte[] p0, short p1, sbyte p2, sbyte p3, short p4, short p5);

        /// <summary>
        /// "()B" takes no arguments and returns one signed byte, with the same sbyte range caveat
        /// as ShowMenuOrAmount.
        /// </summary>
        [global::Android.Runtime.Register("testKeyboard", "()B", "GetTestKeyboardHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        sbyte TestKeyboard ();

        [global::Android.Runtime.Register("writeCipherKey", "([B)V", "GetWriteCipherKey_arrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteCipherKey (byte[] p0);

        [global::Android.Runtime.Register("writePlainKey", "(BB[B)V", "GetWritePlainKey_BBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WritePlainKey (sbyte p0, sbyte p1, byte[] p2);

        [global::Android.Runtime.Register("writeSM2Key", "(B[B)V", "GetWriteSM2Key_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteSM2Key (sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("writeSM4Key", "(B[B)V", "GetWriteSM4Key_BarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteSM4Key (sbyte p0, byte[] p1);

        /// <summary>
        /// "(BB[B[B)V" takes two bytes followed by two byte arrays. Both arrays share the type
        /// byte[], so only their order tells p2 and p3 apart.
        /// </summary>
        [global::Android.Runtime.Register("writeTIK", "(BB[B[B)V", "GetWriteTIK_BBarrayBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3);

        [global::Android.Runtime.Register("writeTWK", "(BBB[B)V", "GetWriteTWK_BBBarrayBHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
        void WriteTWK (sbyte p0, sbyte p1, sbyte p2, byte[] p3);

        /// <summary>
        /// Key is read-only. The Register attribute sits on the get accessor rather than on the
        /// property and points at the Java method getKey, which returns EKeyCode.
        /// </summary>
        global::Com.Jalrera.Dal.Entity.EKeyCode Key {
            [global::Android.Runtime.Register("getKey", "()Lcom/jalrera/dal/entity/EKeyCode;", "GetGetKeyHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// RecvTimeout registers each accessor to its own Java method, getRecvTimeout "()I" and
        /// setRecvTimeout "(I)V". The value assigned becomes the int argument of the setter.
        /// </summary>
        int RecvTimeout {
            [global::Android.Runtime.Register("getRecvTimeout", "()I", "GetGetRecvTimeoutHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
            [global::Android.Runtime.Register("setRecvTimeout", "(I)V", "GetSetRecvTimeout_IHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
            set;
        }

        /// <summary>
        /// SN has only a getter mapped to getSN. The separate method SetExtSN is bound under its
        /// own Java name, not as a setter of this property.
        /// </summary>
        string SN {
            [global::Android.Runtime.Register("getSN", "()Ljava/lang/String;", "GetGetSNHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// Version is read-only and maps to the Java getVersion returning java.lang.String.
        /// </summary>
        string Version {
            [global::Android.Runtime.Register("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler:Com.Jalrera.Dal.ITypeAInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }
    }

    /// <summary>
    /// Binds com/jalrera/dal/IWifiProbe. Start takes the nested listener type, which is bound as
    /// IWifiProbeProbeListener.
    /// </summary>
    [Register ("com/jalrera/dal/IWifiProbe", "", "Com.Jalrera.Dal.IWifiProbeInvoker")]
    public interface IWifiProbe : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// "()Ljava/util/List;" names no element type, because Java generics are erased. The string
        /// element type comes only from this C# declaration. Connectors in IWifiProbe point at
        /// IWifiProbeInvoker, not ITypeAInvoker.
        /// </summary>
        global::System.Collections.Generic.IList<string> Results {
            [global::Android.Runtime.Register("getResults", "()Ljava/util/List;", "GetGetResultsHandler:Com.Jalrera.Dal.IWifiProbeInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// Status maps getStatus "()I". This binding does not define what its values mean.
        /// </summary>
        int Status {
            [global::Android.Runtime.Register("getStatus", "()I", "GetGetStatusHandler:Com.Jalrera.Dal.IWifiProbeInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// In JNI names, $ separates an outer class from a nested one. The nested Java type
        /// IWifiProbe$ProbeListener is bound as the flat C# name IWifiProbeProbeListener, and the $
        /// becomes an underscore in the handler name.
        /// </summary>
        [global::Android.Runtime.Register("start", "(Lcom/jalrera/dal/IWifiProbe$ProbeListener;)V", "GetStart_Lcom_jalrera_dal_IWifiProbe_ProbeListener_Handler:Com.Jalrera.Dal.IWifiProbeInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Start (IWifiProbeProbeListener p0);

        /// <summary>
        /// "()V" with no parameter suffix on the handler. Stop is bound on the same invoker as
        /// Start.
        /// </summary>
        [global::Android.Runtime.Register("stop", "()V", "GetStopHandler:Com.Jalrera.Dal.IWifiProbeInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Stop ();
    }
}

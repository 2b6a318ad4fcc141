/*
 * Declares a managed contactless-card surface: opening and closing, card detection, raw and ISO
 * command exchange, and M1 authentication, read, write and operate. It also covers Felica and ISO
 * 15693 setup, card-emulation listen, send and receive, and reader parameters, LED and port.
 * Members map onto Java methods through their Register name and JNI signature. Detect is the only
 * name bound more than once, three times, told apart by signature. Results come back as byte
 * arrays or bound entity objects such as PiccCardInfo and ApduRespInfo.
 */
using Android.Runtime;

namespace Com.Jalrera.Dal
{
    /// <summary>
    /// Binds com/jalrera/dal/IPicc through IPiccInvoker; byte arguments are Java bytes bound as sbyte,
    /// so values above 127 need their negative form.
    /// </summary>
    [global::Android.Runtime.Register("com/jalrera/dal/IPicc", "", "Com.Jalrera.Dal.IPiccInvoker")]
    public interface IPicc : IJavaObject, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// (BII)[B: one byte and two ints in, a byte array out.
        /// </summary>
        [global::Android.Runtime.Register("cardEmulateListen", "(BII)[B", "GetCardEmulateListen_BIIHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CardEmulateListen(sbyte p0, int p1, int p2);

        /// <summary>
        /// (II)[B: two ints in, a byte array out; pairs with CardEmulateSend, which takes the
        /// outgoing array.
        /// </summary>
        [global::Android.Runtime.Register("cardEmulateReceive", "(II)[B", "GetCardEmulateReceive_IIHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CardEmulateReceive(int p0, int p1);

        [global::Android.Runtime.Register("cardEmulateSend", "([B)V", "GetCardEmulateSend_arrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void CardEmulateSend(byte[] p0);

        /// <summary>
        /// ([B[B[B[B)V: four byte arrays in fixed order and no return value.
        /// </summary>
        [global::Android.Runtime.Register("cardEmulateSetListenPara", "([B[B[B[B)V", "GetCardEmulateSetListenPara_arrayBarrayBarrayBarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void CardEmulateSetListenPara(byte[] p0, byte[] p1, byte[] p2, byte[] p3);

        [global::Android.Runtime.Register("changeBaudRate", "(I)V", "GetChangeBaudRate_IHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ChangeBaudRate(int p0);

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Close();

        /// <summary>
        /// ([BI)[B: a byte array plus an int in, and the Java byte array back as byte[].
        /// </summary>
        [global::Android.Runtime.Register("cmdExchange", "([BI)[B", "GetCmdExchange_arrayBIHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] CmdExchange(byte[] p0, int p1);

        /// <summary>
        /// All three Detect overloads share the Java name detect, so the runtime separates them
        /// only by JNI signature. Each connector name carries a signature suffix to stay unique.
        /// </summary>
        [global::Android.Runtime.Register("detect", "(B)Lcom/jalrera/dal/entity/PiccCardInfo;", "GetDetect_BHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect(sbyte p0);

        /// <summary>
        /// (B[B) adds a byte array after the single byte of the form above.
        /// </summary>
        [global::Android.Runtime.Register("detect", "(B[B)Lcom/jalrera/dal/entity/PiccCardInfo;", "GetDetect_BarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect(sbyte p0, byte[] p1);

        /// <summary>
        /// Takes a bound EDetectMode object instead of a raw byte; all three overloads return
        /// PiccCardInfo.
        /// </summary>
        [global::Android.Runtime.Register("detect", "(Lcom/jalrera/dal/entity/EDetectMode;)Lcom/jalrera/dal/entity/PiccCardInfo;", "GetDetect_Lcom_jalrera_dal_entity_EDetectMode_Handler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.PiccCardInfo Detect(global::Com.Jalrera.Dal.Entity.EDetectMode p0);

        [global::Android.Runtime.Register("extendFunction", "([B)[B", "GetExtendFunction_arrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] ExtendFunction(byte[] p0);

        [global::Android.Runtime.Register("initFelica", "(BB)V", "GetInitFelica_BBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void InitFelica(sbyte p0, sbyte p1);

        [global::Android.Runtime.Register("initIso15693", "(B)V", "GetInitIso15693_BHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void InitIso15693(sbyte p0);

        /// <summary>
        /// (B[B)[B: raw form; the ByApdu variant below takes and returns bound objects instead.
        /// </summary>
        [global::Android.Runtime.Register("isoCommand", "(B[B)[B", "GetIsoCommand_BarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] IsoCommand(sbyte p0, byte[] p1);

        /// <summary>
        /// A byte and an ApduSendInfo object go in, and an ApduRespInfo object comes back.
        /// </summary>
        [global::Android.Runtime.Register("isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;", "GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.ApduRespInfo IsoCommandByApdu(sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1);

        /// <summary>
        /// Argument order is EM1KeyType object, one byte, then two byte arrays.
        /// </summary>
        [global::Android.Runtime.Register("m1Auth", "(Lcom/jalrera/dal/entity/EM1KeyType;B[B[B)V", "GetM1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void M1Auth(global::Com.Jalrera.Dal.Entity.EM1KeyType p0, sbyte p1, byte[] p2, byte[] p3);

        /// <summary>
        /// EM1OperateType, a byte, a byte array, then a trailing byte; returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("m1Operate", "(Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V", "GetM1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void M1Operate(global::Com.Jalrera.Dal.Entity.EM1OperateType p0, sbyte p1, byte[] p2, sbyte p3);

        /// <summary>
        /// (B)[B: a single byte selects what is read, and the result is a byte array.
        /// </summary>
        [global::Android.Runtime.Register("m1Read", "(B)[B", "GetM1Read_BHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        byte[] M1Read(sbyte p0);

        [global::Android.Runtime.Register("m1Write", "(B[B)V", "GetM1Write_BarrayBHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void M1Write(sbyte p0, byte[] p1);

        [global::Android.Runtime.Register("open", "()V", "GetOpenHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Open();

        /// <summary>
        /// Returns a bound PiccPara; SetParam takes the same type back.
        /// </summary>
        [global::Android.Runtime.Register("readParam", "()Lcom/jalrera/dal/entity/PiccPara;", "GetReadParamHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        global::Com.Jalrera.Dal.Entity.PiccPara ReadParam();

        /// <summary>
        /// A bound EPiccRemoveMode object followed by one byte.
        /// </summary>
        [global::Android.Runtime.Register("remove", "(Lcom/jalrera/dal/entity/EPiccRemoveMode;B)V", "GetRemove_Lcom_jalrera_dal_entity_EPiccRemoveMode_BHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void Remove(global::Com.Jalrera.Dal.Entity.EPiccRemoveMode p0, sbyte p1);

        [global::Android.Runtime.Register("resetCarrier", "()V", "GetResetCarrierHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ResetCarrier();

        /// <summary>
        /// setFelicaTimeOut and setFelicaTimeout are two Java methods whose names differ only in
        /// the case of one letter. This one takes a Java long (J) and the next an int (I), and each
        /// Register must keep its exact case or calls reach the other method.
        /// </summary>
        [global::Android.Runtime.Register("setFelicaTimeOut", "(J)V", "GetSetFelicaTimeOut_JHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetFelicaTimeOut(long p0);

        [global::Android.Runtime.Register("setFelicaTimeout", "(I)V", "GetSetFelicaTimeout_IHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetFelicaTimeout(int p0);

        /// <summary>
        /// (B)V: a single Java byte, passed as sbyte.
        /// </summary>
        [global::Android.Runtime.Register("setLed", "(B)V", "GetSetLed_BHandler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetLed(sbyte p0);

        [global::Android.Runtime.Register("setParam", "(Lcom/jalrera/dal/entity/PiccPara;)V", "GetSetParam_Lcom_jalrera_dal_entity_PiccPara_Handler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetParam(global::Com.Jalrera.Dal.Entity.PiccPara p0);

        /// <summary>
        /// Takes a bound EUartPort object rather than a raw number.
        /// </summary>
        [global::Android.Runtime.Register("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler:Com.Jalrera.Dal.IPiccInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetPort(global::Com.Jalrera.Dal.Entity.EUartPort p0);

    }
}

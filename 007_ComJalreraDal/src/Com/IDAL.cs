/*
 * Exposes the root device-access object. Each property calls a no-argument Java getter that
 * returns one device or service interface. The Get methods take a Java type object (EPedType,
 * EPiccType or EScannerType) or an int that selects which instance comes back. The other bindings
 * shown here are reached through these getters; for example, CommManager yields IDalCommManager,
 * whose CreateUartComm, GetUartComm and GetModemComm return IComm links. Each Register attribute
 * pairs a Java method name with a JNI signature, and both must match the Java class or runtime
 * lookup of the method fails.
 */
using System;
using Android.Runtime;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Com.Jalrera.Dal.Pedkeyisolation;
using Java.Interop;
using Java.Lang;
using Exception = Java.Lang.Exception;

namespace Com
{
    namespace Jalrera
    {
        namespace Dal
        {
            /// <summary>
            /// Root binding for com/jalrera/dal/IDAL; every property below is a getter that calls the
            /// Java method named in its Register attribute.
            /// </summary>
            [Register("com/jalrera/dal/IDAL", "", "Com.Jalrera.Dal.IDALInvoker")]
            public interface IDAL : IJavaObject, IDisposable, IJavaPeerable
            {
                /// <summary>
                /// Like every property here, this one registers only a get accessor, so it cannot
                /// be assigned from managed code. The signature ()Lcom/jalrera/dal/IBase; means the
                /// Java method takes nothing and returns an object that the binding wraps as IBase.
                /// </summary>
                IBase Base { [Register("getBase", "()Lcom/jalrera/dal/IBase;", "GetGetBaseHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// The text after the comma in each connector string,
                /// ZenbeNia.Droid.JalreraBindings, names the assembly that holds IDALInvoker.
                /// Renaming that assembly without updating these strings leaves the handlers
                /// unresolved.
                /// </summary>
                ICardReaderHelper CardReaderHelper { [Register("getCardReaderHelper", "()Lcom/jalrera/dal/ICardReaderHelper;", "GetGetCardReaderHelperHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ICashDrawer CashDrawer { [Register("getCashDrawer", "()Lcom/jalrera/dal/ICashDrawer;", "GetGetCashDrawerHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// This is the entry point for communication objects: IDalCommManager hands out
                /// IComm instances through CreateUartComm, GetUartComm and GetModemComm.
                /// </summary>
                IDalCommManager CommManager { [Register("getCommManager", "()Lcom/jalrera/dal/IDalCommManager;", "GetGetCommManagerHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ICustomerDisplay CustomerDisplay { [Register("getCustomerDisplay", "()Lcom/jalrera/dal/ICustomerDisplay;", "GetGetCustomerDisplayHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IDeviceInfo DeviceInfo { [Register("getDeviceInfo", "()Lcom/jalrera/dal/IDeviceInfo;", "GetGetDeviceInfoHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IFaceDetector FaceDetector { [Register("getFaceDetector", "()Lcom/jalrera/dal/IFaceDetector;", "GetGetFaceDetectorHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IFingerprintReader FingerprintReader { [Register("getFingerprintReader", "()Lcom/jalrera/dal/IFingerprintReader;", "GetGetFingerprintReaderHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IIDReader IDReader { [Register("getIDReader", "()Lcom/jalrera/dal/IIDReader;", "GetGetIDReaderHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// getIDReaderEx is a separate Java method with its own return interface, not an
                /// overload of getIDReader, so each needs its own Register entry.
                /// </summary>
                IIDReaderEx IDReaderEx { [Register("getIDReaderEx", "()Lcom/jalrera/dal/IIDReaderEx;", "GetGetIDReaderExHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IIcc Icc { [Register("getIcc", "()Lcom/jalrera/dal/IIcc;", "GetGetIccHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IKeyBoard KeyBoard { [Register("getKeyBoard", "()Lcom/jalrera/dal/IKeyBoard;", "GetGetKeyBoardHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ILPR LPR { [Register("getLPR", "()Lcom/jalrera/dal/ILPR;", "GetGetLPRHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ILivenessDetector LivenessDetector { [Register("getLivenessDetector", "()Lcom/jalrera/dal/ILivenessDetector;", "GetGetLivenessDetectorHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IMag Mag { [Register("getMag", "()Lcom/jalrera/dal/IMag;", "GetGetMagHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                INetwork Network { [Register("getNetwork", "()Lcom/jalrera/dal/INetwork;", "GetGetNetworkHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IOCR OCR { [Register("getOCR", "()Lcom/jalrera/dal/IOCR;", "GetGetOCRHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IP2PE P2PE { [Register("getP2PE", "()Lcom/jalrera/dal/IP2PE;", "GetGetP2PEHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IJalreraVpn JalreraVpn { [Register("getJalreraVpn", "()Lcom/jalrera/dal/IJalreraVpn;", "GetGetJalreraVpnHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPaymentDevice PaymentDevice { [Register("getPaymentDevice", "()Lcom/jalrera/dal/IPaymentDevice;", "GetGetPaymentDeviceHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPedAuthManager PedAuthManager { [Register("getPedAuthManager", "()Lcom/jalrera/dal/IPedAuthManager;", "GetGetPedAuthManagerHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPedBg PedBg { [Register("getPedBg", "()Lcom/jalrera/dal/IPedBg;", "GetGetPedBgHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPedCustomization PedCustomization { [Register("getPedCustomization", "()Lcom/jalrera/dal/IPedCustomization;", "GetGetPedCustomizationHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// Unlike GetPedKeyIsolationManager below, this getter takes no EPedType argument
                /// and returns a different interface.
                /// </summary>
                IPedKeyIsolationMixedManager PedKeyIsolationMixedManager { [Register("getPedKeyIsolationMixedManager", "()Lcom/jalrera/dal/IPedKeyIsolationMixedManager;", "GetGetPedKeyIsolationMixedManagerHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPedNp PedNp { [Register("getPedNp", "()Lcom/jalrera/dal/IPedNp;", "GetGetPedNpHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPedTrSys PedTrSys { [Register("getPedTrSys", "()Lcom/jalrera/dal/IPedTrSys;", "GetGetPedTrSysHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPhoneManager PhoneManager { [Register("getPhoneManager", "()Lcom/jalrera/dal/IPhoneManager;", "GetGetPhoneManagerHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPrinter Printer { [Register("getPrinter", "()Lcom/jalrera/dal/IPrinter;", "GetGetPrinterHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IPuk Puk { [Register("getPuk", "()Lcom/jalrera/dal/IPuk;", "GetGetPukHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// Both this property and GetScanCodec(int) call the Java method getScanCodec. The
                /// signatures ()Lcom/jalrera/dal/IScanCodec; and (I)Lcom/jalrera/dal/IScanCodec;
                /// tell them apart, and their handler names differ by the _I suffix.
                /// </summary>
                IScanCodec ScanCodec { [Register("getScanCodec", "()Lcom/jalrera/dal/IScanCodec;", "GetGetScanCodecHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IScannerHw ScannerHw { [Register("getScannerHw", "()Lcom/jalrera/dal/IScannerHw;", "GetGetScannerHwHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ISignPad SignPad { [Register("getSignPad", "()Lcom/jalrera/dal/ISignPad;", "GetGetSignPadHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ISys Sys { [Register("getSys", "()Lcom/jalrera/dal/ISys;", "GetGetSysHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                ITypeA TypeA { [Register("getTypeA", "()Lcom/jalrera/dal/ITypeA;", "GetGetTypeAHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                IWifiProbe WifiProbe { [Register("getWifiProbe", "()Lcom/jalrera/dal/IWifiProbe;", "GetGetWifiProbeHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// EPedType crosses as a Java object reference (the L...; form in the signature),
                /// not as a numeric enum value. The argument is therefore one of the binding's
                /// EPedType objects, and the Java side uses it to choose which IPed to return.
                /// </summary>
                [Register("getPed", "(Lcom/jalrera/dal/entity/EPedType;)Lcom/jalrera/dal/IPed;", "GetGetPed_Lcom_jalrera_dal_entity_EPedType_Handler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")]
                IPed GetPed(EPedType p0);

                /**
         * @deprecated 
         **/
                [Obsolete("deprecated")]
                [Register("getPedKeyIsolation", "(Lcom/jalrera/dal/entity/EPedType;[B)Lcom/jalrera/dal/pedkeyisolation/IPedKeyIsolation;", "GetGetPedKeyIsolation_Lcom_jalrera_dal_entity_EPedType_arrayBHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")]
                IPedKeyIsolation GetPedKeyIsolation(EPedType p0, byte[] p1);

                /// <summary>
                /// This returns an IPedKeyIsolationManager for a given PED type. The obsolete
                /// GetPedKeyIsolation above also takes an EPedType, but it needs an extra byte
                /// array and yields IPedKeyIsolation from the pedkeyisolation package. Calls to
                /// that obsolete member produce a compiler warning because of its Obsolete
                /// attribute.
                /// </summary>
                [Register("getPedKeyIsolationManager", "(Lcom/jalrera/dal/entity/EPedType;)Lcom/jalrera/dal/IPedKeyIsolationManager;", "GetGetPedKeyIsolationManager_Lcom_jalrera_dal_entity_EPedType_Handler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")]
                IPedKeyIsolationManager GetPedKeyIsolationManager(EPedType p0);

                /// <summary>
                /// The handler name embeds the mangled parameter type, as in
                /// GetGetPicc_Lcom_jalrera_dal_entity_EPiccType_Handler, which keeps handler names
                /// unique across overloads. Changing the JNI signature means changing this name to
                /// match.
                /// </summary>
                [Register("getPicc", "(Lcom/jalrera/dal/entity/EPiccType;)Lcom/jalrera/dal/IPicc;", "GetGetPicc_Lcom_jalrera_dal_entity_EPiccType_Handler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")]
                IPicc GetPicc(EPiccType p0);

                /// <summary>
                /// The Java int passed here is the only difference from the parameterless ScanCodec
                /// property; both reach the same Java method name.
                /// </summary>
                [Register("getScanCodec", "(I)Lcom/jalrera/dal/IScanCodec;", "GetGetScanCodec_IHandler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")]
                IScanCodec GetScanCodec(int p0);

                /// <summary>
                /// This follows the same pattern as GetPed and GetPicc: the EScannerType object
                /// passed as p0 decides which IScanner the Java side returns.
                /// </summary>
                [Register("getScanner", "(Lcom/jalrera/dal/entity/EScannerType;)Lcom/jalrera/dal/IScanner;", "GetGetScanner_Lcom_jalrera_dal_entity_EScannerType_Handler:Com.Jalrera.Dal.IDALInvoker, ZenbeNia.Droid.JalreraBindings")]
                IScanner GetScanner(EScannerType p0);
            }
        }
    }
}

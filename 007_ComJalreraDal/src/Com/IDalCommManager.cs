/*
 * Exposes network and link configuration as one Java-backed interface. Get-only properties report
 * state such as APNs, the current APN, LAN settings, routes, UART ports, the modem status and
 * interface flags. The methods change that state, or hand out IComm or IChannel objects for a
 * chosen link. The IComm objects come from CreateUartComm, GetUartComm or GetModemComm and are
 * then used through IComm's own calls. Most mutators report their outcome as a Java boolean (Z),
 * mapped to bool, while SwitchAPN and EnableChannelExclusive return ints and the setters with a V
 * signature return nothing.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;
using Java.Lang;
using Exception = Java.Lang.Exception;
using String = System.String;

namespace Com
{
    namespace Jalrera
    {
        namespace Dal
        {
            /// <summary>
            /// Binding for com/jalrera/dal/IDalCommManager, which covers APNs, routes, LAN, mobile
            /// data, Wi-Fi and serial or modem links.
            /// </summary>
            [Register("com/jalrera/dal/IDalCommManager", "", "Com.Jalrera.Dal.IDalCommManagerInvoker")]
            public interface IDalCommManager : IJavaObject, IDisposable, IJavaPeerable
            {
                /**
         * get all APNs Info.
         **/
                IList<ApnInfo> ApnList { [Register("getApnList", "()Ljava/util/List;", "GetGetApnListHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /**
         * get current APN Info.
         **/
                ApnInfo CurrentApn { [Register("getCurrentApn", "()Lcom/jalrera/dal/entity/ApnInfo;", "GetGetCurrentApnHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// The signature ()Z means the Java boolean maps to bool. With only a getter
                /// registered, this property cannot change the interface state.
                /// </summary>
                bool EthernetIfaceState { [Register("getEthernetIfaceState", "()Z", "GetGetEthernetIfaceStateHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// The Java method is named isMobileEnabled rather than getMobileEnabled, and the
                /// Register attribute on the getter carries that name. Renaming the C# property
                /// therefore does not change which Java method is called.
                /// </summary>
                bool IsMobileEnabled { [Register("isMobileEnabled", "()Z", "GetIsMobileEnabledHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /**
         * get Lan config .
         **/
                LanParam LanConfig { [Register("getLanConfig", "()Lcom/jalrera/dal/entity/LanParam;", "GetGetLanConfigHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /**
         * get Modem status.
         **/
                sbyte ModemStatus { [Register("getModemStatus", "()B", "GetGetModemStatusHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /**
         * get all Routes .
         **/
                IList<string> RouteList { [Register("getRouteList", "()Ljava/util/List;", "GetGetRouteListHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /**
         * get all UART Ports .
         **/
                IList<EUartPort> UartPortList { [Register("getUartPortList", "()Ljava/util/List;", "GetGetUartPortListHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")] get; }

                /// <summary>
                /// This takes a Java byte array ([B) and reports the result as a bool. Nothing in
                /// this interface checks p0 before the Java call, so its contents are interpreted
                /// entirely on the Java side.
                /// </summary>
                [Register("addApns", "([B)Z", "GetAddApns_arrayBHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool AddApns(byte[] p0);

                /**
         * create UART comm.
         **/
                [Register("createUartComm", "(Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;", "GetCreateUartComm_Lcom_jalrera_dal_entity_UartParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                IComm CreateUartComm(UartParam p0);

                /// <summary>
                /// DisableMultiPath and both EnableMultiPath overloads below return Java booleans
                /// through the Z signature suffix.
                /// </summary>
                [Register("disableMultiPath", "()Z", "GetDisableMultiPathHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool DisableMultiPath();

                /**
         * disable wifi hotspot./ hide wifi hotspot settings.
         **/
                [Register("disableWifiHotspotAndHideSettings", "()V", "GetDisableWifiHotspotAndHideSettingsHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                void DisableWifiHotspotAndHideSettings();

                /// <summary>
                /// Takes a channel type and an int, and returns an int, matching
                /// (Lcom/jalrera/dal/entity/EChannelType;I)I.
                /// </summary>
                [Register("enableChannelExclusive", "(Lcom/jalrera/dal/entity/EChannelType;I)I", "GetEnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_IHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                int EnableChannelExclusive(EChannelType p0, int p1);

                /// <summary>
                /// This is the parameterless overload of Java enableMultiPath, selected by the
                /// signature ()Z. The int overload below uses (I)Z.
                /// </summary>
                [Register("enableMultiPath", "()Z", "GetEnableMultiPathHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool EnableMultiPath();

                /// <summary>
                /// The handler name differs from the overload above only by the _I suffix. Any
                /// change to either signature must be matched in both the JNI string and the
                /// handler name.
                /// </summary>
                [Register("enableMultiPath", "(I)Z", "GetEnableMultiPath_IHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool EnableMultiPath(int p0);

                /// <summary>
                /// EChannelType crosses as a Java object reference (Lcom/...;), the same way it
                /// does in EnableChannelExclusive, so callers pass one of the binding's
                /// EChannelType objects.
                /// </summary>
                [Register("getChannel", "(Lcom/jalrera/dal/entity/EChannelType;)Lcom/jalrera/dal/IChannel;", "GetGetChannel_Lcom_jalrera_dal_entity_EChannelType_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                IChannel GetChannel(EChannelType p0);

                /// <summary>
                /// This is one of three calls that return an IComm; it takes a ModemParam, while
                /// CreateUartComm and GetUartComm take a UartParam.
                /// </summary>
                [Register("getModemComm", "(Lcom/jalrera/dal/entity/ModemParam;)Lcom/jalrera/dal/IComm;", "GetGetModemComm_Lcom_jalrera_dal_entity_ModemParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                IComm GetModemComm(ModemParam p0);

                /// <summary>
                /// GetUartComm and CreateUartComm share the exact JNI signature
                /// (Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;. Only the Java
                /// method name in the Register attribute separates the two calls.
                /// </summary>
                [Register("getUartComm", "(Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;", "GetGetUartComm_Lcom_jalrera_dal_entity_UartParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                IComm GetUartComm(UartParam p0);

                /// <summary>
                /// Removal takes one managed string, converted to java.lang.String, whereas AddApns
                /// takes a byte array. Adding and removing APNs therefore use different input
                /// forms.
                /// </summary>
                [Register("removeApn", "(Ljava/lang/String;)Z", "GetRemoveApn_Ljava_lang_String_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool RemoveApn(string p0);

                /// <summary>
                /// RemoveRoute and SetRoute share the signature (String, ERoute) returning a
                /// boolean, and the ERoute argument travels as a Java object reference.
                /// </summary>
                [Register("removeRoute", "(Ljava/lang/String;Lcom/jalrera/dal/entity/ERoute;)Z", "GetRemoveRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool RemoveRoute(string p0, ERoute p1);

                /**
         * set Lan config param.
         **/
                [Register("setLanParam", "(Lcom/jalrera/dal/entity/LanParam;)V", "GetSetLanParam_Lcom_jalrera_dal_entity_LanParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                void SetLanParam(LanParam p0);

                /**
     * set Lan proxy.
     **/
                [Register("setLanProxyInfo", "(Lcom/jalrera/dal/entity/LanProxyInfo;)V", "GetSetLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                void SetLanProxyInfo(LanProxyInfo p0);

                /**
         * set mobile config param.
         **/
                [Register("setMobileParam", "(Lcom/jalrera/dal/entity/MobileParam;)V", "GetSetMobileParam_Lcom_jalrera_dal_entity_MobileParam_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                void SetMobileParam(MobileParam p0);

                /// <summary>
                /// This mirrors RemoveRoute: the same parameter types and the same bool result,
                /// with only the Java method name setRoute differing.
                /// </summary>
                [Register("setRoute", "(Ljava/lang/String;Lcom/jalrera/dal/entity/ERoute;)Z", "GetSetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                bool SetRoute(string p0, ERoute p1);

                /**
     * Set wifi sleep policy.
     **/
                [Register("setWifiSleepPolicy", "(Lcom/jalrera/dal/entity/EWifiSleepPolicy;)V", "GetSetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_Handler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                void SetWifiSleepPolicy(EWifiSleepPolicy p0);

                /**
         * show wifi hotspot settings.
         **/
                [Register("showWifiHotspotSettings", "()V", "GetShowWifiHotspotSettingsHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                void ShowWifiHotspotSettings();

                /// <summary>
                /// The four managed strings are each passed as java.lang.String, followed by a Java
                /// int, and the Java int result comes back as a C# int. The signature lists the
                /// parameters in the order p0 to p4, so reordering them in C# would break the call.
                /// </summary>
                [Register("switchAPN", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)I", "GetSwitchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Jalrera.Dal.IDalCommManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
                int SwitchAPN(string p0, string p1, string p2, string p3, int p4);
            }
        }
    }
}

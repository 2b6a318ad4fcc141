/*
 * Declares a managed telephony-control surface over a Java object, covering airplane mode, VoLTE,
 * data roaming, network selection, SIM information and a virtual/embedded SIM service. Read-only
 * state appears as C# properties whose getters carry the Register for the Java isX or getX method,
 * and UiccMode pairs a Java getter and setter in one property. The VSim/eSIM service calls return
 * void and take a listener whose OnResult receives an int. ListenPhoneState takes the platform
 * PhoneStateListener type, tying this interface to Android.Telephony.
 */
using Android.Runtime;
using Android.Telephony;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Jalrera.Dal
{

    /// <summary>
    /// Binds com/jalrera/dal/IPhoneManager; getters and setters map onto Java isX/getX/setX methods
    /// through the Register on each accessor.
    /// </summary>
    [Register("com/jalrera/dal/IPhoneManager", "", "Com.Jalrera.Dal.IPhoneManagerInvoker")]
    public interface IPhoneManager : IJavaObject, IJavaPeerable
    {
        /// <summary>
        /// The Register sits on the get accessor, not the property; the Java name
        /// isAirplaneModeEnable must be kept exactly as spelled.
        /// </summary>
        bool IsAirplaneModeEnable
        {
            [Register("isAirplaneModeEnable", "()Z", "GetIsAirplaneModeEnableHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        bool IsDualSim
        {
            [Register("isDualSim", "()Z", "GetIsDualSimHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// ()Z: read-only; the VSim data toggles below are separate obsolete methods, not a setter
        /// here.
        /// </summary>
        bool IsVSimDataInUse
        {
            [Register("isVSimDataInUse", "()Z", "GetIsVSimDataInUseHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// The property has only a get accessor; setting goes through the SetPreferredNetworkType
        /// method below, which returns a bool.
        /// </summary>
        int PreferredNetworkType
        {
            [Register("getPreferredNetworkType", "()I", "GetGetPreferredNetworkTypeHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
        }

        /// <summary>
        /// Nullable because a Java String return can be null.
        /// </summary>
        string? UiccMode
        {
            [Register("getUiccMode", "()Ljava/lang/String;", "GetGetUiccModeHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
            get;
            // The setter has its own Register, so reading and writing reach two different Java
            // methods.
            [Register("setUiccMode", "(Ljava/lang/String;)V", "GetSetUiccMode_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
            set;
        }

        [Register("enableAirplaneMode", "(Z)V", "GetEnableAirplaneMode_ZHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void EnableAirplaneMode(bool p0);

        [Register("enableVoLteMode", "(Z)V", "GetEnableVoLteMode_ZHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void EnableVoLteMode(bool p0);

        /// <summary>
        /// The Java method returns java/util/List; the managed side receives it as an IList of the
        /// bound OperatorInfo type.
        /// </summary>
        [Register("getCellNetworkScanResults", "(I)Ljava/util/List;", "GetGetCellNetworkScanResults_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        IList<global::Com.Jalrera.Dal.Entity.OperatorInfo> GetCellNetworkScanResults(int p0);

        [Register("getDataRoamingEnabled", "(I)Z", "GetGetDataRoamingEnabled_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        bool GetDataRoamingEnabled(int p0);

        /// <summary>
        /// [Ljava/lang/String; is a Java String array, surfaced as string[]; the slot-id variant
        /// below has its own Java name, not an overload.
        /// </summary>
        [Register("getSIMInfo", "()[Ljava/lang/String;", "GetGetSIMInfoHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        string[] GetSIMInfo();

        [Register("getSIMInfoWithSlotId", "(I)[Ljava/lang/String;", "GetGetSIMInfoWithSlotId_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        string[] GetSIMInfoWithSlotId(int p0);

        /// <summary>
        /// (I)[I: takes an int and returns a Java int array as int[].
        /// </summary>
        [Register("getSubId", "(I)[I", "GetGetSubId_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        int[] GetSubId(int p0);

        /// <summary>
        /// The listener's Java name uses $ for IPhoneManager's nested IVSimAndESimListener; the
        /// connector string writes it as an underscore.
        /// </summary>
        [Register("getVSimAndESimServiceState", "(Lcom/jalrera/dal/IPhoneManager$IVSimAndESimListener;)V", "GetGetVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_Handler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void GetVSimAndESimServiceState(global::Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener p0);

        [Register("isSimCardLock", "(I)Z", "GetIsSimCardLock_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        bool IsSimCardLock(int p0);

        /// <summary>
        /// Takes the platform PhoneStateListener plus two ints, matching
        /// (Landroid/telephony/PhoneStateListener;II)V.
        /// </summary>
        [Register("listenPhoneState", "(Landroid/telephony/PhoneStateListener;II)V", "GetListenPhoneState_Landroid_telephony_PhoneStateListener_IIHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void ListenPhoneState(global::Android.Telephony.PhoneStateListener p0, int p1, int p2);

        [Register("setDataRoamingEnabled", "(IZ)V", "GetSetDataRoamingEnabled_IZHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetDataRoamingEnabled(int p0, bool p1);

        [Register("setDefaultDataSubId", "(I)V", "GetSetDefaultDataSubId_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetDefaultDataSubId(int p0);

        [Register("setNetworkSelectionModeAutomatic", "(I)V", "GetSetNetworkSelectionModeAutomatic_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void SetNetworkSelectionModeAutomatic(int p0);

        /// <summary>
        /// (ILcom/jalrera/dal/entity/OperatorInfo;)Z: an int and an OperatorInfo go in, and a Java
        /// boolean comes back as bool.
        /// </summary>
        [Register("setNetworkSelectionModeManual", "(ILcom/jalrera/dal/entity/OperatorInfo;)Z", "GetSetNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_Handler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        bool SetNetworkSelectionModeManual(int p0, global::Com.Jalrera.Dal.Entity.OperatorInfo p1);

        /// <summary>
        /// Returns bool, unlike the void SetDataRoamingEnabled and SetDefaultDataSubId above.
        /// </summary>
        [Register("setPreferredNetworkType", "(I)Z", "GetSetPreferredNetworkType_IHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        bool SetPreferredNetworkType(int p0);

        [Register("turnOffVSimAndESimService", "(Lcom/jalrera/dal/IPhoneManager$IVSimAndESimListener;)V", "GetTurnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_Handler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void TurnOffVSimAndESimService(global::Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener p0);

        /// <summary>
        /// Marked obsolete, so each call gives a build warning; the listener-taking
        /// TurnOn/TurnOffVSimAndESimService members carry no such mark.
        /// </summary>
        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.Register("turnOffVSimData", "()V", "GetTurnOffVSimDataHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void TurnOffVSimData();

        [Register("turnOnVSimAndESimService", "(Lcom/jalrera/dal/IPhoneManager$IVSimAndESimListener;)V", "GetTurnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_Handler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void TurnOnVSimAndESimService(global::Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener p0);

        [global::System.ObsoleteAttribute(@"deprecated")]
        [global::Android.Runtime.Register("turnOnVSimData", "()V", "GetTurnOnVSimDataHandler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void TurnOnVSimData();

        /// <summary>
        /// Nullable string parameter, so a null C# argument is allowed by the declaration.
        /// </summary>
        [Register("updateShareProfile", "(Ljava/lang/String;)V", "GetUpdateShareProfile_Ljava_lang_String_Handler:Com.Jalrera.Dal.IPhoneManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void UpdateShareProfile(string? p0);

    }

    /// <summary>
    /// Binds the nested Java interface IPhoneManager$IVSimAndESimListener under a flattened managed
    /// name, with its own invoker.
    /// </summary>
    [global::Android.Runtime.Register("com/jalrera/dal/IPhoneManager$IVSimAndESimListener", "", "Com.Jalrera.Dal.IPhoneManagerVSimAndESimListenerInvoker")]
    public interface IPhoneManagerVSimAndESimListener : IJavaObject, IJavaPeerable
    {

        /// <summary>
        /// (I)V: the only callback, carrying a single int.
        /// </summary>
        [global::Android.Runtime.Register("onResult", "(I)V", "GetOnResult_IHandler:Com.Jalrera.Dal.IPhoneManagerVSimAndESimListenerInvoker, ZenbeNia.Droid.JalreraBindings")]
        void OnResult(int p0);

    }
}

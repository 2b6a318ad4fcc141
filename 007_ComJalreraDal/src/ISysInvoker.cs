/*
 * Lets managed code call a Java object that implements com.jalrera.dal.ISys, and lets Java call
 * back into a managed ISys implementation. Each property getter or setter looks up its JNI method
 * ID against class_ref on first use, caches it in an instance field, then invokes the Java method
 * through JNIEnv, converting strings and objects between the two runtimes. In the other direction,
 * each static Get...Handler builds and caches a delegate over an n_ method, which finds the
 * managed ISys peer for the incoming handle and forwards to the matching property. The constructor
 * validates the handle and creates class_ref before any lookup can run, and Dispose releases it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal
{
	[Register ("com/jalrera/dal/ISys", DoNotGenerateAcw=true)]
	internal partial class ISysInvoker : Java.Lang.Object, ISys
	{
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not to the interface. Every
		/// method ID below is looked up against it, so IDs resolve on the object's own class; it
		/// stays IntPtr.Zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static callback delegates are shared by every instance and built at most once per
		/// handler under normal use; the paired id_ fields are per instance, because each holds an
		/// ID resolved against that instance's class_ref.
		/// </summary>
		static Delegate cb_getBaseInfo;
		/// <summary>
		/// IntPtr.Zero means "not looked up yet"; the first call to the matching member fills it
		/// and later calls reuse it.
		/// </summary>
		IntPtr id_getBaseInfo;
		static Delegate cb_getCustomerResVer;
		IntPtr id_getCustomerResVer;
		static Delegate cb_getDate;
		/// <summary>
		/// Field suffixes spell out the JNI parameter descriptor of the Java method:
		/// setDate_Ljava_lang_String_ pairs with "(Ljava/lang/String;)V", _Z with a boolean, _I
		/// with an int, _BB with two bytes, and arrayB with a byte array.
		/// </summary>
		static Delegate cb_setDate_Ljava_lang_String_;
		IntPtr id_getDate;
		IntPtr id_setDate_Ljava_lang_String_;
		static Delegate cb_getDefaultLauncherActivityName;
		IntPtr id_getDefaultLauncherActivityName;
		static Delegate cb_getDefaultLauncherPackageName;
		IntPtr id_getDefaultLauncherPackageName;
		static Delegate cb_getDevInterfaceVer;
		IntPtr id_getDevInterfaceVer;
		static Delegate cb_getEcmStaticIP;
		IntPtr id_getEcmStaticIP;
		static Delegate cb_getInterceptorVersion;
		IntPtr id_getInterceptorVersion;
		static Delegate cb_isAutoTime;
		IntPtr id_isAutoTime;
		static Delegate cb_isAutoTimeZone;
		IntPtr id_isAutoTimeZone;
		static Delegate cb_isAutomaticBrightness;
		IntPtr id_isAutomaticBrightness;
		static Delegate cb_isAutomaticRotation;
		IntPtr id_isAutomaticRotation;
		static Delegate cb_isDebug;
		IntPtr id_isDebug;
		static Delegate cb_isNavigationBarEnabled;
		IntPtr id_isNavigationBarEnabled;
		static Delegate cb_isNavigationBarVisible;
		IntPtr id_isNavigationBarVisible;
		static Delegate cb_isOnBase;
		IntPtr id_isOnBase;
		static Delegate cb_isPowerKeyEnabled;
		IntPtr id_isPowerKeyEnabled;
		static Delegate cb_isShortPressPowerKeyDisabled;
		IntPtr id_isShortPressPowerKeyDisabled;
		static Delegate cb_isStatusBarEnabled;
		IntPtr id_isStatusBarEnabled;
		static Delegate cb_isStatusBarVisible;
		IntPtr id_isStatusBarVisible;
		static Delegate cb_isSystemOTAEnable;
		IntPtr id_isSystemOTAEnable;
		static Delegate cb_isVolumeKeyEnable;
		IntPtr id_isVolumeKeyEnable;
		static Delegate cb_getNTPServerParam;
		IntPtr id_getNTPServerParam;
		static Delegate cb_getPN;
		IntPtr id_getPN;
		static Delegate cb_getPedMode;
		IntPtr id_getPedMode;
		static Delegate cb_getRebootTime;
		static Delegate cb_setRebootTime_Ljava_lang_String_;
		IntPtr id_getRebootTime;
		IntPtr id_setRebootTime_Ljava_lang_String_;
		static Delegate cb_getScreenBrightness;
		static Delegate cb_setScreenBrightness_I;
		IntPtr id_getScreenBrightness;
		IntPtr id_setScreenBrightness_I;
		static Delegate cb_getScreenOffTime;
		static Delegate cb_setScreenOffTime_I;
		IntPtr id_getScreenOffTime;
		IntPtr id_setScreenOffTime_I;
		static Delegate cb_getScreenSaver;
		IntPtr id_getScreenSaver;
		static Delegate cb_getSecurityInfo;
		IntPtr id_getSecurityInfo;
		static Delegate cb_getSystemLanguage;
		IntPtr id_getSystemLanguage;
		static Delegate cb_getTermInfo;
		IntPtr id_getTermInfo;
		static Delegate cb_getUsbMode;
		static Delegate cb_setUsbMode_I;
		IntPtr id_getUsbMode;
		IntPtr id_setUsbMode_I;
		static Delegate cb_getWiFiHotspotStatus;
		IntPtr id_getWiFiHotspotStatus;
		static Delegate cb_addService_Ljava_lang_String_Landroid_os_IBinder_;
		IntPtr id_addService_Ljava_lang_String_Landroid_os_IBinder_;
		static Delegate cb_beep;
		IntPtr id_beep;
		IntPtr id_enableShortPressPowerKey_Z;
		static Delegate cb_enableShutdownConfirm_Z;
		IntPtr id_enableShutdownConfirm_Z;
		static Delegate cb_enableStatusBar_Z;
		IntPtr id_enableStatusBar_Z;
		static Delegate cb_enableSystemOTA_Z;
		IntPtr id_enableSystemOTA_Z;
		static Delegate cb_enableUsbPermissionDialog_Z;
		IntPtr id_enableUsbPermissionDialog_Z;
		static Delegate cb_enableVolumeKey_Z;
		IntPtr id_enableVolumeKey_Z;
		static Delegate cb_enableWiFiDHCP;
		IntPtr id_enableWiFiDHCP;
		static Delegate cb_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		IntPtr id_getAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate cb_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_;
		IntPtr id_getAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_;
		static Delegate cb_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_;
		IntPtr id_getLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_;
		static Delegate cb_getRandom_I;
		IntPtr id_getRandom_I;
		static Delegate cb_getTermInfoExt;
		IntPtr id_getTermInfoExt;
		static Delegate cb_goToSleep;
		IntPtr id_goToSleep;
		static Delegate cb_installApp_Ljava_lang_String_;
		IntPtr id_installApp_Ljava_lang_String_;
		static Delegate cb_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_;
		IntPtr id_installWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_;
		static Delegate cb_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_;
		IntPtr id_isNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_;
		static Delegate cb_ledControl_BB;
		IntPtr id_ledControl_BB;
		static Delegate cb_lightControl_BB;
		IntPtr id_lightControl_BB;
		static Delegate cb_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_;
		IntPtr id_lockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_;
		static Delegate cb_readTUSN;
		IntPtr id_readTUSN;
		static Delegate cb_reboot;
		IntPtr id_reboot;
		static Delegate cb_removeRecentTasks_Ljava_util_List_;
		IntPtr id_removeRecentTasks_Ljava_util_List_;
		static Delegate cb_resetNetworkSettings;
		IntPtr id_resetNetworkSettings;
		static Delegate cb_resetStatusBar;
		IntPtr id_resetStatusBar;
		static Delegate cb_set24Hour_Z;
		IntPtr id_set24Hour_Z;
		static Delegate cb_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_;
		IntPtr id_setAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_;
		static Delegate cb_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_;
		IntPtr id_setAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_;
		static Delegate cb_setAutomaticRotation_Z;
		IntPtr id_setAutomaticRotation_Z;
		static Delegate cb_setBootAnimation_Ljava_lang_String_;
		IntPtr id_setBootAnimation_Ljava_lang_String_;
		static Delegate cb_setBootLogo_Ljava_lang_String_;
		IntPtr id_setBootLogo_Ljava_lang_String_;
		static Delegate cb_setBrightnessMode_Z;
		IntPtr id_setBrightnessMode_Z;
		static Delegate cb_setChargeLimit_Z;
		IntPtr id_setChargeLimit_Z;
		static Delegate cb_setDefaultLauncher_Z;
		IntPtr id_setDefaultLauncher_Z;
		static Delegate cb_setDisplaySize_I;
		IntPtr id_setDisplaySize_I;
		static Delegate cb_setEcmStaticIP_Ljava_lang_String_I;
		IntPtr id_setEcmStaticIP_Ljava_lang_String_I;
		static Delegate cb_setFontScale_I;
		IntPtr id_setFontScale_I;
		static Delegate cb_setInfoCollect_Z;
		IntPtr id_setInfoCollect_Z;
		static Delegate cb_setLauncher_Ljava_lang_String_Ljava_lang_String_Z;
		IntPtr id_setLauncher_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate cb_setLoadRecentTasks_Z;
		IntPtr id_setLoadRecentTasks_Z;
		static Delegate cb_setLocationMode_I;
		IntPtr id_setLocationMode_I;
		static Delegate cb_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_;
		IntPtr id_setNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_;
		static Delegate cb_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_;
		IntPtr id_switchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_;
		static Delegate cb_turnOffWiFiHotspot;
		IntPtr id_turnOffWiFiHotspot;
		/// <summary>
		/// Two fields for turnOnWiFiHotspot are needed because JNI method IDs are per signature:
		/// the _I overload takes two Strings and one int, the _II overload two Strings and two
		/// ints.
		/// </summary>
		static Delegate cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I;
		IntPtr id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II;
		IntPtr id_turnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_II;
		static Delegate cb_uninstallApp_Ljava_lang_String_;
		IntPtr id_uninstallApp_Ljava_lang_String_;
		static Delegate cb_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_;
		IntPtr id_unlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_;
		static Delegate cb_updateFirmware_Ljava_lang_String_;
		IntPtr id_updateFirmware_Ljava_lang_String_;
		static Delegate cb_updateSystemTimeZoneData_Ljava_lang_String_;
		IntPtr id_updateSystemTimeZoneData_Ljava_lang_String_;
		static Delegate cb_verifySign_ILjava_lang_String_;
		IntPtr id_verifySign_ILjava_lang_String_;
		static Delegate cb_writeCSN_Ljava_lang_String_;
		IntPtr id_writeCSN_Ljava_lang_String_;
		static Delegate cb_writeCustomerResConfig_Ljava_lang_String_;
		IntPtr id_writeCustomerResConfig_Ljava_lang_String_;

		/// <summary>
		/// The class of the com/jalrera/dal/ISys interface itself. Validate tests incoming handles
		/// against it; the method calls do not use it.
		/// </summary>
		static IntPtr java_class_ref {
			// Reads the peer type held in _members; Validate compares every incoming handle
			// against this class before the wrapper is built.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			// Returns the same _members that the static java_class_ref reads, so every instance
			// shares one set of peer members.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Supplies the instance's own class_ref as the class the base object uses for its
			// calls.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			// The managed peer type recorded in _members, paired with ThresholdClass above.
			get { return _members.ManagedPeerType; }
		}

		public static ISys GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Wraps or reuses a managed ISys for the handle; transfer tells whether the wrapper
			// takes over the caller's JNI reference.
			return Java.Lang.Object.GetObject<ISys> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf accepts any object whose class implements the interface, so a concrete
			// subclass passes; anything else throws InvalidCastException naming the actual Java
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.jalrera.dal.ISys'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check keeps a second Dispose, or a dispose of an object whose constructor never
			// set class_ref, from deleting a global reference twice or deleting IntPtr.Zero.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after release marks the instance as having no class; any later lazy method
			// lookup would then use a zero class.
			class_ref = IntPtr.Zero;
			// The base class releases the object handle itself only after the class reference is
			// gone.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so a handle of the wrong type throws
		/// before the base class takes ownership of it.
		/// </summary>
		public ISysInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid within the current
			// native frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference keeps the class valid across calls and threads
			// for the life of this instance, until Dispose deletes it.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once; the global reference is an independent handle
			// to the same class.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetGetBaseInfoHandler ()
		{
			// Created on first request and then returned unchanged, so the runtime gets one
			// delegate object per Java method to bind as the native callback.
			if (cb_getBaseInfo == null)
				cb_getBaseInfo = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBaseInfo));
			return cb_getBaseInfo;
		}

		/// <summary>
		/// Entry point when Java calls getBaseInfo on an object backed by a managed ISys: jnienv
		/// and native__this arrive from the JNI caller.
		/// </summary>
		static IntPtr n_GetBaseInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame; the wrapper
			// must not delete it.
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local JNI handle, which Java receives as the
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.BaseInfo);
		}

		public Com.Jalrera.Dal.Entity.BaseInfo BaseInfo {
			get {
				// The ID is resolved against class_ref using the exact JNI descriptor; a typo in
				// the name or signature would only fail here, at first use.
				if (id_getBaseInfo == IntPtr.Zero)
					id_getBaseInfo = JNIEnv.GetMethodID (class_ref, "getBaseInfo", "()Lcom/jalrera/dal/entity/BaseInfo;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// wrapper, which then owns and releases it.
				return Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.BaseInfo> (JNIEnv.CallObjectMethod (Handle, id_getBaseInfo), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetCustomerResVerHandler ()
		{
			if (cb_getCustomerResVer == null)
				cb_getCustomerResVer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCustomerResVer));
			return cb_getCustomerResVer;
		}

		static IntPtr n_GetCustomerResVer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a fresh Java string local reference from the managed value, and that
			// reference is what Java receives.
			return JNIEnv.NewString (__this.CustomerResVer);
		}

		public string CustomerResVer {
			get {
				if (id_getCustomerResVer == IntPtr.Zero)
					id_getCustomerResVer = JNIEnv.GetMethodID (class_ref, "getCustomerResVer", "()Ljava/lang/String;");
				// GetString copies the Java string into a .NET string and, under TransferLocalRef,
				// releases the local reference returned by the call.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCustomerResVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDateHandler ()
		{
			if (cb_getDate == null)
				cb_getDate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDate));
			return cb_getDate;
		}

		static IntPtr n_GetDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Date);
		}

		static Delegate GetSetDate_Ljava_lang_String_Handler ()
		{
			if (cb_setDate_Ljava_lang_String_ == null)
				cb_setDate_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDate_Ljava_lang_String_));
			return cb_setDate_Ljava_lang_String_;
		}

		static void n_SetDate_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming string is only read, so ownership of native_p0 stays with the Java
			// caller.
			var value = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning the managed property completes the callback; setDate returns void, so
			// nothing goes back to Java.
			__this.Date = value;
		}

		public unsafe string Date {
			get {
				if (id_getDate == IntPtr.Zero)
					id_getDate = JNIEnv.GetMethodID (class_ref, "getDate", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDate), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setDate_Ljava_lang_String_ == IntPtr.Zero)
					id_setDate_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDate", "(Ljava/lang/String;)V");
				// A local Java string is created for the call; it must outlive CallVoidMethod and
				// is deleted right after.
				IntPtr native_value = JNIEnv.NewString (value);
				// One JValue slot holds the single String argument; stackalloc is why the property
				// is marked unsafe, and the buffer lives only for this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				// Argument order in __args must match the "(Ljava/lang/String;)V" descriptor: slot
				// 0 is the String.
				JNIEnv.CallVoidMethod (Handle, id_setDate_Ljava_lang_String_, __args);
				// Deleting the local reference keeps repeated sets from piling up references in
				// the current JNI frame.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate GetGetDefaultLauncherActivityNameHandler ()
		{
			if (cb_getDefaultLauncherActivityName == null)
				cb_getDefaultLauncherActivityName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDefaultLauncherActivityName));
			return cb_getDefaultLauncherActivityName;
		}

		static IntPtr n_GetDefaultLauncherActivityName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DefaultLauncherActivityName);
		}

		public string DefaultLauncherActivityName {
			get {
				if (id_getDefaultLauncherActivityName == IntPtr.Zero)
					id_getDefaultLauncherActivityName = JNIEnv.GetMethodID (class_ref, "getDefaultLauncherActivityName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDefaultLauncherActivityName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDefaultLauncherPackageNameHandler ()
		{
			if (cb_getDefaultLauncherPackageName == null)
				cb_getDefaultLauncherPackageName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDefaultLauncherPackageName));
			return cb_getDefaultLauncherPackageName;
		}

		static IntPtr n_GetDefaultLauncherPackageName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DefaultLauncherPackageName);
		}

		public string DefaultLauncherPackageName {
			get {
				if (id_getDefaultLauncherPackageName == IntPtr.Zero)
					id_getDefaultLauncherPackageName = JNIEnv.GetMethodID (class_ref, "getDefaultLauncherPackageName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDefaultLauncherPackageName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDevInterfaceVerHandler ()
		{
			if (cb_getDevInterfaceVer == null)
				cb_getDevInterfaceVer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDevInterfaceVer));
			return cb_getDevInterfaceVer;
		}

		static IntPtr n_GetDevInterfaceVer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DevInterfaceVer);
		}

		public string DevInterfaceVer {
			get {
				if (id_getDevInterfaceVer == IntPtr.Zero)
					id_getDevInterfaceVer = JNIEnv.GetMethodID (class_ref, "getDevInterfaceVer", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDevInterfaceVer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetEcmStaticIPHandler ()
		{
			if (cb_getEcmStaticIP == null)
				cb_getEcmStaticIP = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEcmStaticIP));
			return cb_getEcmStaticIP;
		}

		static IntPtr n_GetEcmStaticIP (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EcmStaticIP);
		}

		public string EcmStaticIP {
			get {
				if (id_getEcmStaticIP == IntPtr.Zero)
					id_getEcmStaticIP = JNIEnv.GetMethodID (class_ref, "getEcmStaticIP", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getEcmStaticIP), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetInterceptorVersionHandler ()
		{
			if (cb_getInterceptorVersion == null)
				cb_getInterceptorVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetInterceptorVersion));
			return cb_getInterceptorVersion;
		}

		static IntPtr n_GetInterceptorVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.InterceptorVersion);
		}

		public string InterceptorVersion {
			get {
				if (id_getInterceptorVersion == IntPtr.Zero)
					id_getInterceptorVersion = JNIEnv.GetMethodID (class_ref, "getInterceptorVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getInterceptorVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetIsAutoTimeHandler ()
		{
			// Uses the boolean-returning marshal delegate, matching the "()Z" descriptor of
			// isAutoTime.
			if (cb_isAutoTime == null)
				cb_isAutoTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAutoTime));
			return cb_isAutoTime;
		}

		static bool n_IsAutoTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A bool goes back to JNI by value, so unlike the string callbacks no reference is
			// created.
			return __this.IsAutoTime;
		}

		public bool IsAutoTime {
			get {
				if (id_isAutoTime == IntPtr.Zero)
					id_isAutoTime = JNIEnv.GetMethodID (class_ref, "isAutoTime", "()Z");
				// CallBooleanMethod returns a value type directly, so there is no local reference
				// to transfer or delete.
				return JNIEnv.CallBooleanMethod (Handle, id_isAutoTime);
			}
		}

		static Delegate GetIsAutoTimeZoneHandler ()
		{
			if (cb_isAutoTimeZone == null)
				cb_isAutoTimeZone = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAutoTimeZone));
			return cb_isAutoTimeZone;
		}

		static bool n_IsAutoTimeZone (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<ISys> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutoTimeZone;
		}

		public bool IsAutoTimeZone {
			get {
				if (id_isAutoTimeZone == IntPtr.Zero)
					id_isAutoTimeZone = JNIEnv.GetMethodID (class_ref, "isAutoTimeZone", "()Z");
				// Same per-instance lazy lookup; isAutoTimeZone and isAutoTime have separate ID
				// fields and resolve independently.
				return JNIEnv.CallBooleanMethod (Handle, id_isAutoTimeZone);
			}
		}

		static Delegate GetIsAutomaticBrightnessHandler ()
		{
			// Built once on first request like the other handlers, over n_IsAutomaticBrightness
			// with the boolean-returning marshal delegate.
			if (cb_isAutomaticBrightness == null)
				cb_isAutomaticBrightness = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsAutomaticBrightness));
			return cb_isAutomaticBrightness;
		}
	}
}

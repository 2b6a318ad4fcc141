using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Java interface: com.jalrera.dal.ISys
	/// </summary>
	[Register("com/jalrera/dal/ISys", "", "Com.Jalrera.Dal.ISysInvoker")]
	public interface ISys : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.addService
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: android.os.IBinder</param>
		[global::Android.Runtime.Register("addService", "(Ljava/lang/String;Landroid/os/IBinder;)V", "GetAddService_Ljava_lang_String_Landroid_os_IBinder_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void AddService (string p0, global::Android.OS.IBinder p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.beep
		/// </summary>
		[global::Android.Runtime.Register("beep", "()V", "GetBeepHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Beep ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.beep
		/// </summary>
		/// <param name="p0">Java type: com.jalrera.dal.entity.EBeepMode</param>
		/// <param name="p1">Java type: int</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("beep", "(Lcom/jalrera/dal/entity/EBeepMode;I)Z", "GetBeep_Lcom_jalrera_dal_entity_EBeepMode_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool Beep (global::Com.Jalrera.Dal.Entity.EBeepMode p0, int p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.beep
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <returns>Java type: int</returns>
		[global::Android.Runtime.Register("beep", "(Ljava/lang/String;)I", "GetBeep_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		int Beep (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.checkPermission
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("checkPermission", "(Ljava/lang/String;Ljava/lang/String;)Z", "GetCheckPermission_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool CheckPermission (string p0, string p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.disableEmergency
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("disableEmergency", "(Z)V", "GetDisableEmergency_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DisableEmergency (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.disableKeyEvent
		/// </summary>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("disableKeyEvent", "()Z", "GetDisableKeyEventHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool DisableKeyEvent ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.disablePosMenu
		/// </summary>
		/// <param name="p0">Java type: java.util.Map&lt;com.jalrera.dal.entity.PosMenu, java.lang.Boolean&gt;</param>
		[global::Android.Runtime.Register("disablePosMenu", "(Ljava/util/Map;)V", "GetDisablePosMenu_Ljava_util_Map_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DisablePosMenu (global::System.Collections.Generic.IDictionary<global::Com.Jalrera.Dal.Entity.PosMenu, global::Java.Lang.Boolean> p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.disableScreenshot
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("disableScreenshot", "(Z)V", "GetDisableScreenshot_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DisableScreenshot (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableADBAndMTP
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("enableADBAndMTP", "(Z)Z", "GetEnableADBAndMTP_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool EnableADBAndMTP (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableApplication
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: boolean</param>
		[global::Android.Runtime.Register("enableApplication", "(Ljava/lang/String;Z)V", "GetEnableApplication_Ljava_lang_String_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableApplication (string p0, bool p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableAuthDownload
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableAuthDownload", "(Z)V", "GetEnableAuthDownload_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableAuthDownload (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableAutoTime
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableAutoTime", "(Z)V", "GetEnableAutoTime_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableAutoTime (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableAutoTimeZone
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableAutoTimeZone", "(Z)V", "GetEnableAutoTimeZone_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableAutoTimeZone (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableBaseUsb
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableBaseUsb", "(Z)V", "GetEnableBaseUsb_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableBaseUsb (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableBatterySaverPrompt
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableBatterySaverPrompt", "(Z)V", "GetEnableBatterySaverPrompt_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableBatterySaverPrompt (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableEthernetTether
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableEthernetTether", "(Z)V", "GetEnableEthernetTether_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableEthernetTether (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableKeyEvent
		/// </summary>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("enableKeyEvent", "()Z", "GetEnableKeyEventHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool EnableKeyEvent ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableLocation
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableLocation", "(Z)V", "GetEnableLocation_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableLocation (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableMassStorage
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableMassStorage", "(Z)V", "GetEnableMassStorage_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableMassStorage (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableNavigationBar
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableNavigationBar", "(Z)V", "GetEnableNavigationBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableNavigationBar (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableNavigationKey
		/// </summary>
		/// <param name="p0">Java type: com.jalrera.dal.entity.ENavigationKey</param>
		/// <param name="p1">Java type: boolean</param>
		[global::Android.Runtime.Register("enableNavigationKey", "(Lcom/jalrera/dal/entity/ENavigationKey;Z)V", "GetEnableNavigationKey_Lcom_jalrera_dal_entity_ENavigationKey_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableNavigationKey (global::Com.Jalrera.Dal.Entity.ENavigationKey p0, bool p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enablePowerKey
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enablePowerKey", "(Z)V", "GetEnablePowerKey_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnablePowerKey (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableScreenSaver
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableScreenSaver", "(Z)V", "GetEnableScreenSaver_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableScreenSaver (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableScreenshot
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableScreenshot", "(Z)V", "GetEnableScreenshot_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableScreenshot (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableShortPressPowerKey
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableShortPressPowerKey", "(Z)V", "GetEnableShortPressPowerKey_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableShortPressPowerKey (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableShutdownConfirm
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableShutdownConfirm", "(Z)V", "GetEnableShutdownConfirm_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableShutdownConfirm (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableStatusBar
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableStatusBar", "(Z)V", "GetEnableStatusBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableStatusBar (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableSystemOTA
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableSystemOTA", "(Z)V", "GetEnableSystemOTA_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableSystemOTA (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableUsbPermissionDialog
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableUsbPermissionDialog", "(Z)V", "GetEnableUsbPermissionDialog_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableUsbPermissionDialog (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableVolumeKey
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("enableVolumeKey", "(Z)V", "GetEnableVolumeKey_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void EnableVolumeKey (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.enableWiFiDHCP
		/// </summary>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("enableWiFiDHCP", "()Z", "GetEnableWiFiDHCPHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool EnableWiFiDHCP ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getAppLogs
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: java.lang.String</param>
		/// <returns>Java type: int</returns>
		[global::Android.Runtime.Register("getAppLogs", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)I", "GetGetAppLogs_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		int GetAppLogs (string p0, string p1, string p2);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getAppsWhitelist
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: com.jalrera.dal.entity.ASCaller</param>
		/// <returns>Java type: java.util.List&lt;java.lang.String&gt;</returns>
		[global::Android.Runtime.Register("getAppsWhitelist", "([BLcom/jalrera/dal/entity/ASCaller;)Ljava/util/List;", "GetGetAppsWhitelist_arrayBLcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::System.Collections.Generic.IList<string> GetAppsWhitelist (byte[] p0, global::Com.Jalrera.Dal.Entity.ASCaller p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getLockTerminalStatus
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: com.jalrera.dal.entity.ASCaller</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("getLockTerminalStatus", "([BLcom/jalrera/dal/entity/ASCaller;)Z", "GetGetLockTerminalStatus_arrayBLcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool GetLockTerminalStatus (byte[] p0, global::Com.Jalrera.Dal.Entity.ASCaller p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getRandom
		/// </summary>
		/// <param name="p0">Java type: int</param>
		/// <returns>Java type: byte[]</returns>
		[global::Android.Runtime.Register("getRandom", "(I)[B", "GetGetRandom_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetRandom (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getTermInfoExt
		/// </summary>
		/// <returns>Java type: byte[]</returns>
		[global::Android.Runtime.Register("getTermInfoExt", "()[B", "GetGetTermInfoExtHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		byte[] GetTermInfoExt ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.goToSleep
		/// </summary>
		[global::Android.Runtime.Register("goToSleep", "()V", "GetGoToSleepHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void GoToSleep ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.installApp
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <returns>Java type: int</returns>
		[global::Android.Runtime.Register("installApp", "(Ljava/lang/String;)I", "GetInstallApp_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		int InstallApp (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.installWifiCertificate
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: boolean</param>
		/// <param name="p3">Java type: java.lang.String</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("installWifiCertificate", "([BLjava/lang/String;ZLjava/lang/String;)Z", "GetInstallWifiCertificate_arrayBLjava_lang_String_ZLjava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool InstallWifiCertificate (byte[] p0, string p1, bool p2, string p3);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isNavigationKeyEnabled
		/// </summary>
		/// <param name="p0">Java type: com.jalrera.dal.entity.ENavigationKey</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("isNavigationKeyEnabled", "(Lcom/jalrera/dal/entity/ENavigationKey;)Z", "GetIsNavigationKeyEnabled_Lcom_jalrera_dal_entity_ENavigationKey_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool IsNavigationKeyEnabled (global::Com.Jalrera.Dal.Entity.ENavigationKey p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.ledControl
		/// </summary>
		/// <param name="p0">Java type: byte</param>
		/// <param name="p1">Java type: byte</param>
		[global::Android.Runtime.Register("ledControl", "(BB)V", "GetLedControl_BBHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void LedControl (sbyte p0, sbyte p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.lightControl
		/// </summary>
		/// <param name="p0">Java type: byte</param>
		/// <param name="p1">Java type: byte</param>
		[global::Android.Runtime.Register("lightControl", "(BB)V", "GetLightControl_BBHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void LightControl (sbyte p0, sbyte p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.lockTerminal
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: com.jalrera.dal.entity.ASCaller</param>
		[global::Android.Runtime.Register("lockTerminal", "([BLcom/jalrera/dal/entity/ASCaller;)V", "GetLockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void LockTerminal (byte[] p0, global::Com.Jalrera.Dal.Entity.ASCaller p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.readTUSN
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		[global::Android.Runtime.Register("readTUSN", "()Ljava/lang/String;", "GetReadTUSNHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		string ReadTUSN ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.reboot
		/// </summary>
		[global::Android.Runtime.Register("reboot", "()V", "GetRebootHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Reboot ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.removeRecentTasks
		/// </summary>
		/// <param name="p0">Java type: java.util.List&lt;java.lang.String&gt;</param>
		[global::Android.Runtime.Register("removeRecentTasks", "(Ljava/util/List;)V", "GetRemoveRecentTasks_Ljava_util_List_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void RemoveRecentTasks (global::System.Collections.Generic.IList<string> p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.resetNetworkSettings
		/// </summary>
		[global::Android.Runtime.Register("resetNetworkSettings", "()V", "GetResetNetworkSettingsHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ResetNetworkSettings ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.resetStatusBar
		/// </summary>
		[global::System.Obsolete(@"deprecated")]
		[global::Android.Runtime.Register("resetStatusBar", "()V", "GetResetStatusBarHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ResetStatusBar ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.set24Hour
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("set24Hour", "(Z)Z", "GetSet24Hour_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool Set24Hour (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setAppSwitchListener
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		/// <param name="p1">Java type: com.jalrera.dal.entity.IAppSwitchListener</param>
		[global::Android.Runtime.Register("setAppSwitchListener", "(ZLcom/jalrera/dal/entity/IAppSwitchListener;)V", "GetSetAppSwitchListener_ZLcom_jalrera_dal_entity_IAppSwitchListener_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetAppSwitchListener (bool p0, global::Com.Jalrera.Dal.Entity.IAppSwitchListener p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setAppsWhitelist
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: byte[]</param>
		/// <param name="p2">Java type: com.jalrera.dal.entity.ASCaller</param>
		[global::Android.Runtime.Register("setAppsWhitelist", "([B[BLcom/jalrera/dal/entity/ASCaller;)V", "GetSetAppsWhitelist_arrayBarrayBLcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetAppsWhitelist (byte[] p0, byte[] p1, global::Com.Jalrera.Dal.Entity.ASCaller p2);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setAutomaticRotation
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("setAutomaticRotation", "(Z)Z", "GetSetAutomaticRotation_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetAutomaticRotation (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setBootAnimation
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("setBootAnimation", "(Ljava/lang/String;)V", "GetSetBootAnimation_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetBootAnimation (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setBootLogo
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("setBootLogo", "(Ljava/lang/String;)V", "GetSetBootLogo_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetBootLogo (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setBrightnessMode
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setBrightnessMode", "(Z)V", "GetSetBrightnessMode_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetBrightnessMode (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setChargeLimit
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setChargeLimit", "(Z)V", "GetSetChargeLimit_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetChargeLimit (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setDefaultLauncher
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setDefaultLauncher", "(Z)V", "GetSetDefaultLauncher_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetDefaultLauncher (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setDisplaySize
		/// </summary>
		/// <param name="p0">Java type: int</param>
		[global::Android.Runtime.Register("setDisplaySize", "(I)V", "GetSetDisplaySize_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetDisplaySize (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setEcmStaticIP
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: int</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("setEcmStaticIP", "(Ljava/lang/String;I)Z", "GetSetEcmStaticIP_Ljava_lang_String_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetEcmStaticIP (string p0, int p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setFontScale
		/// </summary>
		/// <param name="p0">Java type: int</param>
		[global::Android.Runtime.Register("setFontScale", "(I)V", "GetSetFontScale_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetFontScale (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setInfoCollect
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setInfoCollect", "(Z)V", "GetSetInfoCollect_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetInfoCollect (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setLauncher
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: boolean</param>
		[global::Android.Runtime.Register("setLauncher", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetSetLauncher_Ljava_lang_String_Ljava_lang_String_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetLauncher (string p0, string p1, bool p2);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setLoadRecentTasks
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setLoadRecentTasks", "(Z)V", "GetSetLoadRecentTasks_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetLoadRecentTasks (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setLocationMode
		/// </summary>
		/// <param name="p0">Java type: int</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("setLocationMode", "(I)Z", "GetSetLocationMode_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetLocationMode (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setNTPServerParam
		/// </summary>
		/// <param name="p0">Java type: com.jalrera.dal.entity.NtpServerParam</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("setNTPServerParam", "(Lcom/jalrera/dal/entity/NtpServerParam;)Z", "GetSetNTPServerParam_Lcom_jalrera_dal_entity_NtpServerParam_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetNTPServerParam (global::Com.Jalrera.Dal.Entity.NtpServerParam p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setRebootTimeEnable
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setRebootTimeEnable", "(Z)V", "GetSetRebootTimeEnable_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetRebootTimeEnable (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setScanResultMode
		/// </summary>
		/// <param name="p0">Java type: int</param>
		[global::Android.Runtime.Register("setScanResultMode", "(I)V", "GetSetScanResultMode_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetScanResultMode (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setScreenSaver
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("setScreenSaver", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetScreenSaver_Ljava_lang_String_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetScreenSaver (string p0, string p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setScreenSaverActivateType
		/// </summary>
		/// <param name="p0">Java type: int</param>
		[global::Android.Runtime.Register("setScreenSaverActivateType", "(I)V", "GetSetScreenSaverActivateType_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetScreenSaverActivateType (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setScreenSaverTime
		/// </summary>
		/// <param name="p0">Java type: int</param>
		[global::Android.Runtime.Register("setScreenSaverTime", "(I)V", "GetSetScreenSaverTime_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetScreenSaverTime (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setSettingsNeedPassword
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("setSettingsNeedPassword", "(Z)V", "GetSetSettingsNeedPassword_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetSettingsNeedPassword (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setSettingsNeedPassword
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: boolean</param>
		/// <param name="p2">Java type: com.jalrera.dal.entity.ASCaller</param>
		[global::Android.Runtime.Register("setSettingsNeedPassword", "([BZLcom/jalrera/dal/entity/ASCaller;)V", "GetSetSettingsNeedPassword_arrayBZLcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetSettingsNeedPassword (byte[] p0, bool p1, global::Com.Jalrera.Dal.Entity.ASCaller p2);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setSettingsPassword
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: com.jalrera.dal.entity.ASCaller</param>
		[global::Android.Runtime.Register("setSettingsPassword", "([BLjava/lang/String;Lcom/jalrera/dal/entity/ASCaller;)V", "GetSetSettingsPassword_arrayBLjava_lang_String_Lcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetSettingsPassword (byte[] p0, string p1, global::Com.Jalrera.Dal.Entity.ASCaller p2);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setShortcutAction
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("setShortcutAction", "(Ljava/lang/String;)V", "GetSetShortcutAction_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetShortcutAction (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setSystemLanguage
		/// </summary>
		/// <param name="p0">Java type: java.util.Locale</param>
		/// <returns>Java type: int</returns>
		[global::Android.Runtime.Register("setSystemLanguage", "(Ljava/util/Locale;)I", "GetSetSystemLanguage_Ljava_util_Locale_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		int SetSystemLanguage (global::Java.Util.Locale p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setTimeZone
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("setTimeZone", "(Ljava/lang/String;)V", "GetSetTimeZone_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetTimeZone (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.setWifiStaticIp
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: int</param>
		/// <param name="p3">Java type: java.lang.String</param>
		/// <param name="p4">Java type: java.lang.String</param>
		/// <param name="p5">Java type: boolean</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("setWifiStaticIp", "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;Z)Z", "GetSetWifiStaticIp_Ljava_lang_String_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SetWifiStaticIp (string p0, string p1, int p2, string p3, string p4, bool p5);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.showCustomizedPowerOffUI
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("showCustomizedPowerOffUI", "(Z)V", "GetShowCustomizedPowerOffUI_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShowCustomizedPowerOffUI (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.showNavigationBar
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("showNavigationBar", "(Z)V", "GetShowNavigationBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShowNavigationBar (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.showStatusBar
		/// </summary>
		/// <param name="p0">Java type: boolean</param>
		[global::Android.Runtime.Register("showStatusBar", "(Z)V", "GetShowStatusBar_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShowStatusBar (bool p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.shutdown
		/// </summary>
		[global::Android.Runtime.Register("shutdown", "()V", "GetShutdownHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void Shutdown ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.switchPrintService
		/// </summary>
		/// <param name="p0">Java type: android.content.Context</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: java.lang.String</param>
		/// <param name="p3">Java type: boolean</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("switchPrintService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Z)Z", "GetSwitchPrintService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ZHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SwitchPrintService (global::Android.Content.Context p0, string p1, string p2, bool p3);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.switchSimCard
		/// </summary>
		/// <param name="p0">Java type: int</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("switchSimCard", "(I)Z", "GetSwitchSimCard_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool SwitchSimCard (int p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.switchTouchMode
		/// </summary>
		/// <param name="p0">Java type: com.jalrera.dal.entity.ETouchMode</param>
		[global::Android.Runtime.Register("switchTouchMode", "(Lcom/jalrera/dal/entity/ETouchMode;)V", "GetSwitchTouchMode_Lcom_jalrera_dal_entity_ETouchMode_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SwitchTouchMode (global::Com.Jalrera.Dal.Entity.ETouchMode p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.turnOffWiFiHotspot
		/// </summary>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("turnOffWiFiHotspot", "()Z", "GetTurnOffWiFiHotspotHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool TurnOffWiFiHotspot ();

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.turnOnWiFiHotspot
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: int</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("turnOnWiFiHotspot", "(Ljava/lang/String;Ljava/lang/String;I)Z", "GetTurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool TurnOnWiFiHotspot (string p0, string p1, int p2);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.turnOnWiFiHotspot
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <param name="p2">Java type: int</param>
		/// <param name="p3">Java type: int</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("turnOnWiFiHotspot", "(Ljava/lang/String;Ljava/lang/String;II)Z", "GetTurnOnWiFiHotspot_Ljava_lang_String_Ljava_lang_String_IIHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool TurnOnWiFiHotspot (string p0, string p1, int p2, int p3);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.uninstallApp
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <returns>Java type: int</returns>
		[global::Android.Runtime.Register("uninstallApp", "(Ljava/lang/String;)I", "GetUninstallApp_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		int UninstallApp (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.unlockTerminal
		/// </summary>
		/// <param name="p0">Java type: byte[]</param>
		/// <param name="p1">Java type: com.jalrera.dal.entity.ASCaller</param>
		[global::Android.Runtime.Register("unlockTerminal", "([BLcom/jalrera/dal/entity/ASCaller;)V", "GetUnlockTerminal_arrayBLcom_jalrera_dal_entity_ASCaller_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void UnlockTerminal (byte[] p0, global::Com.Jalrera.Dal.Entity.ASCaller p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.updateFirmware
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		/// <returns>Java type: int</returns>
		[global::Android.Runtime.Register("updateFirmware", "(Ljava/lang/String;)I", "GetUpdateFirmware_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		int UpdateFirmware (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.updateSystemTimeZoneData
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("updateSystemTimeZoneData", "(Ljava/lang/String;)V", "GetUpdateSystemTimeZoneData_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void UpdateSystemTimeZoneData (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.verifySign
		/// </summary>
		/// <param name="p0">Java type: int</param>
		/// <param name="p1">Java type: java.lang.String</param>
		/// <returns>Java type: boolean</returns>
		[global::Android.Runtime.Register("verifySign", "(ILjava/lang/String;)Z", "GetVerifySign_ILjava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool VerifySign (int p0, string p1);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.writeCSN
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("writeCSN", "(Ljava/lang/String;)V", "GetWriteCSN_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteCSN (string p0);

		/// <summary>
		/// Java method: com.jalrera.dal.ISys.writeCustomerResConfig
		/// </summary>
		/// <param name="p0">Java type: java.lang.String</param>
		[global::Android.Runtime.Register("writeCustomerResConfig", "(Ljava/lang/String;)V", "GetWriteCustomerResConfig_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
		void WriteCustomerResConfig (string p0);

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getBaseInfo' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getBaseInfo
		/// </summary>
		/// <returns>Java type: com.jalrera.dal.entity.BaseInfo</returns>
		global::Com.Jalrera.Dal.Entity.BaseInfo BaseInfo {
			// The property exists only because the Java getter takes no parameters; the accessor
			// keeps its own Register entry so the runtime binds it to getBaseInfo. The signature
			// "()Lcom/jalrera/dal/entity/BaseInfo;" must match the Java method exactly, or the method
			// lookup fails when first called.
			[global::Android.Runtime.Register ("getBaseInfo", "()Lcom/jalrera/dal/entity/BaseInfo;", "GetGetBaseInfoHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getCustomerResVer' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getCustomerResVer
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string CustomerResVer {
			// The connector string has the form "handler name:invoker type, assembly". If
			// ISysInvoker or the ZenbeNia.Droid.JalreraBindings assembly is renamed, every connector
			// here must change with it.
			[global::Android.Runtime.Register ("getCustomerResVer", "()Ljava/lang/String;", "GetGetCustomerResVerHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getDate' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getDate
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string Date {
			// The get and set accessors map to two separate Java methods, getDate and setDate.
			// That is why each accessor carries its own Register attribute instead of the property
			// carrying one.
			[global::Android.Runtime.Register ("getDate", "()Ljava/lang/String;", "GetGetDateHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// Only this setter and the ones on RebootTime, ScreenBrightness, ScreenOffTime and
			// UsbMode have a Java counterpart; the other properties are read-only. Adding a set
			// accessor without a matching Java setX method leaves nothing to bind it to.
			[global::Android.Runtime.Register ("setDate", "(Ljava/lang/String;)V", "GetSetDate_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getDefaultLauncherActivityName' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getDefaultLauncherActivityName
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string DefaultLauncherActivityName {
			// A Java String return can be null, and it then reaches C# as null. Callers of this
			// and the other string properties should allow for that.
			[global::Android.Runtime.Register ("getDefaultLauncherActivityName", "()Ljava/lang/String;", "GetGetDefaultLauncherActivityNameHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getDefaultLauncherPackageName' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getDefaultLauncherPackageName
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string DefaultLauncherPackageName {
			// "()Ljava/lang/String;" is the JNI form of a no-argument method returning String. A
			// change in the Java return type requires this signature and the C# property type to
			// change together.
			[global::Android.Runtime.Register ("getDefaultLauncherPackageName", "()Ljava/lang/String;", "GetGetDefaultLauncherPackageNameHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getDevInterfaceVer' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getDevInterfaceVer
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string DevInterfaceVer {
			// The handler name is built from the Java method name plus its argument encoding, with
			// none here. It must match the handler method that ISysInvoker declares.
			[global::Android.Runtime.Register ("getDevInterfaceVer", "()Ljava/lang/String;", "GetGetDevInterfaceVerHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getEcmStaticIP' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getEcmStaticIP
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string EcmStaticIP {
			// This getter has no paired setter; the address is written through
			// SetEcmStaticIP(string, int), which also returns a success flag that a plain property
			// setter could not carry.
			[global::Android.Runtime.Register ("getEcmStaticIP", "()Ljava/lang/String;", "GetGetEcmStaticIPHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getInterceptorVersion' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getInterceptorVersion
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string InterceptorVersion {
			// The getter is read-only and takes no arguments, matching the count(parameter)=0
			// filter in the metadata path above.
			[global::Android.Runtime.Register ("getInterceptorVersion", "()Ljava/lang/String;", "GetGetInterceptorVersionHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isAutoTime' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isAutoTime
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsAutoTime {
			// "()Z" marks a Java boolean return, which surfaces as a C# bool. The state is changed
			// through EnableAutoTime, not through this property.
			[global::Android.Runtime.Register ("isAutoTime", "()Z", "GetIsAutoTimeHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isAutoTimeZone' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isAutoTimeZone
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsAutoTimeZone {
			// The state is read here and changed through EnableAutoTimeZone(bool). The "is" prefix
			// of the Java name is kept in the C# property name.
			[global::Android.Runtime.Register ("isAutoTimeZone", "()Z", "GetIsAutoTimeZoneHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isAutomaticBrightness' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isAutomaticBrightness
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsAutomaticBrightness {
			// There is no setter; automatic brightness is switched through
			// SetBrightnessMode(bool), while the level itself is read and written through
			// ScreenBrightness.
			[global::Android.Runtime.Register ("isAutomaticBrightness", "()Z", "GetIsAutomaticBrightnessHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isAutomaticRotation' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isAutomaticRotation
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsAutomaticRotation {
			// This getter pairs with SetAutomaticRotation(bool), which returns a bool result. That
			// return value is why the setter stays a method rather than a set accessor here.
			[global::Android.Runtime.Register ("isAutomaticRotation", "()Z", "GetIsAutomaticRotationHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isDebug' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isDebug
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsDebug {
			// This is a read-only boolean getter bound to isDebug with signature "()Z".
			[global::Android.Runtime.Register ("isDebug", "()Z", "GetIsDebugHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isNavigationBarEnabled' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isNavigationBarEnabled
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsNavigationBarEnabled {
			// The enabled state is read here and set through EnableNavigationBar(bool). Visibility
			// is a separate state, read by IsNavigationBarVisible.
			[global::Android.Runtime.Register ("isNavigationBarEnabled", "()Z", "GetIsNavigationBarEnabledHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isNavigationBarVisible' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isNavigationBarVisible
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsNavigationBarVisible {
			// The visible state is read here and set through ShowNavigationBar(bool), which is
			// independent of the enabled flag.
			[global::Android.Runtime.Register ("isNavigationBarVisible", "()Z", "GetIsNavigationBarVisibleHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isOnBase' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isOnBase
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsOnBase {
			// This is a read-only boolean getter bound to isOnBase with signature "()Z".
			[global::Android.Runtime.Register ("isOnBase", "()Z", "GetIsOnBaseHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isPowerKeyEnabled' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isPowerKeyEnabled
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsPowerKeyEnabled {
			// The state is read here and set through EnablePowerKey(bool).
			[global::Android.Runtime.Register ("isPowerKeyEnabled", "()Z", "GetIsPowerKeyEnabledHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isShortPressPowerKeyDisabled' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isShortPressPowerKeyDisabled
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsShortPressPowerKeyDisabled {
			// The name is phrased as "disabled", unlike the "enable" naming of
			// EnableShortPressPowerKey. A true result here therefore corresponds to the opposite
			// sense of that method's argument name.
			[global::Android.Runtime.Register ("isShortPressPowerKeyDisabled", "()Z", "GetIsShortPressPowerKeyDisabledHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isStatusBarEnabled' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isStatusBarEnabled
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsStatusBarEnabled {
			// The enabled state is read here and set through EnableStatusBar(bool). Visibility is
			// read separately by IsStatusBarVisible.
			[global::Android.Runtime.Register ("isStatusBarEnabled", "()Z", "GetIsStatusBarEnabledHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isStatusBarVisible' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isStatusBarVisible
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsStatusBarVisible {
			// The visible state is read here and set through ShowStatusBar(bool).
			[global::Android.Runtime.Register ("isStatusBarVisible", "()Z", "GetIsStatusBarVisibleHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isSystemOTAEnable' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isSystemOTAEnable
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsSystemOTAEnable {
			// The state is read here and set through EnableSystemOTA(bool).
			[global::Android.Runtime.Register ("isSystemOTAEnable", "()Z", "GetIsSystemOTAEnableHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='isVolumeKeyEnable' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.isVolumeKeyEnable
		/// </summary>
		/// <returns>Java type: boolean</returns>
		bool IsVolumeKeyEnable {
			// The state is read here and set through EnableVolumeKey(bool). The Java name ends in
			// "Enable" rather than "Enabled", and the binding keeps it as it stands.
			[global::Android.Runtime.Register ("isVolumeKeyEnable", "()Z", "GetIsVolumeKeyEnableHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getNTPServerParam' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getNTPServerParam
		/// </summary>
		/// <returns>Java type: com.jalrera.dal.entity.NtpServerParam</returns>
		global::Com.Jalrera.Dal.Entity.NtpServerParam NTPServerParam {
			// The value is written back through SetNTPServerParam, which returns a bool. For that
			// reason this property has no set accessor.
			[global::Android.Runtime.Register ("getNTPServerParam", "()Lcom/jalrera/dal/entity/NtpServerParam;", "GetGetNTPServerParamHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getPN' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getPN
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string PN {
			// This is a read-only string getter bound to getPN.
			[global::Android.Runtime.Register ("getPN", "()Ljava/lang/String;", "GetGetPNHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getPedMode' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getPedMode
		/// </summary>
		/// <returns>Java type: int</returns>
		int PedMode {
			// "()I" marks a Java int return, surfaced as a C# int.
			[global::Android.Runtime.Register ("getPedMode", "()I", "GetGetPedModeHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getRebootTime' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getRebootTime
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string RebootTime {
			// The getter and setter bind to getRebootTime and setRebootTime. Both use
			// java.lang.String, so the property type must stay string.
			[global::Android.Runtime.Register ("getRebootTime", "()Ljava/lang/String;", "GetGetRebootTimeHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// The setter signature "(Ljava/lang/String;)V" takes one String and returns void. A
			// null value from C# is passed through as a Java null.
			[global::Android.Runtime.Register ("setRebootTime", "(Ljava/lang/String;)V", "GetSetRebootTime_Ljava_lang_String_Handler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getScreenBrightness' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getScreenBrightness
		/// </summary>
		/// <returns>Java type: int</returns>
		int ScreenBrightness {
			// The getter and setter both use Java int, so the "()I" and "(I)V" signatures must
			// stay in step with the C# int type.
			[global::Android.Runtime.Register ("getScreenBrightness", "()I", "GetGetScreenBrightnessHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// This setter binds to setScreenBrightness with a single int argument and returns
			// nothing.
			[global::Android.Runtime.Register ("setScreenBrightness", "(I)V", "GetSetScreenBrightness_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getScreenOffTime' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getScreenOffTime
		/// </summary>
		/// <returns>Java type: int</returns>
		int ScreenOffTime {
			// The getter and setter bind to getScreenOffTime and setScreenOffTime, both using int.
			[global::Android.Runtime.Register ("getScreenOffTime", "()I", "GetGetScreenOffTimeHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// This setter binds to setScreenOffTime with signature "(I)V".
			[global::Android.Runtime.Register ("setScreenOffTime", "(I)V", "GetSetScreenOffTime_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getScreenSaver' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getScreenSaver
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string ScreenSaver {
			// The getter is read-only; the value is written through SetScreenSaver(string,
			// string), which takes two arguments and so cannot be a set accessor.
			[global::Android.Runtime.Register ("getScreenSaver", "()Ljava/lang/String;", "GetGetScreenSaverHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getSecurityInfo' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getSecurityInfo
		/// </summary>
		/// <returns>Java type: android.os.Bundle</returns>
		global::Android.OS.Bundle SecurityInfo {
			// The getter returns an android.os.Bundle peer, or null when Java returns null.
			[global::Android.Runtime.Register ("getSecurityInfo", "()Landroid/os/Bundle;", "GetGetSecurityInfoHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getSystemLanguage' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getSystemLanguage
		/// </summary>
		/// <returns>Java type: java.lang.String</returns>
		string SystemLanguage {
			// The language is read here as a String but set through SetSystemLanguage(Locale),
			// which returns an int. The read and write types therefore differ, and no set accessor
			// is possible.
			[global::Android.Runtime.Register ("getSystemLanguage", "()Ljava/lang/String;", "GetGetSystemLanguageHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getTermInfo' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getTermInfo
		/// </summary>
		/// <returns>Java type: java.util.Map&lt;com.jalrera.dal.entity.ETermInfoKey, java.lang.String&gt;</returns>
		global::System.Collections.Generic.IDictionary<global::Com.Jalrera.Dal.Entity.ETermInfoKey, string> TermInfo {
			// The Java Map is exposed through the IDictionary interface keyed by ETermInfoKey. The
			// JNI signature records only the raw "Ljava/util/Map;", because generic type arguments
			// are erased in Java.
			[global::Android.Runtime.Register ("getTermInfo", "()Ljava/util/Map;", "GetGetTermInfoHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getUsbMode' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getUsbMode
		/// </summary>
		/// <returns>Java type: int</returns>
		int UsbMode {
			// The getter and setter bind to getUsbMode and setUsbMode, both using int.
			[global::Android.Runtime.Register ("getUsbMode", "()I", "GetGetUsbModeHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// This setter binds to setUsbMode with signature "(I)V".
			[global::Android.Runtime.Register ("setUsbMode", "(I)V", "GetSetUsbMode_IHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}

		// Metadata.xml XPath property reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISys']/method[@name='getWiFiHotspotStatus' and count(parameter)=0]"
		/// <summary>
		/// Java method: com.jalrera.dal.ISys.getWiFiHotspotStatus
		/// </summary>
		/// <returns>Java type: int</returns>
		int WiFiHotspotStatus {
			// The status is read as an int. The hotspot is switched by TurnOnWiFiHotspot and
			// TurnOffWiFiHotspot, not through this property.
			[global::Android.Runtime.Register ("getWiFiHotspotStatus", "()I", "GetGetWiFiHotspotStatusHandler:Com.Jalrera.Dal.ISysInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
	}
}

using Android;
using Android.Runtime;
using System.Collections.Generic;
using System;
using Java.Interop;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']"
	[Register ("com/jalrera/dal/IDeviceInfo", "", "Com.Jalrera.Dal.IDeviceInfoInvoker")]
	public interface IDeviceInfo : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		
		/// <summary>
		/// Java's byte type is signed, so the mode is bound as sbyte and covers only -128 to 127. A
		/// value such as 0x80 reaches C# as -128, so cast to byte before any unsigned comparison.
		/// The getter and setter are registered separately as "()B" and "(B)V", so renaming either
		/// Java method breaks only that side of the property.
		/// </summary>
		sbyte BMSMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getBMSMode' and count(parameter)=0]"
			[Register ("getBMSMode", "()B", "GetGetBMSModeHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='setBMSMode' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setBMSMode", "(B)V", "GetSetBMSMode_BHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			set;
		}
		
		/// <summary>
		/// The JNI signature "()I" returns a 32-bit Java int. A managed caller that widens it to
		/// long keeps the value unchanged, because both sides are signed. The property has only a
		/// getter, since the Java interface registers no setter for it.
		/// </summary>
		int BatteryCycleCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getBatteryCycleCount' and count(parameter)=0]"
			[Register ("getBatteryCycleCount", "()I", "GetGetBatteryCycleCountHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The health state comes back as a raw int with no managed enum. Compare it only against
		/// codes the Java side defines, and do not assume a fixed range in C#.
		/// </summary>
		int BatteryHealthState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getBatteryHealthState' and count(parameter)=0]"
			[Register ("getBatteryHealthState", "()I", "GetGetBatteryHealthStateHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The signature returns java.util.List, which the binding surfaces as IList of
		/// BatterySipper. Each element is a managed peer of a Java object, so a caller holding many
		/// of them keeps those Java references alive until they are disposed or collected.
		/// </summary>
		System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.BatterySipper> BatteryUsages {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getBatteryUsages' and count(parameter)=0]"
			[Register ("getBatteryUsages", "()Ljava/util/List;", "GetGetBatteryUsagesHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// A single DeviceInfo entity is returned through "()Lcom/jalrera/dal/entity/DeviceInfo;".
		/// Changing the Java return type also requires changing this signature string, or the
		/// handler lookup in IDeviceInfoInvoker fails at runtime.
		/// </summary>
		global::Com.Jalrera.Dal.Entity.DeviceInfo DeviceInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getDeviceInfo' and count(parameter)=0]"
			[Register ("getDeviceInfo", "()Lcom/jalrera/dal/entity/DeviceInfo;", "GetGetDeviceInfoHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// A java.util.Map cannot hold primitive keys, so the keys are boxed Java.Lang.Integer
		/// rather than int. Look entries up with Java.Lang.Integer values. The overload
		/// GetModuleSupported(int) registers the same Java name with signature "(I)...", which
		/// keeps the two bindings distinct.
		/// </summary>
		System.Collections.Generic.IDictionary<Java.Lang.Integer, DeviceInfoESupported> ModuleSupported {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getModuleSupported' and count(parameter)=0]"
			[Register ("getModuleSupported", "()Ljava/util/Map;", "GetGetModuleSupportedHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The float comes from "()F", a 32-bit Java float. It maps exactly to C# float, so no
		/// precision is lost across the bridge.
		/// </summary>
		float PaperUsage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getPaperUsage' and count(parameter)=0]"
			[Register ("getPaperUsage", "()F", "GetGetPaperUsageHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		/// <summary>
		/// The printer status is exposed as a plain int from "()I". Status meanings are defined
		/// only on the Java side, so there is no managed enum to keep in sync.
		/// </summary>
		int PrinterStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getPrinterStatus' and count(parameter)=0]"
			[Register ("getPrinterStatus", "()I", "GetGetPrinterStatusHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getFailCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getFailCount", "(I)J", "GetGetFailCount_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		long GetFailCount (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getModuleSupported' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getModuleSupported", "(I)Lcom/jalrera/dal/IDeviceInfo$ESupported;", "GetGetModuleSupported_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		global::Com.Jalrera.Dal.DeviceInfoESupported GetModuleSupported (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getTrafficOfEachApp' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("getTrafficOfEachApp", "(IJJ)Ljava/util/Map;", "GetGetTrafficOfEachApp_IJJHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		System.Collections.Generic.IDictionary<string, Java.Lang.Long> GetTrafficOfEachApp (int p0, long p1, long p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getTrafficTotal' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("getTrafficTotal", "(IJJ)J", "GetGetTrafficTotal_IJJHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		long GetTrafficTotal (int p0, long p1, long p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='getUsageCount' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getUsageCount", "(I)J", "GetGetUsageCount_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		long GetUsageCount (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='isModuleEnable' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isModuleEnable", "(I)Z", "GetIsModuleEnable_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		bool IsModuleEnable (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='resetBMSData' and count(parameter)=0]"
		[Register ("resetBMSData", "()V", "GetResetBMSDataHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ResetBMSData ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']/method[@name='setTemporaryBMSMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTemporaryBMSMode", "(I)V", "GetSetTemporaryBMSMode_IHandler:Com.Jalrera.Dal.IDeviceInfoInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetTemporaryBMSMode (int p0);
		
	}
}

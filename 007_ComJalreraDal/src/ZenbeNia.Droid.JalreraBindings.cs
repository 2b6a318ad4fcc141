/*
 * Lets managed code use a Java object that implements the Java IDeviceInfo interface through the
 * managed IDeviceInfo interface, and gives Java entry points that forward into a managed
 * implementation. Outgoing calls look up a JNI method ID by name and signature against the wrapped
 * object's runtime class on first use, cache it in a per-instance field, and invoke it on the
 * wrapped handle through JNIEnv. Each Get...Handler method builds one static delegate on first
 * request, and the n_ method behind it finds the managed peer for the Java this reference and
 * calls the matching member. The constructor must complete before any member runs, since every
 * lookup reads class_ref, which Dispose releases and zeroes.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IDeviceInfo']"
	[Register ("com/jalrera/dal/IDeviceInfo", DoNotGenerateAcw=true)]
	internal class IDeviceInfoInvoker : Java.Lang.Object, global::Com.Jalrera.Dal.IDeviceInfo {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not of the interface, so
		/// method IDs resolve against the concrete class. This instance owns it: the constructor
		/// creates it and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited GetObject so callers get the result typed as IDeviceInfo; the
		/// transfer value tells the runtime who frees the handle passed in.
		/// </summary>
		public static new IDeviceInfo? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Jalrera.Dal.IDeviceInfo> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes ownership of the handle, so a handle to an object
		/// that does not implement com.jalrera.dal.IDeviceInfo is rejected with InvalidCastException
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IDeviceInfo"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference only while it is non-zero and then zeroes it, so a second
		/// Dispose does not delete the same global reference twice. The base call comes last and
		/// releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as an argument to the base constructor, so the type check happens before
		/// the base takes ownership of the handle according to transfer.
		/// </summary>
		public IDeviceInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid inside the current JNI
			// frame, so it is promoted to a global reference for the lifetime of this wrapper.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed right away once the global copy exists, keeping the JNI
			// local reference table from filling up.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache shared by all instances; it stays null until its handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_getBMSMode;
#pragma warning disable 0169
		static Delegate GetGetBMSModeHandler ()
		{
			if (cb_getBMSMode == null)
				cb_getBMSMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetBMSMode);
			return cb_getBMSMode;
		}

		/// <summary>
		/// Receives the JNI environment and the Java this reference. DoNotTransfer leaves ownership
		/// of that reference with JNI, so looking up the peer does not free it. The sbyte return
		/// matches the Java byte type.
		/// </summary>
		static sbyte n_GetBMSMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BMSMode;
		}
#pragma warning restore 0169

		static Delegate? cb_setBMSMode_B;
#pragma warning disable 0169
		static Delegate GetSetBMSMode_BHandler ()
		{
			if (cb_setBMSMode_B == null)
				cb_setBMSMode_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetBMSMode_B);
			return cb_setBMSMode_B;
		}

		/// <summary>
		/// Forwards the incoming Java byte to the managed setter on the peer found for the Java
		/// this reference.
		/// </summary>
		static void n_SetBMSMode_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BMSMode = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter keep separate cached method IDs because they resolve to two different
		/// Java methods.
		/// </summary>
		IntPtr id_getBMSMode;
		IntPtr id_setBMSMode_B;
		public unsafe sbyte BMSMode {
			get {
				if (id_getBMSMode == IntPtr.Zero)
					id_getBMSMode = JNIEnv.GetMethodID (class_ref, "getBMSMode", "()B");
				// Java byte is signed, so values fall in -128 to 127 and map directly to sbyte.
				return JNIEnv.CallByteMethod (((global::Java.Lang.Object) this).Handle, id_getBMSMode);
			}
			set {
				if (id_setBMSMode_B == IntPtr.Zero)
					id_setBMSMode_B = JNIEnv.GetMethodID (class_ref, "setBMSMode", "(B)V");
				// One stack-allocated JValue holds the single argument; it only has to live for
				// the duration of the call below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBMSMode_B, __args);
			}
		}

		static Delegate? cb_getBatteryCycleCount;
#pragma warning disable 0169
		static Delegate GetGetBatteryCycleCountHandler ()
		{
			if (cb_getBatteryCycleCount == null)
				cb_getBatteryCycleCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBatteryCycleCount);
			return cb_getBatteryCycleCount;
		}

		/// <summary>
		/// Forwards the call to the peer's BatteryCycleCount getter and returns its int to Java.
		/// </summary>
		static int n_GetBatteryCycleCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BatteryCycleCount;
		}
#pragma warning restore 0169

		IntPtr id_getBatteryCycleCount;
		public unsafe int BatteryCycleCount {
			get {
				if (id_getBatteryCycleCount == IntPtr.Zero)
					id_getBatteryCycleCount = JNIEnv.GetMethodID (class_ref, "getBatteryCycleCount", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getBatteryCycleCount);
			}
		}

		static Delegate? cb_getBatteryHealthState;
#pragma warning disable 0169
		static Delegate GetGetBatteryHealthStateHandler ()
		{
			if (cb_getBatteryHealthState == null)
				cb_getBatteryHealthState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBatteryHealthState);
			return cb_getBatteryHealthState;
		}

		/// <summary>
		/// Same pattern as the other int getters: resolve the managed peer, read the property,
		/// return the int.
		/// </summary>
		static int n_GetBatteryHealthState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BatteryHealthState;
		}
#pragma warning restore 0169

		IntPtr id_getBatteryHealthState;
		public unsafe int BatteryHealthState {
			get {
				if (id_getBatteryHealthState == IntPtr.Zero)
					id_getBatteryHealthState = JNIEnv.GetMethodID (class_ref, "getBatteryHealthState", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getBatteryHealthState);
			}
		}

		static Delegate? cb_getBatteryUsages;
#pragma warning disable 0169
		static Delegate GetGetBatteryUsagesHandler ()
		{
			if (cb_getBatteryUsages == null)
				cb_getBatteryUsages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBatteryUsages);
			return cb_getBatteryUsages;
		}

		/// <summary>
		/// Converts the managed list into a JNI local reference that is handed back to Java as the
		/// method's result.
		/// </summary>
		static IntPtr n_GetBatteryUsages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed IList into a Java list reference that Java
			// receives as the result.
			return JavaList<global::Com.Jalrera.Dal.Entity.BatterySipper>.ToLocalJniHandle (__this.BatteryUsages);
		}
#pragma warning restore 0169

		IntPtr id_getBatteryUsages;
		public unsafe global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.BatterySipper> BatteryUsages {
			get {
				if (id_getBatteryUsages == IntPtr.Zero)
					id_getBatteryUsages = JNIEnv.GetMethodID (class_ref, "getBatteryUsages", "()Ljava/util/List;");
				// TransferLocalRef passes the local reference returned by CallObjectMethod to the
				// JavaList wrapper, which then owns and frees it.
				return JavaList<global::Com.Jalrera.Dal.Entity.BatterySipper>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBatteryUsages), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getDeviceInfo;
#pragma warning disable 0169
		static Delegate GetGetDeviceInfoHandler ()
		{
			if (cb_getDeviceInfo == null)
				cb_getDeviceInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDeviceInfo);
			return cb_getDeviceInfo;
		}

		static IntPtr n_GetDeviceInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed entity to a local JNI reference for the Java caller.
			return JNIEnv.ToLocalJniHandle( __this.DeviceInfo);
		}
#pragma warning restore 0169

		IntPtr id_getDeviceInfo;
		public unsafe global::Com.Jalrera.Dal.Entity.DeviceInfo DeviceInfo {
			get {
				if (id_getDeviceInfo == IntPtr.Zero)
					id_getDeviceInfo = JNIEnv.GetMethodID (class_ref, "getDeviceInfo", "()Lcom/jalrera/dal/entity/DeviceInfo;");
				// The returned local reference is handed to GetObject with TransferLocalRef, so
				// the resulting wrapper takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DeviceInfo> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDeviceInfo), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getModuleSupported;
#pragma warning disable 0169
		static Delegate GetGetModuleSupportedHandler ()
		{
			if (cb_getModuleSupported == null)
				cb_getModuleSupported = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModuleSupported);
			return cb_getModuleSupported;
		}

		static IntPtr n_GetModuleSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Exposes the managed dictionary to Java as a java.util.Map reference typed by the
			// JavaDictionary element types.
			return JavaDictionary<global::Java.Lang.Integer, global::Com.Jalrera.Dal.DeviceInfoESupported>.ToLocalJniHandle (__this.ModuleSupported);
		}
#pragma warning restore 0169

		IntPtr id_getModuleSupported;
		/// <summary>
		/// Keys are boxed Java Integer objects rather than C# int because the Java map holds
		/// objects; values are declared nullable.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Com.Jalrera.Dal.DeviceInfoESupported?> ModuleSupported {
			get {
				if (id_getModuleSupported == IntPtr.Zero)
					id_getModuleSupported = JNIEnv.GetMethodID (class_ref, "getModuleSupported", "()Ljava/util/Map;");
				return JavaDictionary<global::Java.Lang.Integer, global::Com.Jalrera.Dal.DeviceInfoESupported>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getModuleSupported), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPaperUsage;
#pragma warning disable 0169
		static Delegate GetGetPaperUsageHandler ()
		{
			if (cb_getPaperUsage == null)
				cb_getPaperUsage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetPaperUsage);
			return cb_getPaperUsage;
		}

		/// <summary>
		/// Returns the peer's float, which matches the Java float type in signature "()F".
		/// </summary>
		static float n_GetPaperUsage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PaperUsage;
		}
#pragma warning restore 0169

		IntPtr id_getPaperUsage;
		public unsafe float PaperUsage {
			get {
				if (id_getPaperUsage == IntPtr.Zero)
					id_getPaperUsage = JNIEnv.GetMethodID (class_ref, "getPaperUsage", "()F");
				return JNIEnv.CallFloatMethod (((global::Java.Lang.Object) this).Handle, id_getPaperUsage);
			}
		}

		static Delegate? cb_getPrinterStatus;
#pragma warning disable 0169
		static Delegate GetGetPrinterStatusHandler ()
		{
			if (cb_getPrinterStatus == null)
				cb_getPrinterStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPrinterStatus);
			return cb_getPrinterStatus;
		}

		/// <summary>
		/// Resolves the peer and returns its status int to Java.
		/// </summary>
		static int n_GetPrinterStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PrinterStatus;
		}
#pragma warning restore 0169

		IntPtr id_getPrinterStatus;
		public unsafe int PrinterStatus {
			get {
				if (id_getPrinterStatus == IntPtr.Zero)
					id_getPrinterStatus = JNIEnv.GetMethodID (class_ref, "getPrinterStatus", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getPrinterStatus);
			}
		}

		static Delegate? cb_getFailCount_I;
#pragma warning disable 0169
		static Delegate GetGetFailCount_IHandler ()
		{
			if (cb_getFailCount_I == null)
				cb_getFailCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_J) n_GetFailCount_I);
			return cb_getFailCount_I;
		}

		/// <summary>
		/// p0 arrives as a Java int and the long result maps to Java long.
		/// </summary>
		static long n_GetFailCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetFailCount (p0);
		}
#pragma warning restore 0169

		IntPtr id_getFailCount_I;
		/// <summary>
		/// Signature "(I)J" takes one int and returns a Java long; the single argument goes through
		/// a one-element JValue array.
		/// </summary>
		public unsafe long GetFailCount (int p0)
		{
			if (id_getFailCount_I == IntPtr.Zero)
				id_getFailCount_I = JNIEnv.GetMethodID (class_ref, "getFailCount", "(I)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getFailCount_I, __args);
		}

		static Delegate? cb_getModuleSupported_I;
#pragma warning disable 0169
		static Delegate GetGetModuleSupported_IHandler ()
		{
			if (cb_getModuleSupported_I == null)
				cb_getModuleSupported_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetModuleSupported_I);
			return cb_getModuleSupported_I;
		}

		static IntPtr n_GetModuleSupported_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result to a local JNI reference for Java.
			return JNIEnv.ToLocalJniHandle( __this.GetModuleSupported (p0));
		}
#pragma warning restore 0169

		IntPtr id_getModuleSupported_I;
		public unsafe global::Com.Jalrera.Dal.DeviceInfoESupported? GetModuleSupported (int p0)
		{
			if (id_getModuleSupported_I == IntPtr.Zero)
				id_getModuleSupported_I = JNIEnv.GetMethodID (class_ref, "getModuleSupported", "(I)Lcom/jalrera/dal/IDeviceInfo$ESupported;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result is declared nullable; TransferLocalRef gives the wrapper ownership of the
			// returned reference.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.DeviceInfoESupported> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getModuleSupported_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getTrafficOfEachApp_IJJ;
#pragma warning disable 0169
		static Delegate GetGetTrafficOfEachApp_IJJHandler ()
		{
			if (cb_getTrafficOfEachApp_IJJ == null)
				cb_getTrafficOfEachApp_IJJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIJJ_L) n_GetTrafficOfEachApp_IJJ);
			return cb_getTrafficOfEachApp_IJJ;
		}

		static IntPtr n_GetTrafficOfEachApp_IJJ (IntPtr jnienv, IntPtr native__this, int p0, long p1, long p2)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the managed dictionary of string keys and Long values as a Java map reference.
			return JavaDictionary<string, global::Java.Lang.Long>.ToLocalJniHandle (__this.GetTrafficOfEachApp (p0, p1, p2));
		}
#pragma warning restore 0169

		IntPtr id_getTrafficOfEachApp_IJJ;
		/// <summary>
		/// Signature "(IJJ)" takes an int followed by two longs, so the JValue slots must be filled
		/// in that same order: p0, then p1, then p2.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Long?> GetTrafficOfEachApp (int p0, long p1, long p2)
		{
			if (id_getTrafficOfEachApp_IJJ == IntPtr.Zero)
				id_getTrafficOfEachApp_IJJ = JNIEnv.GetMethodID (class_ref, "getTrafficOfEachApp", "(IJJ)Ljava/util/Map;");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The Java map is wrapped with TransferLocalRef, so the dictionary wrapper owns the
			// local reference returned by the call.
			return JavaDictionary<string, global::Java.Lang.Long>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTrafficOfEachApp_IJJ, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_getTrafficTotal_IJJ;
#pragma warning disable 0169
		static Delegate GetGetTrafficTotal_IJJHandler ()
		{
			if (cb_getTrafficTotal_IJJ == null)
				cb_getTrafficTotal_IJJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIJJ_J) n_GetTrafficTotal_IJJ);
			return cb_getTrafficTotal_IJJ;
		}

		static long n_GetTrafficTotal_IJJ (IntPtr jnienv, IntPtr native__this, int p0, long p1, long p2)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTrafficTotal (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_getTrafficTotal_IJJ;
		/// <summary>
		/// Same argument layout as GetTrafficOfEachApp, "(IJJ)", but returns a single Java long
		/// instead of a map.
		/// </summary>
		public unsafe long GetTrafficTotal (int p0, long p1, long p2)
		{
			if (id_getTrafficTotal_IJJ == IntPtr.Zero)
				id_getTrafficTotal_IJJ = JNIEnv.GetMethodID (class_ref, "getTrafficTotal", "(IJJ)J");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getTrafficTotal_IJJ, __args);
		}

		static Delegate? cb_getUsageCount_I;
#pragma warning disable 0169
		static Delegate GetGetUsageCount_IHandler ()
		{
			if (cb_getUsageCount_I == null)
				cb_getUsageCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_J) n_GetUsageCount_I);
			return cb_getUsageCount_I;
		}

		static long n_GetUsageCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetUsageCount (p0);
		}
#pragma warning restore 0169

		IntPtr id_getUsageCount_I;
		/// <summary>
		/// Signature "(I)J": one int argument in slot 0, long result.
		/// </summary>
		public unsafe long GetUsageCount (int p0)
		{
			if (id_getUsageCount_I == IntPtr.Zero)
				id_getUsageCount_I = JNIEnv.GetMethodID (class_ref, "getUsageCount", "(I)J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getUsageCount_I, __args);
		}

		static Delegate? cb_isModuleEnable_I;
#pragma warning disable 0169
		static Delegate GetIsModuleEnable_IHandler ()
		{
			if (cb_isModuleEnable_I == null)
				cb_isModuleEnable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsModuleEnable_I);
			return cb_isModuleEnable_I;
		}

		/// <summary>
		/// Java boolean (signature letter Z) maps to C# bool on return.
		/// </summary>
		static bool n_IsModuleEnable_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsModuleEnable (p0);
		}
#pragma warning restore 0169

		IntPtr id_isModuleEnable_I;
		/// <summary>
		/// CallBooleanMethod converts the Java boolean result into a C# bool.
		/// </summary>
		public unsafe bool IsModuleEnable (int p0)
		{
			if (id_isModuleEnable_I == IntPtr.Zero)
				id_isModuleEnable_I = JNIEnv.GetMethodID (class_ref, "isModuleEnable", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isModuleEnable_I, __args);
		}

		static Delegate? cb_resetBMSData;
#pragma warning disable 0169
		static Delegate GetResetBMSDataHandler ()
		{
			if (cb_resetBMSData == null)
				cb_resetBMSData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetBMSData);
			return cb_resetBMSData;
		}

		/// <summary>
		/// Forwards a call with no arguments and no result to the peer's ResetBMSData.
		/// </summary>
		static void n_ResetBMSData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetBMSData ();
		}
#pragma warning restore 0169

		IntPtr id_resetBMSData;
		public unsafe void ResetBMSData ()
		{
			if (id_resetBMSData == IntPtr.Zero)
				id_resetBMSData = JNIEnv.GetMethodID (class_ref, "resetBMSData", "()V");
			// No arguments, so no JValue array is allocated; signature "()V".
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_resetBMSData);
		}

		static Delegate? cb_setTemporaryBMSMode_I;
#pragma warning disable 0169
		static Delegate GetSetTemporaryBMSMode_IHandler ()
		{
			if (cb_setTemporaryBMSMode_I == null)
				cb_setTemporaryBMSMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTemporaryBMSMode_I);
			return cb_setTemporaryBMSMode_I;
		}

		static void n_SetTemporaryBMSMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IDeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTemporaryBMSMode (p0);
		}
#pragma warning restore 0169

		IntPtr id_setTemporaryBMSMode_I;
		/// <summary>
		/// Signature "(I)V": one int argument in slot 0, no result.
		/// </summary>
		public unsafe void SetTemporaryBMSMode (int p0)
		{
			if (id_setTemporaryBMSMode_I == IntPtr.Zero)
				id_setTemporaryBMSMode_I = JNIEnv.GetMethodID (class_ref, "setTemporaryBMSMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setTemporaryBMSMode_I, __args);
		}

		/// <summary>
		/// Handle of the Java interface class held by _members. Validate uses it for the
		/// IsInstanceOf check; it is not the same as class_ref, which is the concrete class of one
		/// instance.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the shared peer-member table so base-class code resolves members against the
			// Java IDeviceInfo type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the instance's runtime class reference. After Dispose this property reads
			// zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed peer type registered in _members, which is IDeviceInfoInvoker.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Pairs the JNI name of the Java interface with this invoker type. As a static readonly
		/// field it is initialized before any static member uses it, which Validate relies on
		/// through java_class_ref.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/IDeviceInfo", typeof (IDeviceInfoInvoker));
	}
}

/*
 * Forwards each member of the managed IPhoneManager interface to a Java object through JNI, and
 * also holds static entry points for the opposite direction, where a Java call reaches a managed
 * implementation. Construction checks that the handle is an instance of the Java interface, then
 * keeps a global reference to the object's runtime class. Each outgoing call resolves its method
 * ID against that class on first use, caches it in a per-instance field, packs any arguments into
 * a stack-allocated JValue array and invokes the method. Incoming n_ methods map the raw Java this
 * and arguments to managed objects without taking ownership and call the same interface member;
 * each of their delegates is built once and kept in a static field. Dispose releases and zeros the
 * class reference that uncached method lookups depend on.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Java-side callable wrapper for a Java object that implements com.jalrera.dal.IPhoneManager.
	/// DoNotGenerateAcw means no Java class is produced for this type. Calls go out through JNI by
	/// method name and signature, so each signature string must match the Java method exactly.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/jalrera/dal/IPhoneManager", DoNotGenerateAcw=true)]
	internal class IPhoneManagerInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPhoneManager {
		/// <summary>
		/// Class of the interface itself, taken from the static peer members; Validate tests
		/// instances against it. It differs from the per-instance class_ref, which is the wrapped
		/// object's concrete runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Exposes the shared static peer-member table, so base-class lookups use the
		/// com/jalrera/dal/IPhoneManager mapping rather than the one for plain Java.Lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns this instance's concrete Java class rather than the interface class, so its
		/// value is non-zero only between construction and Dispose.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered in _members, which is IPhoneManagerInvoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose. Every GetMethodID call below resolves against it, so a method is
		/// found on the implementing class even though its name is declared on the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a JNI handle to a managed IPhoneManager by delegating to
		/// Java.Lang.Object.GetObject; transfer says whether the caller's reference is handed over
		/// to the returned wrapper. The new modifier hides the base static method of the same name.
		/// </summary>
		public static new Com.Jalrera.Dal.IPhoneManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the constructor initializer, so it runs before the base constructor and
		/// a wrong handle is rejected before any wrapper state exists. The exception message names
		/// the object's actual Java class and the expected com.jalrera.dal.IPhoneManager.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IPhoneManager"));
			// Returns the handle unchanged so it can flow straight into the base constructor call.
			return handle;
		}

		/// <summary>
		/// Releases the class reference first, then lets the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below makes a repeated Dispose a no-op for
			// class_ref; deleting the same global reference twice is not valid JNI.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Per-instance method IDs are not cleared here, but with class_ref at zero any lookup
			// that has not been cached yet has no class to search.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) is evaluated before base(...) receives the handle, so the type check
		/// always precedes taking the reference.
		/// </summary>
		public IPhoneManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame; it is
			// promoted to a global one so later calls, from any thread, can use it, and the local
			// is freed at once so it does not occupy the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static cache for the delegate that lets Java call a managed IsAirplaneModeEnable; null
		/// until the handler method first runs, then shared by all instances.
		/// </summary>
		static Delegate cb_isAirplaneModeEnable;
		/// <summary>
		/// Per-instance method-ID cache; IntPtr.Zero means not looked up yet. Each instance repeats
		/// the lookup once because IDs are resolved against its own class_ref.
		/// </summary>
		IntPtr id_isAirplaneModeEnable;

		/// <summary>
		/// Creates the delegate on the first call and returns the same object afterwards; the
		/// delegate type cast here must agree with the Java descriptor "()Z".
		/// </summary>
		static Delegate GetIsAirplaneModeEnableHandler ()
		{
			if (cb_isAirplaneModeEnable == null)
				cb_isAirplaneModeEnable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAirplaneModeEnable);
			return cb_isAirplaneModeEnable;
		}

		/// <summary>
		/// Java-to-managed entry point: finds the managed object behind native__this with
		/// DoNotTransfer, since that reference belongs to the calling JNI frame, then reads the
		/// property and returns it as the Java boolean.
		/// </summary>
		static bool n_IsAirplaneModeEnable (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAirplaneModeEnable;
		}

		/// <summary>
		/// Looks up isAirplaneModeEnable with descriptor "()Z", no arguments and a boolean result,
		/// only on the first read; later reads go straight to CallBooleanMethod, which needs no
		/// argument array.
		/// </summary>
		public bool IsAirplaneModeEnable {
			get {
				if (id_isAirplaneModeEnable == IntPtr.Zero)
					id_isAirplaneModeEnable = JNIEnv.GetMethodID (class_ref, "isAirplaneModeEnable", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAirplaneModeEnable);
			}
		}

		static Delegate cb_isDualSim;
		IntPtr id_isDualSim;

		/// <summary>
		/// Same lazy-delegate pattern as the airplane-mode handler, wrapping n_IsDualSim.
		/// </summary>
		static Delegate GetIsDualSimHandler ()
		{
			if (cb_isDualSim == null)
				cb_isDualSim = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDualSim);
			return cb_isDualSim;
		}

		static bool n_IsDualSim (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDualSim;
		}

		/// <summary>
		/// Reads Java isDualSim through "()Z" with a cached method ID, like IsAirplaneModeEnable.
		/// </summary>
		public bool IsDualSim {
			get {
				if (id_isDualSim == IntPtr.Zero)
					id_isDualSim = JNIEnv.GetMethodID (class_ref, "isDualSim", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isDualSim);
			}
		}

		static Delegate cb_isVSimDataInUse;
		IntPtr id_isVSimDataInUse;

		/// <summary>
		/// The handler and its n_ method carry Obsolete, while the IsVSimDataInUse property below
		/// does not, so callers of the property get no warning.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetIsVSimDataInUseHandler ()
		{
			if (cb_isVSimDataInUse == null)
				cb_isVSimDataInUse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsVSimDataInUse);
			return cb_isVSimDataInUse;
		}

		[global::System.Obsolete]
		static bool n_IsVSimDataInUse (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsVSimDataInUse;
		}

		/// <summary>
		/// Reads Java isVSimDataInUse through "()Z"; the ID is cached on first read.
		/// </summary>
		public bool IsVSimDataInUse {
			get {
				if (id_isVSimDataInUse == IntPtr.Zero)
					id_isVSimDataInUse = JNIEnv.GetMethodID (class_ref, "isVSimDataInUse", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isVSimDataInUse);
			}
		}

		static Delegate cb_getPreferredNetworkType;
		IntPtr id_getPreferredNetworkType;

		static Delegate GetGetPreferredNetworkTypeHandler ()
		{
			if (cb_getPreferredNetworkType == null)
				cb_getPreferredNetworkType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPreferredNetworkType);
			return cb_getPreferredNetworkType;
		}

		/// <summary>
		/// Returns the managed implementation's int unchanged as the Java int result.
		/// </summary>
		static int n_GetPreferredNetworkType (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreferredNetworkType;
		}

		/// <summary>
		/// Reads Java getPreferredNetworkType through "()I"; the raw int comes back as is, with no
		/// mapping to named values.
		/// </summary>
		public int PreferredNetworkType {
			get {
				if (id_getPreferredNetworkType == IntPtr.Zero)
					id_getPreferredNetworkType = JNIEnv.GetMethodID (class_ref, "getPreferredNetworkType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPreferredNetworkType);
			}
		}

		/// <summary>
		/// The UiccMode getter and setter each keep their own static delegate cache here, while
		/// their two method-ID fields are declared beside the property further down.
		/// </summary>
		static Delegate cb_getUiccMode;
#pragma warning disable 0169
		static Delegate GetGetUiccModeHandler ()
		{
			if (cb_getUiccMode == null)
				cb_getUiccMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUiccMode);
			return cb_getUiccMode;
		}

		/// <summary>
		/// NewString creates a new Java string holding the managed property value and returns it to
		/// Java as a local reference.
		/// </summary>
		static IntPtr n_GetUiccMode (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UiccMode);
		}
#pragma warning restore 0169

		static Delegate cb_setUiccMode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUiccMode_Ljava_lang_String_Handler ()
		{
			if (cb_setUiccMode_Ljava_lang_String_ == null)
				cb_setUiccMode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUiccMode_Ljava_lang_String_);
			return cb_setUiccMode_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming string stays owned by the Java caller through DoNotTransfer; only its
		/// managed string value is assigned to the property.
		/// </summary>
		static void n_SetUiccMode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UiccMode = p0;
		}
#pragma warning restore 0169

		IntPtr id_getUiccMode;
		IntPtr id_setUiccMode_Ljava_lang_String_;
		/// <summary>
		/// One managed property maps to two Java methods, getUiccMode and setUiccMode, each with
		/// its own lazily filled method ID.
		/// </summary>
		public unsafe string? UiccMode {
			get {
				if (id_getUiccMode == IntPtr.Zero)
					id_getUiccMode = JNIEnv.GetMethodID (class_ref, "getUiccMode", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference; TransferLocalRef hands it to
				// GetString, which takes over releasing it, so no DeleteLocalRef follows here.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUiccMode), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUiccMode_Ljava_lang_String_ == IntPtr.Zero)
					id_setUiccMode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUiccMode", "(Ljava/lang/String;)V");
				// Creates the Java string, passes it as the single argument and deletes the local
				// reference only after CallVoidMethod returns, since the Java side reads it during
				// the call.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setUiccMode_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_enableAirplaneMode_Z;
		IntPtr id_enableAirplaneMode_Z;

		static Delegate GetEnableAirplaneMode_ZHandler ()
		{
			if (cb_enableAirplaneMode_Z == null)
				cb_enableAirplaneMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableAirplaneMode_Z);
			return cb_enableAirplaneMode_Z;
		}

		/// <summary>
		/// Receives the Java boolean as a bool and passes it to the managed EnableAirplaneMode
		/// unchanged.
		/// </summary>
		static void n_EnableAirplaneMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableAirplaneMode (p0);
		}

		/// <summary>
		/// The bool goes into a single JValue so Java receives a boolean matching "(Z)V"; nothing
		/// is returned.
		/// </summary>
		public unsafe void EnableAirplaneMode (bool p0)
		{
			if (id_enableAirplaneMode_Z == IntPtr.Zero)
				id_enableAirplaneMode_Z = JNIEnv.GetMethodID (class_ref, "enableAirplaneMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableAirplaneMode_Z, __args);
		}

		static Delegate cb_enableVoLteMode_Z;
		IntPtr id_enableVoLteMode_Z;

		static Delegate GetEnableVoLteMode_ZHandler ()
		{
			if (cb_enableVoLteMode_Z == null)
				cb_enableVoLteMode_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_EnableVoLteMode_Z);
			return cb_enableVoLteMode_Z;
		}

		/// <summary>
		/// Forwards the Java boolean argument to the managed EnableVoLteMode.
		/// </summary>
		static void n_EnableVoLteMode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableVoLteMode (p0);
		}

		/// <summary>
		/// Same shape as EnableAirplaneMode: one boolean slot for "(Z)V" and a cached method ID.
		/// </summary>
		public unsafe void EnableVoLteMode (bool p0)
		{
			if (id_enableVoLteMode_Z == IntPtr.Zero)
				id_enableVoLteMode_Z = JNIEnv.GetMethodID (class_ref, "enableVoLteMode", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_enableVoLteMode_Z, __args);
		}

		static Delegate cb_getCellNetworkScanResults_I;
		IntPtr id_getCellNetworkScanResults_I;

		static Delegate GetGetCellNetworkScanResults_IHandler ()
		{
			if (cb_getCellNetworkScanResults_I == null)
				cb_getCellNetworkScanResults_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetCellNetworkScanResults_I);
			return cb_getCellNetworkScanResults_I;
		}

		/// <summary>
		/// Turns the managed list returned by the implementation into a Java list local reference,
		/// which becomes the Java method's return value.
		/// </summary>
		static IntPtr n_GetCellNetworkScanResults_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.OperatorInfo>.ToLocalJniHandle (__this.GetCellNetworkScanResults (p0));
		}

		/// <summary>
		/// The int goes in as the single "(I)" argument; the Java List result is wrapped by
		/// JavaList.FromJniHandle with TransferLocalRef, so the returned wrapper owns that
		/// reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.OperatorInfo>? GetCellNetworkScanResults (int p0)
		{
			if (id_getCellNetworkScanResults_I == IntPtr.Zero)
				id_getCellNetworkScanResults_I = JNIEnv.GetMethodID (class_ref, "getCellNetworkScanResults", "(I)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Android.Runtime.JavaList<Com.Jalrera.Dal.Entity.OperatorInfo>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCellNetworkScanResults_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getDataRoamingEnabled_I;
		IntPtr id_getDataRoamingEnabled_I;

		static Delegate GetGetDataRoamingEnabled_IHandler ()
		{
			if (cb_getDataRoamingEnabled_I == null)
				cb_getDataRoamingEnabled_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_GetDataRoamingEnabled_I);
			return cb_getDataRoamingEnabled_I;
		}

		/// <summary>
		/// Passes the int straight through and returns the managed boolean result to Java.
		/// </summary>
		static bool n_GetDataRoamingEnabled_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetDataRoamingEnabled (p0);
		}

		/// <summary>
		/// Calls getDataRoamingEnabled with one int slot, "(I)Z", and returns Java's boolean.
		/// </summary>
		public unsafe bool GetDataRoamingEnabled (int p0)
		{
			if (id_getDataRoamingEnabled_I == IntPtr.Zero)
				id_getDataRoamingEnabled_I = JNIEnv.GetMethodID (class_ref, "getDataRoamingEnabled", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_getDataRoamingEnabled_I, __args);
		}

		static Delegate cb_getSIMInfo;
		IntPtr id_getSIMInfo;

		static Delegate GetGetSIMInfoHandler ()
		{
			if (cb_getSIMInfo == null)
				cb_getSIMInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSIMInfo);
			return cb_getSIMInfo;
		}

		/// <summary>
		/// NewArray builds a Java String array from the managed result and returns it as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetSIMInfo (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSIMInfo ());
		}

		/// <summary>
		/// No arguments, so the plain CallObjectMethod overload is used; the result is read with
		/// TransferLocalRef, and typeof(string) selects string elements, which the cast to string[]
		/// depends on.
		/// </summary>
		public string [] GetSIMInfo ()
		{
			if (id_getSIMInfo == IntPtr.Zero)
				id_getSIMInfo = JNIEnv.GetMethodID (class_ref, "getSIMInfo", "()[Ljava/lang/String;");
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSIMInfo), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getSIMInfoWithSlotId_I;
		IntPtr id_getSIMInfoWithSlotId_I;

		static Delegate GetGetSIMInfoWithSlotId_IHandler ()
		{
			if (cb_getSIMInfoWithSlotId_I == null)
				cb_getSIMInfoWithSlotId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetSIMInfoWithSlotId_I);
			return cb_getSIMInfoWithSlotId_I;
		}

		/// <summary>
		/// Same as n_GetSIMInfo, but forwards the int argument to GetSIMInfoWithSlotId first.
		/// </summary>
		static IntPtr n_GetSIMInfoWithSlotId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSIMInfoWithSlotId (p0));
		}

		/// <summary>
		/// One int slot for "(I)[Ljava/lang/String;"; the result array is converted the same way as
		/// in GetSIMInfo.
		/// </summary>
		public unsafe string [] GetSIMInfoWithSlotId (int p0)
		{
			if (id_getSIMInfoWithSlotId_I == IntPtr.Zero)
				id_getSIMInfoWithSlotId_I = JNIEnv.GetMethodID (class_ref, "getSIMInfoWithSlotId", "(I)[Ljava/lang/String;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSIMInfoWithSlotId_I, __args), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getSubId_I;
		IntPtr id_getSubId_I;

		static Delegate GetGetSubId_IHandler ()
		{
			if (cb_getSubId_I == null)
				cb_getSubId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetSubId_I);
			return cb_getSubId_I;
		}

		/// <summary>
		/// NewArray builds a Java int array from the managed int[] result.
		/// </summary>
		static IntPtr n_GetSubId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSubId (p0));
		}

		/// <summary>
		/// typeof(int) makes GetArray produce an int[] from the "[I" result; the element type
		/// passed must agree with the descriptor or the cast to int[] fails.
		/// </summary>
		public unsafe int [] GetSubId (int p0)
		{
			if (id_getSubId_I == IntPtr.Zero)
				id_getSubId_I = JNIEnv.GetMethodID (class_ref, "getSubId", "(I)[I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSubId_I, __args), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static Delegate cb_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
#pragma warning disable 0169
		static Delegate GetGetVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_Handler ()
		{
			if (cb_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ == null)
				cb_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_);
			return cb_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
		}

		/// <summary>
		/// The listener arrives as a Java handle and is resolved to its managed
		/// IPhoneManagerVSimAndESimListener wrapper without taking ownership before being passed
		/// on.
		/// </summary>
		static void n_GetVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetVSimAndESimServiceState (p0);
		}
#pragma warning restore 0169

		IntPtr id_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
		/// <summary>
		/// The $ in "IPhoneManager$IVSimAndESimListener" is the JVM spelling of a nested interface,
		/// so the descriptor must keep that form for the lookup to succeed. The listener travels as
		/// its Java handle in the only slot.
		/// </summary>
		public unsafe void GetVSimAndESimServiceState (global::Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener? p0)
		{
			if (id_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ == IntPtr.Zero)
				id_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ = JNIEnv.GetMethodID (class_ref, "getVSimAndESimServiceState", "(Lcom/jalrera/dal/IPhoneManager$IVSimAndESimListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_getVSimAndESimServiceState_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_, __args);
		}

		static Delegate cb_isSimCardLock_I;
		IntPtr id_isSimCardLock_I;

		static Delegate GetIsSimCardLock_IHandler ()
		{
			if (cb_isSimCardLock_I == null)
				cb_isSimCardLock_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsSimCardLock_I);
			return cb_isSimCardLock_I;
		}

		/// <summary>
		/// Passes the int through and returns the managed boolean result to Java.
		/// </summary>
		static bool n_IsSimCardLock_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSimCardLock (p0);
		}

		/// <summary>
		/// Calls isSimCardLock with one int slot, "(I)Z".
		/// </summary>
		public unsafe bool IsSimCardLock (int p0)
		{
			if (id_isSimCardLock_I == IntPtr.Zero)
				id_isSimCardLock_I = JNIEnv.GetMethodID (class_ref, "isSimCardLock", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_isSimCardLock_I, __args);
		}

		static Delegate cb_listenPhoneState_Landroid_telephony_PhoneStateListener_II;
#pragma warning disable 0169
		static Delegate GetListenPhoneState_Landroid_telephony_PhoneStateListener_IIHandler ()
		{
			if (cb_listenPhoneState_Landroid_telephony_PhoneStateListener_II == null)
				cb_listenPhoneState_Landroid_telephony_PhoneStateListener_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_ListenPhoneState_Landroid_telephony_PhoneStateListener_II);
			return cb_listenPhoneState_Landroid_telephony_PhoneStateListener_II;
		}

		/// <summary>
		/// Resolves the first argument to an Android.Telephony.PhoneStateListener without taking
		/// ownership; the two ints pass through unchanged.
		/// </summary>
		static void n_ListenPhoneState_Landroid_telephony_PhoneStateListener_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Telephony.PhoneStateListener? p0 = global::Java.Lang.Object.GetObject<global::Android.Telephony.PhoneStateListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ListenPhoneState (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_listenPhoneState_Landroid_telephony_PhoneStateListener_II;
		/// <summary>
		/// Three slots filled in the order of "(Landroid/telephony/PhoneStateListener;II)V":
		/// listener, then p1, then p2. Both ints are I, so swapping p1 and p2 would still match the
		/// descriptor and go unnoticed at the JNI level.
		/// </summary>
		public unsafe void ListenPhoneState (global::Android.Telephony.PhoneStateListener? p0, int p1, int p2)
		{
			if (id_listenPhoneState_Landroid_telephony_PhoneStateListener_II == IntPtr.Zero)
				id_listenPhoneState_Landroid_telephony_PhoneStateListener_II = JNIEnv.GetMethodID (class_ref, "listenPhoneState", "(Landroid/telephony/PhoneStateListener;II)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_listenPhoneState_Landroid_telephony_PhoneStateListener_II, __args);
		}

		static Delegate cb_setDataRoamingEnabled_IZ;
		IntPtr id_setDataRoamingEnabled_IZ;

		static Delegate GetSetDataRoamingEnabled_IZHandler ()
		{
			if (cb_setDataRoamingEnabled_IZ == null)
				cb_setDataRoamingEnabled_IZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIZ_V) n_SetDataRoamingEnabled_IZ);
			return cb_setDataRoamingEnabled_IZ;
		}

		/// <summary>
		/// Forwards the int and the boolean, in that order, to the managed SetDataRoamingEnabled.
		/// </summary>
		static void n_SetDataRoamingEnabled_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDataRoamingEnabled (p0, p1);
		}

		/// <summary>
		/// Slot 0 holds the int and slot 1 the bool, matching "(IZ)V"; the slot count of 2 must
		/// equal the number of descriptor parameters.
		/// </summary>
		public unsafe void SetDataRoamingEnabled (int p0, bool p1)
		{
			if (id_setDataRoamingEnabled_IZ == IntPtr.Zero)
				id_setDataRoamingEnabled_IZ = JNIEnv.GetMethodID (class_ref, "setDataRoamingEnabled", "(IZ)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setDataRoamingEnabled_IZ, __args);
		}

		static Delegate cb_setDefaultDataSubId_I;
		IntPtr id_setDefaultDataSubId_I;

		static Delegate GetSetDefaultDataSubId_IHandler ()
		{
			if (cb_setDefaultDataSubId_I == null)
				cb_setDefaultDataSubId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefaultDataSubId_I);
			return cb_setDefaultDataSubId_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed SetDefaultDataSubId.
		/// </summary>
		static void n_SetDefaultDataSubId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDefaultDataSubId (p0);
		}

		/// <summary>
		/// One int slot for "(I)V"; nothing is returned.
		/// </summary>
		public unsafe void SetDefaultDataSubId (int p0)
		{
			if (id_setDefaultDataSubId_I == IntPtr.Zero)
				id_setDefaultDataSubId_I = JNIEnv.GetMethodID (class_ref, "setDefaultDataSubId", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setDefaultDataSubId_I, __args);
		}

		static Delegate cb_setNetworkSelectionModeAutomatic_I;
		IntPtr id_setNetworkSelectionModeAutomatic_I;

		static Delegate GetSetNetworkSelectionModeAutomatic_IHandler ()
		{
			if (cb_setNetworkSelectionModeAutomatic_I == null)
				cb_setNetworkSelectionModeAutomatic_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNetworkSelectionModeAutomatic_I);
			return cb_setNetworkSelectionModeAutomatic_I;
		}

		/// <summary>
		/// Forwards the Java int to the managed SetNetworkSelectionModeAutomatic.
		/// </summary>
		static void n_SetNetworkSelectionModeAutomatic_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetNetworkSelectionModeAutomatic (p0);
		}

		/// <summary>
		/// One int slot for "(I)V", with the method ID cached after the first call.
		/// </summary>
		public unsafe void SetNetworkSelectionModeAutomatic (int p0)
		{
			if (id_setNetworkSelectionModeAutomatic_I == IntPtr.Zero)
				id_setNetworkSelectionModeAutomatic_I = JNIEnv.GetMethodID (class_ref, "setNetworkSelectionModeAutomatic", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setNetworkSelectionModeAutomatic_I, __args);
		}

		static Delegate cb_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_;
#pragma warning disable 0169
		static Delegate GetSetNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_Handler ()
		{
			if (cb_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_ == null)
				cb_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_SetNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_);
			return cb_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_;
		}

		/// <summary>
		/// Resolves the OperatorInfo handle without taking ownership, calls the managed method and
		/// returns its boolean to Java.
		/// </summary>
		static bool n_SetNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.OperatorInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OperatorInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetNetworkSelectionModeManual (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_;
		public unsafe bool SetNetworkSelectionModeManual (int p0, global::Com.Jalrera.Dal.Entity.OperatorInfo? p1)
		{
			if (id_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_ == IntPtr.Zero)
				id_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_ = JNIEnv.GetMethodID (class_ref, "setNetworkSelectionModeManual", "(ILcom/jalrera/dal/entity/OperatorInfo;)Z");
			// Slot order must match "(ILcom/jalrera/dal/entity/OperatorInfo;)Z": the int first, then
			// the object. A null OperatorInfo is passed as a Java null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return JNIEnv.CallBooleanMethod (Handle, id_setNetworkSelectionModeManual_ILcom_jalrera_dal_entity_OperatorInfo_, __args);
		}

		static Delegate cb_setPreferredNetworkType_I;
		IntPtr id_setPreferredNetworkType_I;

		static Delegate GetSetPreferredNetworkType_IHandler ()
		{
			if (cb_setPreferredNetworkType_I == null)
				cb_setPreferredNetworkType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_SetPreferredNetworkType_I);
			return cb_setPreferredNetworkType_I;
		}

		/// <summary>
		/// Forwards the int and returns the managed boolean as the Java result.
		/// </summary>
		static bool n_SetPreferredNetworkType_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetPreferredNetworkType (p0);
		}

		/// <summary>
		/// One int slot for "(I)Z"; the returned boolean is Java's result, with no further
		/// interpretation.
		/// </summary>
		public unsafe bool SetPreferredNetworkType (int p0)
		{
			if (id_setPreferredNetworkType_I == IntPtr.Zero)
				id_setPreferredNetworkType_I = JNIEnv.GetMethodID (class_ref, "setPreferredNetworkType", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (Handle, id_setPreferredNetworkType_I, __args);
		}

		static Delegate cb_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
#pragma warning disable 0169
		static Delegate GetTurnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_Handler ()
		{
			if (cb_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ == null)
				cb_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TurnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_);
			return cb_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
		}

		/// <summary>
		/// Resolves the listener handle to its managed wrapper and forwards it to
		/// TurnOffVSimAndESimService.
		/// </summary>
		static void n_TurnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.TurnOffVSimAndESimService (p0);
		}
#pragma warning restore 0169

		IntPtr id_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
		/// <summary>
		/// Same descriptor form as GetVSimAndESimServiceState, with the listener's Java handle in
		/// the only slot.
		/// </summary>
		public unsafe void TurnOffVSimAndESimService (global::Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener? p0)
		{
			if (id_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ == IntPtr.Zero)
				id_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ = JNIEnv.GetMethodID (class_ref, "turnOffVSimAndESimService", "(Lcom/jalrera/dal/IPhoneManager$IVSimAndESimListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_turnOffVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_, __args);
		}

		static Delegate cb_turnOffVSimData;
		IntPtr id_turnOffVSimData;

		/// <summary>
		/// Obsolete applies to the handler and its n_ method only; the public TurnOffVSimData below
		/// carries no such mark.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetTurnOffVSimDataHandler ()
		{
			if (cb_turnOffVSimData == null)
				cb_turnOffVSimData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_TurnOffVSimData);
			return cb_turnOffVSimData;
		}

		[global::System.Obsolete]
		static void n_TurnOffVSimData (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TurnOffVSimData ();
		}

		/// <summary>
		/// No arguments, so no JValue array is built and the method needs no unsafe context; the
		/// cached ID is used with the plain CallVoidMethod overload.
		/// </summary>
		public void TurnOffVSimData ()
		{
			if (id_turnOffVSimData == IntPtr.Zero)
				id_turnOffVSimData = JNIEnv.GetMethodID (class_ref, "turnOffVSimData", "()V");
			JNIEnv.CallVoidMethod (Handle, id_turnOffVSimData);
		}

		static Delegate cb_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
#pragma warning disable 0169
		static Delegate GetTurnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_Handler ()
		{
			if (cb_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ == null)
				cb_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TurnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_);
			return cb_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
		}

		/// <summary>
		/// Resolves the listener handle to its managed wrapper and forwards it to
		/// TurnOnVSimAndESimService.
		/// </summary>
		static void n_TurnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener? p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.TurnOnVSimAndESimService (p0);
		}
#pragma warning restore 0169

		IntPtr id_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_;
		/// <summary>
		/// Looks up turnOnVSimAndESimService with the nested-interface descriptor once, then passes
		/// the listener's handle in the single slot.
		/// </summary>
		public unsafe void TurnOnVSimAndESimService (global::Com.Jalrera.Dal.IPhoneManagerVSimAndESimListener? p0)
		{
			if (id_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ == IntPtr.Zero)
				id_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_ = JNIEnv.GetMethodID (class_ref, "turnOnVSimAndESimService", "(Lcom/jalrera/dal/IPhoneManager$IVSimAndESimListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_turnOnVSimAndESimService_Lcom_jalrera_dal_IPhoneManager_IVSimAndESimListener_, __args);
		}

		static Delegate cb_turnOnVSimData;
		IntPtr id_turnOnVSimData;

		/// <summary>
		/// Marked Obsolete like the other VSim data handlers, while the public TurnOnVSimData stays
		/// unmarked.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetTurnOnVSimDataHandler ()
		{
			if (cb_turnOnVSimData == null)
				cb_turnOnVSimData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_TurnOnVSimData);
			return cb_turnOnVSimData;
		}

		[global::System.Obsolete]
		static void n_TurnOnVSimData (IntPtr jnienv, IntPtr native__this)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TurnOnVSimData ();
		}

		/// <summary>
		/// Calls turnOnVSimData through "()V" without an argument array.
		/// </summary>
		public void TurnOnVSimData ()
		{
			if (id_turnOnVSimData == IntPtr.Zero)
				id_turnOnVSimData = JNIEnv.GetMethodID (class_ref, "turnOnVSimData", "()V");
			JNIEnv.CallVoidMethod (Handle, id_turnOnVSimData);
		}

		static Delegate cb_updateShareProfile_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUpdateShareProfile_Ljava_lang_String_Handler ()
		{
			if (cb_updateShareProfile_Ljava_lang_String_ == null)
				cb_updateShareProfile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateShareProfile_Ljava_lang_String_);
			return cb_updateShareProfile_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string stays owned by the caller; only its managed value reaches
		/// UpdateShareProfile.
		/// </summary>
		static void n_UpdateShareProfile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Jalrera.Dal.IPhoneManager __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPhoneManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateShareProfile (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateShareProfile_Ljava_lang_String_;
		/// <summary>
		/// Follows the UiccMode setter: a new Java string is created, passed in the single slot and
		/// its local reference deleted only after the call has returned.
		/// </summary>
		public unsafe void UpdateShareProfile (string? p0)
		{
			if (id_updateShareProfile_Ljava_lang_String_ == IntPtr.Zero)
				id_updateShareProfile_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "updateShareProfile", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_updateShareProfile_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Built in the static initializer from the Java type name "com/jalrera/dal/IPhoneManager". The
		/// same string appears in Validate's error message and in the Register attribute. If they
		/// differ, method lookups resolve against another class.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IPhoneManager", typeof (IPhoneManagerInvoker));
	}
}

/*
 * Lets managed code call a Java object that implements the registered Java interface through the
 * IDalCommManager members, and lets Java call back into managed implementations of that interface.
 * The constructor validates the handle against the interface class, then holds a global reference
 * to the object's runtime class. Every Java method ID is looked up against that reference on first
 * use and cached per instance. Outbound members pack their arguments into a stack-allocated JValue
 * array, create temporary Java strings or arrays where needed, invoke through JNIEnv, and delete
 * those temporaries before returning. Inbound n_ callbacks are reached through delegates cached in
 * static fields by the Get...Handler methods; they resolve the managed target without taking
 * Java's references and turn results back into local JNI handles.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;

using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Maps this managed type to the Java interface name. DoNotGenerateAcw keeps the build from
	/// producing a Java-side callable wrapper for it, so this class only wraps Java objects that
	/// already exist.
	/// </summary>
	[Register ("com/jalrera/dal/IDalCommManager", DoNotGenerateAcw=true)]
	internal class IDalCommManagerInvoker : Java.Lang.Object, IDalCommManager {
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which is not the interface
		/// class. Every id_ field below is resolved against it, so those IDs belong to one concrete
		/// class and are kept as instance fields, not static ones. The constructor sets it; Dispose
		/// releases it and zeroes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface class itself, read from _members. Validate tests incoming
		/// objects against this class, while method lookups use the per-object class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the shared static _members to the Java.Lang.Object base, so every instance reports
		/// the same Java type binding. The two attributes hide the member from debugger views and
		/// editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass returns the per-instance class_ref, so after Dispose it reads
		/// IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// ThresholdType reports the managed peer type recorded in _members, which is
		/// IDalCommManagerInvoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing managed wrapper for a raw JNI handle, or creates one, typed as the
		/// interface. transfer says whether the caller's reference is handed over
		/// (TransferLocalRef, TransferGlobalRef) or kept by the caller (DoNotTransfer).
		/// </summary>
		public static IDalCommManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDalCommManager> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, so the check happens before
		/// Java.Lang.Object takes ownership of the handle. An object that does not implement the
		/// interface raises InvalidCastException naming its real class, for example
		/// 'java.lang.String', next to the interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				              JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IDalCommManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero test together with the reset on the next line makes Dispose repeatable. A
			// second call finds IntPtr.Zero and skips DeleteGlobalRef, so the same global
			// reference is never freed twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// base.Dispose runs last, after the class reference is released, and it is the base
			// that releases the object handle itself.
			base.Dispose(disposing);
		}

		/// <summary>
		/// The handle is checked by Validate first, so the class lookup below always runs on an
		/// object that implements com.jalrera.dal.IDalCommManager.
		/// </summary>
		public IDalCommManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only until the current native
			// frame ends. Promoting it to a global reference lets class_ref outlast the
			// constructor. The local copy is then deleted at once so it does not take up a slot in
			// the local-reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate that Java invokes for getApnList on a managed implementation. It is static and
		/// built once, the first time GetGetApnListHandler runs.
		/// </summary>
		static Delegate cb_getApnList;
#pragma warning disable 0169
		/// <summary>
		/// The first call wraps n_GetApnList with JNINativeWrapper.CreateDelegate and stores the
		/// result; later calls return the stored delegate. Every Get...Handler method below follows
		/// this same pattern, each with its own cb_ field.
		/// </summary>
		static Delegate GetGetApnListHandler ()
		{
			if (cb_getApnList == null)
				cb_getApnList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetApnList);
			return cb_getApnList;
		}

		/// <summary>
		/// Java-to-managed path for getApnList. It resolves the managed object from native__this
		/// with DoNotTransfer, because Java still owns that reference, and reads ApnList. It then
		/// turns the managed list into a new local Java list handle, which becomes the Java
		/// method's return value.
		/// </summary>
		static IntPtr n_GetApnList (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList<global::Com.Jalrera.Dal.Entity.ApnInfo>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ApnList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getApnList; IntPtr.Zero means it has not been looked up yet. The
		/// lookup uses the name plus the JNI signature "()Ljava/util/List;", meaning no arguments
		/// and a java.util.List result.
		/// </summary>
		IntPtr id_getApnList;
		public global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.ApnInfo> ApnList {
			get {
				// The first access resolves the ID against class_ref; every access then calls the
				// Java method. The returned local reference goes to JavaList with
				// TransferLocalRef, so the wrapper owns it and this code does not delete it.
				if (id_getApnList == IntPtr.Zero)
					id_getApnList = JNIEnv.GetMethodID (class_ref, "getApnList", "()Ljava/util/List;");
				return JavaList<global::Com.Jalrera.Dal.Entity.ApnInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getApnList), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCurrentApn;
#pragma warning disable 0169
		static Delegate GetGetCurrentApnHandler ()
		{
			if (cb_getCurrentApn == null)
				cb_getCurrentApn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentApn);
			return cb_getCurrentApn;
		}

		/// <summary>
		/// Converts the managed CurrentApn into a fresh local reference, which Java receives as the
		/// method's result.
		/// </summary>
		static IntPtr n_GetCurrentApn (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CurrentApn);
		}
#pragma warning restore 0169

		IntPtr id_getCurrentApn;
		public global::Com.Jalrera.Dal.Entity.ApnInfo CurrentApn {
			get {
				// GetObject with TransferLocalRef reuses the managed peer already bound to the
				// returned Java object or creates one, and takes ownership of the local reference.
				if (id_getCurrentApn == IntPtr.Zero)
					id_getCurrentApn = JNIEnv.GetMethodID (class_ref, "getCurrentApn", "()Lcom/jalrera/dal/entity/ApnInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApnInfo> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentApn), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getEthernetIfaceState;
#pragma warning disable 0169
		static Delegate GetGetEthernetIfaceStateHandler ()
		{
			if (cb_getEthernetIfaceState == null)
				cb_getEthernetIfaceState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetEthernetIfaceState);
			return cb_getEthernetIfaceState;
		}

		/// <summary>
		/// A boolean result travels as a plain value, so neither direction needs handle conversion
		/// or cleanup.
		/// </summary>
		static bool n_GetEthernetIfaceState (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EthernetIfaceState;
		}
#pragma warning restore 0169

		IntPtr id_getEthernetIfaceState;
		public bool EthernetIfaceState {
			get {
				// "()Z" names a Java method with no arguments that returns boolean;
				// CallBooleanMethod hands it back as a C# bool.
				if (id_getEthernetIfaceState == IntPtr.Zero)
					id_getEthernetIfaceState = JNIEnv.GetMethodID (class_ref, "getEthernetIfaceState", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getEthernetIfaceState);
			}
		}

		static Delegate cb_isMobileEnabled;
#pragma warning disable 0169
		static Delegate GetIsMobileEnabledHandler ()
		{
			if (cb_isMobileEnabled == null)
				cb_isMobileEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMobileEnabled);
			return cb_isMobileEnabled;
		}

		/// <summary>
		/// Same shape as n_GetEthernetIfaceState: resolve the managed target without taking
		/// ownership, then return its IsMobileEnabled value directly.
		/// </summary>
		static bool n_IsMobileEnabled (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsMobileEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isMobileEnabled;
		public bool IsMobileEnabled {
			get {
				// The lookup string is the Java name isMobileEnabled, not the managed property
				// name. Name and signature must match the Java method exactly or the lookup fails.
				if (id_isMobileEnabled == IntPtr.Zero)
					id_isMobileEnabled = JNIEnv.GetMethodID (class_ref, "isMobileEnabled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isMobileEnabled);
			}
		}

		static Delegate cb_getLanConfig;
#pragma warning disable 0169
		static Delegate GetGetLanConfigHandler ()
		{
			if (cb_getLanConfig == null)
				cb_getLanConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanConfig);
			return cb_getLanConfig;
		}

		static IntPtr n_GetLanConfig (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed LanParam result into a local reference for Java; a managed null
			// becomes a null handle.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LanConfig);
		}
#pragma warning restore 0169

		IntPtr id_getLanConfig;
		public global::Com.Jalrera.Dal.Entity.LanParam LanConfig {
			get {
				// The signature "()Lcom/jalrera/dal/entity/LanParam;" ties this lookup to the
				// exact Java return class. The result is wrapped as a LanParam peer that takes
				// over the local reference.
				if (id_getLanConfig == IntPtr.Zero)
					id_getLanConfig = JNIEnv.GetMethodID (class_ref, "getLanConfig", "()Lcom/jalrera/dal/entity/LanParam;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (JNIEnv.CallObjectMethod  (Handle, id_getLanConfig), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getModemStatus;
#pragma warning disable 0169
		static Delegate GetGetModemStatusHandler ()
		{
			if (cb_getModemStatus == null)
				cb_getModemStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetModemStatus);
			return cb_getModemStatus;
		}

		/// <summary>
		/// Returns sbyte because Java's byte is signed, so the value passes through with no
		/// conversion.
		/// </summary>
		static sbyte n_GetModemStatus (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ModemStatus;
		}
#pragma warning restore 0169

		IntPtr id_getModemStatus;
		public sbyte ModemStatus {
			get {
				// "()B" returns a Java byte with a range of -128 to 127. A Java value of
				// (byte)0xFF arrives here as -1, not 255.
				if (id_getModemStatus == IntPtr.Zero)
					id_getModemStatus = JNIEnv.GetMethodID (class_ref, "getModemStatus", "()B");
				return JNIEnv.CallByteMethod  (Handle, id_getModemStatus);
			}
		}

		static Delegate cb_getRouteList;
#pragma warning disable 0169
		static Delegate GetGetRouteListHandler ()
		{
			if (cb_getRouteList == null)
				cb_getRouteList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRouteList);
			return cb_getRouteList;
		}

		static IntPtr n_GetRouteList (IntPtr jnienv, IntPtr native__this)
		{
			// JavaList<string>.ToLocalJniHandle produces a Java list of Java strings from the
			// managed RouteList, returned as a new local reference.
			return JavaList<string>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RouteList);
		}
#pragma warning restore 0169

		IntPtr id_getRouteList;
		public global::System.Collections.Generic.IList<string> RouteList {
			get {
				// The returned java.util.List reference is wrapped as a JavaList<string>, which
				// takes ownership of the local reference.
				if (id_getRouteList == IntPtr.Zero)
					id_getRouteList = JNIEnv.GetMethodID (class_ref, "getRouteList", "()Ljava/util/List;");
				return JavaList<string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getRouteList), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUartPortList;
#pragma warning disable 0169
		static Delegate GetGetUartPortListHandler ()
		{
			if (cb_getUartPortList == null)
				cb_getUartPortList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUartPortList);
			return cb_getUartPortList;
		}

		static IntPtr n_GetUartPortList (IntPtr jnienv, IntPtr native__this)
		{
			// Same path as n_GetApnList, with EUartPort elements.
			return JavaList<global::Com.Jalrera.Dal.Entity.EUartPort>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UartPortList);
		}
#pragma warning restore 0169

		IntPtr id_getUartPortList;
		public global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.EUartPort> UartPortList {
			get {
				// getUartPortList, getRouteList and getApnList all share the signature
				// "()Ljava/util/List;", because JNI signatures carry no generic element type. The
				// element type comes only from the JavaList<T> chosen here.
				if (id_getUartPortList == IntPtr.Zero)
					id_getUartPortList = JNIEnv.GetMethodID (class_ref, "getUartPortList", "()Ljava/util/List;");
				return JavaList<global::Com.Jalrera.Dal.Entity.EUartPort>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getUartPortList), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addApns_arrayB;
#pragma warning disable 0169
		static Delegate GetAddApns_arrayBHandler ()
		{
			if (cb_addApns_arrayB == null)
				cb_addApns_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_AddApns_arrayB);
			return cb_addApns_arrayB;
		}

		/// <summary>
		/// Resolves the managed target first, then turns the incoming Java byte[] into a managed
		/// array with DoNotTransfer, leaving Java's reference with Java.
		/// </summary>
		static bool n_AddApns_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray fills a managed byte[] from the Java array's elements, so the managed
			// AddApns works on managed memory.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			bool __ret = __this.AddApns (p0);
			// After AddApns returns, CopyArray writes p0 back into the Java array, so element
			// changes made by managed code are visible to the Java caller. When the Java array was
			// null, p0 is null and the copy-back is skipped.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_addApns_arrayB;
		public unsafe bool AddApns (byte[] p0)
		{
			// "([B)Z" means one byte-array argument and a boolean result.
			if (id_addApns_arrayB == IntPtr.Zero)
				id_addApns_arrayB = JNIEnv.GetMethodID (class_ref, "addApns", "([B)Z");
			// NewArray builds a Java byte[] from p0's bytes and returns a local reference that
			// this method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// One JValue slot per Java parameter. The array lives on the stack, so it needs no
			// freeing but cannot outlive this call, which is why the method is unsafe.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_addApns_arrayB, __args);
			// When p0 is not null, CopyArray brings element changes made on the Java side back
			// into p0 before the temporary array's local reference is deleted. For example, if
			// Java sets element 0 to 5, p0[0] reads 5 afterwards. The Java array is released only
			// inside this branch.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_createUartComm_Lcom_jalrera_dal_entity_UartParam_;
#pragma warning disable 0169
		static Delegate GetCreateUartComm_Lcom_jalrera_dal_entity_UartParam_Handler ()
		{
			if (cb_createUartComm_Lcom_jalrera_dal_entity_UartParam_ == null)
				cb_createUartComm_Lcom_jalrera_dal_entity_UartParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateUartComm_Lcom_jalrera_dal_entity_UartParam_);
			return cb_createUartComm_Lcom_jalrera_dal_entity_UartParam_;
		}

		/// <summary>
		/// Wraps the incoming UartParam handle with DoNotTransfer so Java keeps its reference,
		/// calls the managed CreateUartComm, and converts the returned IComm into a local handle.
		/// </summary>
		static IntPtr n_CreateUartComm_Lcom_jalrera_dal_entity_UartParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.UartParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateUartComm (p0));
		}
#pragma warning restore 0169

		IntPtr id_createUartComm_Lcom_jalrera_dal_entity_UartParam_;
		public unsafe global::Com.Jalrera.Dal.IComm CreateUartComm (global::Com.Jalrera.Dal.Entity.UartParam p0)
		{
			// Lookup is keyed by the full signature, which takes a UartParam and returns an IComm.
			// This keeps it apart from getUartComm, which has the same parameter and return types
			// but a different name.
			if (id_createUartComm_Lcom_jalrera_dal_entity_UartParam_ == IntPtr.Zero)
				id_createUartComm_Lcom_jalrera_dal_entity_UartParam_ = JNIEnv.GetMethodID (class_ref, "createUartComm", "(Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;");
			JValue* __args = stackalloc JValue [1];
			// A null p0 becomes IntPtr.Zero, which Java receives as null. Otherwise the peer's
			// existing Handle is passed, so no new reference is created and nothing needs deleting
			// after the call.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned IComm reference is wrapped with TransferLocalRef, so the managed peer
			// owns it.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IComm> (JNIEnv.CallObjectMethod  (Handle, id_createUartComm_Lcom_jalrera_dal_entity_UartParam_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_disableMultiPath;
#pragma warning disable 0169
		static Delegate GetDisableMultiPathHandler ()
		{
			if (cb_disableMultiPath == null)
				cb_disableMultiPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_DisableMultiPath);
			return cb_disableMultiPath;
		}

		static bool n_DisableMultiPath (IntPtr jnienv, IntPtr native__this)
		{
			// Calls the managed DisableMultiPath and returns its boolean to Java directly.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DisableMultiPath ();
		}
#pragma warning restore 0169

		IntPtr id_disableMultiPath;
		public bool DisableMultiPath ()
		{
			if (id_disableMultiPath == IntPtr.Zero)
				id_disableMultiPath = JNIEnv.GetMethodID (class_ref, "disableMultiPath", "()Z");
			// No arguments, so the call needs no JValue array.
			return JNIEnv.CallBooleanMethod (Handle, id_disableMultiPath);
		}

		static Delegate cb_disableWifiHotspotAndHideSettings;
#pragma warning disable 0169
		static Delegate GetDisableWifiHotspotAndHideSettingsHandler ()
		{
			if (cb_disableWifiHotspotAndHideSettings == null)
				cb_disableWifiHotspotAndHideSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DisableWifiHotspotAndHideSettings);
			return cb_disableWifiHotspotAndHideSettings;
		}

		/// <summary>
		/// Void callback: the managed method runs and nothing is marshaled back to Java.
		/// </summary>
		static void n_DisableWifiHotspotAndHideSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DisableWifiHotspotAndHideSettings ();
		}
#pragma warning restore 0169

		IntPtr id_disableWifiHotspotAndHideSettings;
		public void DisableWifiHotspotAndHideSettings ()
		{
			if (id_disableWifiHotspotAndHideSettings == IntPtr.Zero)
				id_disableWifiHotspotAndHideSettings = JNIEnv.GetMethodID (class_ref, "disableWifiHotspotAndHideSettings", "()V");
			// CallVoidMethod discards no result; only a Java exception could come back from this
			// call.
			JNIEnv.CallVoidMethod  (Handle, id_disableWifiHotspotAndHideSettings);
		}

		static Delegate cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I;
#pragma warning disable 0169
		static Delegate GetEnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_IHandler ()
		{
			if (cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I == null)
				cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_EnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I);
			return cb_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I;
		}

		/// <summary>
		/// The EChannelType handle is wrapped with DoNotTransfer. p1 passes through unchanged,
		/// since a Java int and a C# int are both 32-bit signed.
		/// </summary>
		static int n_EnableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EChannelType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.EnableChannelExclusive (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I;
		public unsafe int EnableChannelExclusive (global::Com.Jalrera.Dal.Entity.EChannelType p0, int p1)
		{
			if (id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I == IntPtr.Zero)
				id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I = JNIEnv.GetMethodID (class_ref, "enableChannelExclusive", "(Lcom/jalrera/dal/entity/EChannelType;I)I");
			// Arguments are packed in declaration order, matching
			// "(Lcom/jalrera/dal/entity/EChannelType;I)I".
			JValue* __args = stackalloc JValue [2];
			// Slot 0 holds p0's handle, or IntPtr.Zero for null, and slot 1 holds p1 by value.
			// EnableChannelExclusive(x, 3) therefore sends [x.Handle, 3], and the int result is
			// returned unchanged.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			return JNIEnv.CallIntMethod  (Handle, id_enableChannelExclusive_Lcom_jalrera_dal_entity_EChannelType_I, __args);
		}

		static Delegate cb_enableMultiPath;
#pragma warning disable 0169
		static Delegate GetEnableMultiPathHandler ()
		{
			if (cb_enableMultiPath == null)
				cb_enableMultiPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_EnableMultiPath);
			return cb_enableMultiPath;
		}

		static bool n_EnableMultiPath (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for the no-argument Java overload of enableMultiPath.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableMultiPath ();
		}
#pragma warning restore 0169

		IntPtr id_enableMultiPath;
		public bool EnableMultiPath ()
		{
			// enableMultiPath exists twice on the Java side. The signatures "()Z" and "(I)Z" tell
			// the two apart, so each overload keeps its own ID field and its own callback
			// delegate, cb_enableMultiPath and cb_enableMultiPath_I.
			if (id_enableMultiPath == IntPtr.Zero)
				id_enableMultiPath = JNIEnv.GetMethodID (class_ref, "enableMultiPath", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_enableMultiPath);
		}

		static Delegate cb_enableMultiPath_I;
#pragma warning disable 0169
		static Delegate GetEnableMultiPath_IHandler ()
		{
			if (cb_enableMultiPath_I == null)
				cb_enableMultiPath_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_EnableMultiPath_I);
			return cb_enableMultiPath_I;
		}

		static bool n_EnableMultiPath_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Callback for the int overload; the int argument is forwarded to EnableMultiPath(int)
			// unchanged.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableMultiPath (p0);
		}
#pragma warning restore 0169

		IntPtr id_enableMultiPath_I;
		public unsafe bool EnableMultiPath (int p0)
		{
			if (id_enableMultiPath_I == IntPtr.Zero)
				id_enableMultiPath_I = JNIEnv.GetMethodID (class_ref, "enableMultiPath", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			// EnableMultiPath(2) sends the single value 2 in slot 0. No reference is created, so
			// the call needs no cleanup.
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod  (Handle, id_enableMultiPath_I, __args);
		}

		static Delegate cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_;
#pragma warning disable 0169
		static Delegate GetGetChannel_Lcom_jalrera_dal_entity_EChannelType_Handler ()
		{
			if (cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_ == null)
				cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetChannel_Lcom_jalrera_dal_entity_EChannelType_);
			return cb_getChannel_Lcom_jalrera_dal_entity_EChannelType_;
		}

		static IntPtr n_GetChannel_Lcom_jalrera_dal_entity_EChannelType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed target, wraps the EChannelType argument without taking
			// ownership, then turns the IChannel result into a local handle for Java.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EChannelType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EChannelType> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetChannel (p0));
		}
#pragma warning restore 0169

		IntPtr id_getChannel_Lcom_jalrera_dal_entity_EChannelType_;
		public unsafe global::Com.Jalrera.Dal.IChannel GetChannel (global::Com.Jalrera.Dal.Entity.EChannelType p0)
		{
			if (id_getChannel_Lcom_jalrera_dal_entity_EChannelType_ == IntPtr.Zero)
				id_getChannel_Lcom_jalrera_dal_entity_EChannelType_ = JNIEnv.GetMethodID (class_ref, "getChannel", "(Lcom/jalrera/dal/entity/EChannelType;)Lcom/jalrera/dal/IChannel;");
			JValue* __args = stackalloc JValue [1];
			// A null channel type reaches Java as null. The returned IChannel reference is wrapped
			// with TransferLocalRef on the next line.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IChannel> (JNIEnv.CallObjectMethod  (Handle, id_getChannel_Lcom_jalrera_dal_entity_EChannelType_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_;
#pragma warning disable 0169
		static Delegate GetGetModemComm_Lcom_jalrera_dal_entity_ModemParam_Handler ()
		{
			if (cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ == null)
				cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetModemComm_Lcom_jalrera_dal_entity_ModemParam_);
			return cb_getModemComm_Lcom_jalrera_dal_entity_ModemParam_;
		}

		static IntPtr n_GetModemComm_Lcom_jalrera_dal_entity_ModemParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same callback path as n_GetUartComm, with a ModemParam argument.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ModemParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ModemParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetModemComm (p0));
		}
#pragma warning restore 0169

		IntPtr id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_;
		public unsafe global::Com.Jalrera.Dal.IComm GetModemComm (global::Com.Jalrera.Dal.Entity.ModemParam p0)
		{
			if (id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ == IntPtr.Zero)
				id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_ = JNIEnv.GetMethodID (class_ref, "getModemComm", "(Lcom/jalrera/dal/entity/ModemParam;)Lcom/jalrera/dal/IComm;");
			JValue* __args = stackalloc JValue [1];
			// The handle of the existing ModemParam peer is passed directly, or IntPtr.Zero for
			// null, so there is no temporary reference to release.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IComm> (JNIEnv.CallObjectMethod (Handle, id_getModemComm_Lcom_jalrera_dal_entity_ModemParam_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_;
#pragma warning disable 0169
		static Delegate GetGetUartComm_Lcom_jalrera_dal_entity_UartParam_Handler ()
		{
			if (cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_ == null)
				cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetUartComm_Lcom_jalrera_dal_entity_UartParam_);
			return cb_getUartComm_Lcom_jalrera_dal_entity_UartParam_;
		}

		static IntPtr n_GetUartComm_Lcom_jalrera_dal_entity_UartParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the managed target and wraps the UartParam without taking ownership; the
			// managed GetUartComm result goes back to Java as a local handle.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.UartParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetUartComm (p0));
		}
#pragma warning restore 0169

		IntPtr id_getUartComm_Lcom_jalrera_dal_entity_UartParam_;
		public unsafe global::Com.Jalrera.Dal.IComm GetUartComm (global::Com.Jalrera.Dal.Entity.UartParam p0)
		{
			// getUartComm and createUartComm share the parameter and return types, so only the
			// method name separates these two lookups.
			if (id_getUartComm_Lcom_jalrera_dal_entity_UartParam_ == IntPtr.Zero)
				id_getUartComm_Lcom_jalrera_dal_entity_UartParam_ = JNIEnv.GetMethodID (class_ref, "getUartComm", "(Lcom/jalrera/dal/entity/UartParam;)Lcom/jalrera/dal/IComm;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IComm> (JNIEnv.CallObjectMethod  (Handle, id_getUartComm_Lcom_jalrera_dal_entity_UartParam_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_removeApn_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveApn_Ljava_lang_String_Handler ()
		{
			if (cb_removeApn_Ljava_lang_String_ == null)
				cb_removeApn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_RemoveApn_Ljava_lang_String_);
			return cb_removeApn_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for removeApn: GetString builds a managed string from the Java string, and Java
		/// keeps its own reference because of DoNotTransfer.
		/// </summary>
		static bool n_RemoveApn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveApn (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeApn_Ljava_lang_String_;
		public unsafe bool RemoveApn (string p0)
		{
			if (id_removeApn_Ljava_lang_String_ == IntPtr.Zero)
				id_removeApn_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeApn", "(Ljava/lang/String;)Z");
			// NewString creates a Java string and a local reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is stored in __ret so the temporary string can be deleted before the
			// method returns.
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_removeApn_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
#pragma warning disable 0169
		static Delegate GetRemoveRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_Handler ()
		{
			if (cb_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ == null)
				cb_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_RemoveRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_);
			return cb_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		}

		/// <summary>
		/// Two arguments: the route string is read into a managed string and the ERoute handle is
		/// wrapped as a peer, both without taking Java's references.
		/// </summary>
		static bool n_RemoveRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ERoute p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.RemoveRoute (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		public unsafe bool RemoveRoute (string p0, global::Com.Jalrera.Dal.Entity.ERoute p1)
		{
			if (id_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ == IntPtr.Zero)
				id_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ = JNIEnv.GetMethodID (class_ref, "removeRoute", "(Ljava/lang/String;Lcom/jalrera/dal/entity/ERoute;)Z");
			// Only the string argument creates a new reference. The ERoute slot reuses p1's
			// existing handle, so native_p0 is the only reference deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_removeRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_;
#pragma warning disable 0169
		static Delegate GetSetLanParam_Lcom_jalrera_dal_entity_LanParam_Handler ()
		{
			if (cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_ == null)
				cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanParam_Lcom_jalrera_dal_entity_LanParam_);
			return cb_setLanParam_Lcom_jalrera_dal_entity_LanParam_;
		}

		/// <summary>
		/// Void callback: wraps the LanParam argument without taking ownership and runs the managed
		/// SetLanParam.
		/// </summary>
		static void n_SetLanParam_Lcom_jalrera_dal_entity_LanParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.LanParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLanParam (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLanParam_Lcom_jalrera_dal_entity_LanParam_;
		public unsafe void SetLanParam (global::Com.Jalrera.Dal.Entity.LanParam p0)
		{
			if (id_setLanParam_Lcom_jalrera_dal_entity_LanParam_ == IntPtr.Zero)
				id_setLanParam_Lcom_jalrera_dal_entity_LanParam_ = JNIEnv.GetMethodID (class_ref, "setLanParam", "(Lcom/jalrera/dal/entity/LanParam;)V");
			JValue* __args = stackalloc JValue [1];
			// A null LanParam reaches Java as null; the call returns nothing, so no handle comes
			// back.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setLanParam_Lcom_jalrera_dal_entity_LanParam_, __args);
		}

		static Delegate cb_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_;
#pragma warning disable 0169
		static Delegate GetSetLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_Handler ()
		{
			if (cb_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_ == null)
				cb_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_);
			return cb_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_;
		}

		static void n_SetLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same void callback path, with a LanProxyInfo argument.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.LanProxyInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanProxyInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLanProxyInfo (p0);
		}
#pragma warning restore 0169

		IntPtr id_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_;
		public unsafe void SetLanProxyInfo (global::Com.Jalrera.Dal.Entity.LanProxyInfo p0)
		{
			if (id_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_ == IntPtr.Zero)
				id_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_ = JNIEnv.GetMethodID (class_ref, "setLanProxyInfo", "(Lcom/jalrera/dal/entity/LanProxyInfo;)V");
			JValue* __args = stackalloc JValue [1];
			// The existing LanProxyInfo handle is passed directly, so the call needs no cleanup.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setLanProxyInfo_Lcom_jalrera_dal_entity_LanProxyInfo_, __args);
		}

		static Delegate cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_;
#pragma warning disable 0169
		static Delegate GetSetMobileParam_Lcom_jalrera_dal_entity_MobileParam_Handler ()
		{
			if (cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ == null)
				cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMobileParam_Lcom_jalrera_dal_entity_MobileParam_);
			return cb_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_;
		}

		static void n_SetMobileParam_Lcom_jalrera_dal_entity_MobileParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same void callback path, with a MobileParam argument.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.MobileParam p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.MobileParam> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMobileParam (p0);
		}
#pragma warning restore 0169

		IntPtr id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_;
		public unsafe void SetMobileParam (global::Com.Jalrera.Dal.Entity.MobileParam p0)
		{
			if (id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ == IntPtr.Zero)
				id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_ = JNIEnv.GetMethodID (class_ref, "setMobileParam", "(Lcom/jalrera/dal/entity/MobileParam;)V");
			JValue* __args = stackalloc JValue [1];
			// A null MobileParam reaches Java as null; otherwise the peer's existing handle is
			// used.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setMobileParam_Lcom_jalrera_dal_entity_MobileParam_, __args);
		}

		static Delegate cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
#pragma warning disable 0169
		static Delegate GetSetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_Handler ()
		{
			if (cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ == null)
				cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_SetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_);
			return cb_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		}

		static bool n_SetRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Mirrors n_RemoveRoute: the string is read into a managed string, the ERoute is
			// wrapped, and the managed boolean result goes straight back to Java.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.ERoute p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ERoute> (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.SetRoute (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_;
		public unsafe bool SetRoute (string p0, global::Com.Jalrera.Dal.Entity.ERoute p1)
		{
			if (id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ == IntPtr.Zero)
				id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_ = JNIEnv.GetMethodID (class_ref, "setRoute", "(Ljava/lang/String;Lcom/jalrera/dal/entity/ERoute;)Z");
			// Same argument handling as RemoveRoute: one temporary Java string in slot 0 and p1's
			// existing handle in slot 1. Only the temporary string is deleted afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			bool __ret = JNIEnv.CallBooleanMethod  (Handle, id_setRoute_Ljava_lang_String_Lcom_jalrera_dal_entity_ERoute_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_;
#pragma warning disable 0169
		static Delegate GetSetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_Handler ()
		{
			if (cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ == null)
				cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_);
			return cb_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_;
		}

		static void n_SetWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Wraps the EWifiSleepPolicy handle with DoNotTransfer and runs the managed
			// SetWifiSleepPolicy; nothing is returned to Java.
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWifiSleepPolicy (p0);
		}
#pragma warning restore 0169

		IntPtr id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_;
		public unsafe void SetWifiSleepPolicy (global::Com.Jalrera.Dal.Entity.EWifiSleepPolicy p0)
		{
			if (id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ == IntPtr.Zero)
				id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_ = JNIEnv.GetMethodID (class_ref, "setWifiSleepPolicy", "(Lcom/jalrera/dal/entity/EWifiSleepPolicy;)V");
			JValue* __args = stackalloc JValue [1];
			// Null maps to IntPtr.Zero; otherwise the policy object's own handle is passed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setWifiSleepPolicy_Lcom_jalrera_dal_entity_EWifiSleepPolicy_, __args);
		}

		static Delegate cb_showWifiHotspotSettings;
#pragma warning disable 0169
		static Delegate GetShowWifiHotspotSettingsHandler ()
		{
			if (cb_showWifiHotspotSettings == null)
				cb_showWifiHotspotSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowWifiHotspotSettings);
			return cb_showWifiHotspotSettings;
		}

		static void n_ShowWifiHotspotSettings (IntPtr jnienv, IntPtr native__this)
		{
			// Void callback with no arguments; it only runs the managed ShowWifiHotspotSettings.
			global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowWifiHotspotSettings ();
		}
#pragma warning restore 0169

		IntPtr id_showWifiHotspotSettings;
		public void ShowWifiHotspotSettings ()
		{
			// "()V" means no arguments and no result.
			if (id_showWifiHotspotSettings == IntPtr.Zero)
				id_showWifiHotspotSettings = JNIEnv.GetMethodID (class_ref, "showWifiHotspotSettings", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_showWifiHotspotSettings);
		}

		static Delegate cb_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetSwitchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLI_I) n_SwitchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I);
			return cb_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		}

		/// <summary>
		/// Each of the four Java strings is read into a managed string in order, p0 through p3. p4
		/// is forwarded as a plain int.
		/// </summary>
		static int n_SwitchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			global::Com.Jalrera.Dal.IDalCommManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IDalCommManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			return __this.SwitchAPN (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		IntPtr id_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		public unsafe int SwitchAPN (string p0, string p1, string p2, string p3, int p4)
		{
			if (id_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "switchAPN", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)I");
			// Creates one temporary Java string per string argument, in parameter order, and this
			// method owns all four local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// For SwitchAPN("a", "b", "c", "d", 3), slots 0 to 3 hold the four string handles and
			// slot 4 holds the int 3, matching
			// "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)I".
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			// The int result is captured before cleanup so the method can return it once the
			// temporaries are released.
			int __ret = JNIEnv.CallIntMethod  (Handle, id_switchAPN_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, __args);
			// The deletions must come after the call. Deleting a string earlier would leave its
			// JValue slot pointing at a released reference while Java reads it.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Binds this peer to the Java type name com/jalrera/dal/IDalCommManager. java_class_ref and
		/// JniPeerMembers both read from this field, so the name must match the interface exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IDalCommManager", typeof (IDalCommManagerInvoker));
	}
}

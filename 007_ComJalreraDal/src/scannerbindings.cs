/*
 * Lets managed code call a Java object that implements com.jalrera.dal.IScannerHw through JNI. It
 * also gives Java a native entry point for each member, which forwards to the managed IScannerHw
 * object behind the Java reference. Each managed member looks up its Java method ID on first use
 * against class_ref, the concrete class of the wrapped instance. Where there are arguments, it
 * packs them into a stack-allocated JValue array, then converts the Java result to a managed
 * value. The constructor runs Validate and captures class_ref before any member can be called, and
 * Dispose releases that class reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IScannerHw']"
	[Register ("com/jalrera/dal/IScannerHw", DoNotGenerateAcw=true)]
	internal class IScannerHwInvoker : global::Java.Lang.Object, IScannerHw {

		/// <summary>
		/// Peer member table shared by all instances, keyed by the Java interface name;
		/// java_class_ref and ThresholdType are read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IScannerHw", typeof (IScannerHwInvoker));

		/// <summary>
		/// Reference to the interface class itself, used only by Validate for the instance check;
		/// method IDs are looked up on class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the concrete class captured in the constructor, not the interface class, so
			// base-class lookups resolve against the real implementation.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance; it stays
		/// valid across JNI calls until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle, reusing an existing one where the runtime
		/// has it; transfer decides whether that peer takes ownership of the handle.
		/// </summary>
		public static new IScannerHw? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IScannerHw> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object that does not implement
		/// IScannerHw is rejected with InvalidCastException and never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				    $"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.jalrera.dal.IScannerHw'.");
			return handle;
		}
		
		/// <summary>
		/// Deletes the class global reference and then zeroes it, so a second Dispose call skips
		/// the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so the type check happens before the
		/// handle is adopted.
		/// </summary>
		public IScannerHwInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid for the current JNI
			// frame. It is promoted to a global reference and the local one is deleted at once, so
			// the local reference table does not grow.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static and built once per process, so every Java-to-managed call of getBarcodeMap reuses
		/// the same marshaling delegate.
		/// </summary>
		static Delegate? cb_getBarcodeMap;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetBarcodeMap with JNINativeWrapper.CreateDelegate; the cast fixes the
		/// native signature to two pointers in and an object reference out.
		/// </summary>
		static Delegate GetGetBarcodeMapHandler ()
		{
			if (cb_getBarcodeMap == null)
				cb_getBarcodeMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBarcodeMap);
			return cb_getBarcodeMap;
		}

		/// <summary>
		/// Entry point for Java calling getBarcodeMap on a managed implementation. DoNotTransfer
		/// leaves ownership of the incoming this reference with the caller.
		/// </summary>
		static IntPtr n_GetBarcodeMap (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary into a new local Java map reference, which the JNI
			// return hands back to the Java caller.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle(__this.BarcodeMap);
		}
#pragma warning restore 0169

		static Delegate? cb_setBarcodeMap_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetBarcodeMap_Ljava_util_Map_Handler ()
		{
			if (cb_setBarcodeMap_Ljava_util_Map_ == null)
				cb_setBarcodeMap_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBarcodeMap_Ljava_util_Map_);
			return cb_setBarcodeMap_Ljava_util_Map_;
		}

		static void n_SetBarcodeMap_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller's Java map without taking ownership of its reference before handing
			// it to the managed setter.
			IDictionary<string, global::Java.Lang.Integer>? p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.BarcodeMap = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are per-instance fields rather than static because each one is resolved
		/// against this instance's own class_ref; zero means not yet looked up.
		/// </summary>
		IntPtr id_getBarcodeMap;
		IntPtr id_setBarcodeMap_Ljava_util_Map_;
		public unsafe IDictionary<string, global::Java.Lang.Integer>? BarcodeMap {
			get {
				// The ID is fetched only on the first read and reused afterwards.
				if (id_getBarcodeMap == IntPtr.Zero)
					id_getBarcodeMap = JNIEnv.GetMethodID (class_ref, "getBarcodeMap", "()Ljava/util/Map;");
				// TransferLocalRef lets the returned dictionary wrapper own and later release the
				// local reference produced by CallObjectMethod.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBarcodeMap), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setBarcodeMap_Ljava_util_Map_ == IntPtr.Zero)
					id_setBarcodeMap_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setBarcodeMap", "(Ljava/util/Map;)V");
				// Builds a temporary local Java map from the managed value; it must stay alive
				// until CallVoidMethod returns.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setBarcodeMap_Ljava_util_Map_, __args);
				// Released right after the call, so repeated sets do not pile up local references
				// in the current frame.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getConfig;
#pragma warning disable 0169
		static Delegate GetGetConfigHandler ()
		{
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfig);
			return cb_getConfig;
		}

		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle(__this.Config);
		}
#pragma warning restore 0169

		static Delegate? cb_setConfig_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Ljava_util_Map_Handler ()
		{
			if (cb_setConfig_Ljava_util_Map_ == null)
				cb_setConfig_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfig_Ljava_util_Map_);
			return cb_setConfig_Ljava_util_Map_;
		}

		static void n_SetConfig_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IDictionary<string, string>? p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle(native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Config = p0;
		}
#pragma warning restore 0169

		IntPtr id_getConfig;
		IntPtr id_setConfig_Ljava_util_Map_;
		/// <summary>
		/// Same get/set marshaling as BarcodeMap, but both keys and values cross as Java strings
		/// rather than Integer objects.
		/// </summary>
		public unsafe IDictionary<string, string>? Config {
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Ljava/util/Map;");
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getConfig), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setConfig_Ljava_util_Map_ == IntPtr.Zero)
					id_setConfig_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setConfig", "(Ljava/util/Map;)V");
				IntPtr native_value = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setConfig_Ljava_util_Map_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate? cb_getPreviewFormat;
#pragma warning disable 0169
		static Delegate GetGetPreviewFormatHandler ()
		{
			if (cb_getPreviewFormat == null)
				cb_getPreviewFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPreviewFormat);
			return cb_getPreviewFormat;
		}

		static int n_GetPreviewFormat (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreviewFormat;
		}
#pragma warning restore 0169

		static Delegate? cb_setPreviewFormat_I;
#pragma warning disable 0169
		static Delegate GetSetPreviewFormat_IHandler ()
		{
			if (cb_setPreviewFormat_I == null)
				cb_setPreviewFormat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPreviewFormat_I);
			return cb_setPreviewFormat_I;
		}

		static void n_SetPreviewFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PreviewFormat = p0;
		}
#pragma warning restore 0169

		IntPtr id_getPreviewFormat;
		IntPtr id_setPreviewFormat_I;
		/// <summary>
		/// A plain Java int, so the value crosses JNI directly with no wrapper objects or
		/// references to release.
		/// </summary>
		public unsafe int PreviewFormat {
			get {
				if (id_getPreviewFormat == IntPtr.Zero)
					id_getPreviewFormat = JNIEnv.GetMethodID (class_ref, "getPreviewFormat", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getPreviewFormat);
			}
			set {
				if (id_setPreviewFormat_I == IntPtr.Zero)
					id_setPreviewFormat_I = JNIEnv.GetMethodID (class_ref, "setPreviewFormat", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setPreviewFormat_I, __args);
			}
		}

		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Forwards a Java close call to the managed implementation with no arguments or result.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		/// <summary>
		/// Calls close on the wrapped Java object, using the method ID cached in id_close after the
		/// first call.
		/// </summary>
		public void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		static Delegate? cb_getSupportFormat;
#pragma warning disable 0169
		static Delegate GetGetSupportFormatHandler ()
		{
			if (cb_getSupportFormat == null)
				cb_getSupportFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSupportFormat);
			return cb_getSupportFormat;
		}

		static IntPtr n_GetSupportFormat (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed int array into a new Java int array and returns its
			// local reference to the Java caller.
			return JNIEnv.NewArray (__this.GetSupportFormat ());
		}
#pragma warning restore 0169

		IntPtr id_getSupportFormat;
		public int[]? GetSupportFormat ()
		{
			if (id_getSupportFormat == IntPtr.Zero)
				id_getSupportFormat = JNIEnv.GetMethodID (class_ref, "getSupportFormat", "()[I");
			// GetArray copies the Java int[] into a managed int[] and, through TransferLocalRef,
			// releases the returned local reference; the cast keeps the result nullable.
			return (int[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSupportFormat), JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static Delegate? cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Open);
			return cb_open;
		}

		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Open ();
		}
#pragma warning restore 0169

		IntPtr id_open;
		/// <summary>
		/// Calls open on the wrapped Java object with no arguments, caching the method ID the same
		/// way as Close and Stop.
		/// </summary>
		public void Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()V");
			JNIEnv.CallVoidMethod (Handle, id_open);
		}

		static Delegate? cb_read_I;
#pragma warning disable 0169
		static Delegate GetRead_IHandler ()
		{
			if (cb_read_I == null)
				cb_read_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Read_I);
			return cb_read_I;
		}

		static IntPtr n_Read_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a fresh local reference to the managed ScanResult's Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.Read (p0));
		}
#pragma warning restore 0169

		IntPtr id_read_I;
		/// <summary>
		/// Passes the single int argument as a JValue and wraps the returned Java ScanResult in its
		/// managed peer.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.ScanResult? Read (int p0)
		{
			if (id_read_I == IntPtr.Zero)
				id_read_I = JNIEnv.GetMethodID (class_ref, "read", "(I)Lcom/jalrera/dal/entity/ScanResult;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// TransferLocalRef hands the returned local reference to the ScanResult wrapper rather
			// than leaving it in the JNI frame.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ScanResult> (JNIEnv.CallObjectMethod (Handle, id_read_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_readRaw_I;
#pragma warning disable 0169
		static Delegate GetReadRaw_IHandler ()
		{
			if (cb_readRaw_I == null)
				cb_readRaw_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ReadRaw_I);
			return cb_readRaw_I;
		}

		static IntPtr n_ReadRaw_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReadRaw (p0));
		}
#pragma warning restore 0169

		IntPtr id_readRaw_I;
		/// <summary>
		/// Same shape as Read, but bound to readRaw and returning a ScanResultRaw wrapper.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.ScanResultRaw? ReadRaw (int p0)
		{
			if (id_readRaw_I == IntPtr.Zero)
				id_readRaw_I = JNIEnv.GetMethodID (class_ref, "readRaw", "(I)Lcom/jalrera/dal/entity/ScanResultRaw;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ScanResultRaw> (JNIEnv.CallObjectMethod (Handle, id_readRaw_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setScannerLight_BB;
#pragma warning disable 0169
		static Delegate GetSetScannerLight_BBHandler ()
		{
			if (cb_setScannerLight_BB == null)
				cb_setScannerLight_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_SetScannerLight_BB);
			return cb_setScannerLight_BB;
		}

		/// <summary>
		/// Java byte arguments arrive as sbyte, matching the signed 8-bit Java type, and are passed
		/// through unchanged.
		/// </summary>
		static void n_SetScannerLight_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetScannerLight (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setScannerLight_BB;
		public unsafe void SetScannerLight (sbyte p0, sbyte p1)
		{
			if (id_setScannerLight_BB == IntPtr.Zero)
				id_setScannerLight_BB = JNIEnv.GetMethodID (class_ref, "setScannerLight", "(BB)V");
			// Two slots, filled in the order of the (BB)V signature; swapping them would swap the
			// two byte arguments on the Java side.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setScannerLight_BB, __args);
		}

		static Delegate? cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			IScannerHw __this = global::Java.Lang.Object.GetObject<IScannerHw>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
#pragma warning restore 0169

		IntPtr id_stop;
		/// <summary>
		/// Calls stop on the wrapped Java object; like Open and Close, nothing is returned and any
		/// Java exception surfaces through the JNI call.
		/// </summary>
		public void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			JNIEnv.CallVoidMethod (Handle, id_stop);
		}
	}
}

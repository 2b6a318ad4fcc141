/*
 * Lets managed code call a Java payment device object, and forwards calls arriving with JNI
 * arguments to a managed peer. The Java interface overloads getStatus, controlPower and wakeup,
 * each as a version with a String and one without. Every overload has its own descriptor, cached
 * method ID and callback delegate, so the two versions never share state. Construction and
 * disposal follow the same pattern as the other wrappers: validate the handle, keep the object's
 * class as a global reference, and release it on Dispose. String arguments are turned into local
 * references that are freed after each call. The one array-returning method converts a Java
 * String[] to a managed string[] on the way out and back on the way in.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Wraps a Java object that implements com.jalrera.dal.IPaymentDevice. The Java overloads that take
	/// a String and those that take nothing are exposed as separate managed overloads.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/IPaymentDevice", DoNotGenerateAcw=true)]
	internal class IPaymentDeviceInvoker : global::Java.Lang.Object, IPaymentDevice {
		/// <summary>
		/// Peer member table keyed to the Java interface name. It supplies the interface class for
		/// Validate and is what JniPeerMembers returns.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IPaymentDevice", typeof (IPaymentDeviceInvoker));

		/// <summary>
		/// Interface class handle owned by _members, used only by Validate; it is never deleted
		/// here.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Hands the base class the object's concrete class from class_ref, which is
			// IntPtr.Zero after Dispose.
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Global reference to the wrapped object's runtime class, taken in the constructor. All
		/// method lookups below use it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Static delegate caches, one per Java overload, so the String and no-argument versions of
		/// controlPower, getStatus and wakeup each get their own.
		/// </summary>
		static Delegate? cb_getStatus;
		static Delegate? cb_controlPower_Z;
		static Delegate? cb_controlPower_Ljava_lang_String_Z;
		static Delegate? cb_getExDeviceInfos;
		static Delegate? cb_getStatus_Ljava_lang_String_;
		static Delegate? cb_mutiExDevSupport;
		static Delegate? cb_wakeup;
		static Delegate? cb_wakeup_Ljava_lang_String_;

		public static new IPaymentDevice? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPaymentDevice> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException before the base constructor runs if the Java object does
			// not implement the interface. The message names its real class.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				        $"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'com.jalrera.dal.IPaymentDevice'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting and then zeroing means a repeated Dispose does not free the global
			// reference twice.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IPaymentDeviceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass expires with the current JNI frame, so
			// a global copy is kept and the local one deleted at once.
			var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
		}
		
		static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus == null)
				cb_getStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetStatus));
			return cb_getStatus;
		}
		
		static int n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this is resolved with DoNotTransfer because the calling frame still owns
			// the reference; the peer's Status value is returned as the Java int.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Status;
			return __ret;
		}
#pragma warning disable 0169
		static Delegate GetControlPower_ZHandler ()
		{
			if (cb_controlPower_Z == null)
				cb_controlPower_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_ControlPower_Z));
			return cb_controlPower_Z;
		}
		
		static void n_ControlPower_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Void Java method: the boolean arrives already converted and nothing is returned.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ControlPower (p0);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetControlPower_Ljava_lang_String_ZHandler ()
		{
			if (cb_controlPower_Ljava_lang_String_Z == null)
				cb_controlPower_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLZ_V (n_ControlPower_Ljava_lang_String_Z));
			return cb_controlPower_Ljava_lang_String_Z;
		}
		
		static void n_ControlPower_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The String is copied into a managed string without taking ownership of the Java
			// reference, then passed with the boolean to the two-argument overload.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ControlPower (p0, p1);
		}
#pragma warning restore 0169
		
		IntPtr id_getStatus;
		public unsafe int Status {
			get {
				if (id_getStatus == IntPtr.Zero)
					id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getStatus);
			}
		}
		
		IntPtr id_controlPower_Z;
		
		public unsafe void ControlPower (bool p0)
		{
			// The Java method is controlPower(boolean) with void result (V), so CallVoidMethod is
			// used and nothing is returned.
			if (id_controlPower_Z == IntPtr.Zero)
				id_controlPower_Z = JNIEnv.GetMethodID (class_ref, "controlPower", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_controlPower_Z, __args);
		}
		
		IntPtr id_controlPower_Ljava_lang_String_Z;
		
		public unsafe void ControlPower (string? p0, bool p1)
		{
			if (id_controlPower_Ljava_lang_String_Z == IntPtr.Zero)
				id_controlPower_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "controlPower", "(Ljava/lang/String;Z)V");
			// The string's local reference must stay alive through CallVoidMethod and is deleted
			// right after, so repeated calls do not grow the frame's reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_controlPower_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
#pragma warning disable 0169
		static Delegate GetGetExDeviceInfosHandler ()
		{
			if (cb_getExDeviceInfos == null)
				cb_getExDeviceInfos = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetExDeviceInfos));
			return cb_getExDeviceInfos;
		}
		
		static IntPtr n_GetExDeviceInfos (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewArray builds a fresh Java String[] from the managed array, and its handle is
			// returned to the Java caller.
			return JNIEnv.NewArray (__this.GetExDeviceInfos ());
		}
#pragma warning restore 0169
		
		IntPtr id_getExDeviceInfos;
		
		public unsafe string[] GetExDeviceInfos ()
		{
			if (id_getExDeviceInfos == IntPtr.Zero)
				id_getExDeviceInfos = JNIEnv.GetMethodID (class_ref, "getExDeviceInfos", "()[Ljava/lang/String;");
			// CallObjectMethod yields a local reference to a Java String[]. TransferLocalRef hands
			// that reference to GetArray, so no DeleteLocalRef follows here. The cast relies on
			// typeof(string) as the element type.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getExDeviceInfos), JniHandleOwnership.TransferLocalRef, typeof (string))!;
		}
#pragma warning disable 0169
		static Delegate GetGetStatus_Ljava_lang_String_Handler ()
		{
			if (cb_getStatus_Ljava_lang_String_ == null)
				cb_getStatus_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetStatus_Ljava_lang_String_));
			return cb_getStatus_Ljava_lang_String_;
		}
		
		static int n_GetStatus_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java String argument, leaving its reference with the caller, and returns
			// the peer's int result.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetStatus (p0);
			return __ret;
		}
#pragma warning restore 0169
		
		IntPtr id_getStatus_Ljava_lang_String_;
		
		public unsafe int GetStatus (string? p0)
		{
			if (id_getStatus_Ljava_lang_String_ == IntPtr.Zero)
				id_getStatus_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getStatus", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getStatus_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
#pragma warning disable 0169
		static Delegate GetMutiExDevSupportHandler ()
		{
			if (cb_mutiExDevSupport == null)
				cb_mutiExDevSupport = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_MutiExDevSupport));
			return cb_mutiExDevSupport;
		}
		
		static bool n_MutiExDevSupport (IntPtr jnienv, IntPtr native__this)
		{
			// The managed bool result is returned directly as the Java boolean.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.MutiExDevSupport ();
			return __ret;
		}
#pragma warning restore 0169
		
		IntPtr id_mutiExDevSupport;
		
		public unsafe bool MutiExDevSupport ()
		{
			if (id_mutiExDevSupport == IntPtr.Zero)
				id_mutiExDevSupport = JNIEnv.GetMethodID (class_ref, "mutiExDevSupport", "()Z");
			// Descriptor ()Z selects a no-argument Java method returning boolean, read with
			// CallBooleanMethod.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_mutiExDevSupport);
			return __ret;
		}
#pragma warning disable 0169
		static Delegate GetWakeupHandler ()
		{
			if (cb_wakeup == null)
				cb_wakeup = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Wakeup));
			return cb_wakeup;
		}
		
		static void n_Wakeup (IntPtr jnienv, IntPtr native__this)
		{
			// No arguments and no result, so the call only needs the managed peer.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Wakeup ();
		}
#pragma warning restore 0169
		
		IntPtr id_wakeup;
		
		public unsafe void Wakeup ()
		{
			// No-argument wakeup with descriptor ()V, kept apart from wakeup(String) by its own
			// method ID field.
			if (id_wakeup == IntPtr.Zero)
				id_wakeup = JNIEnv.GetMethodID (class_ref, "wakeup", "()V");
			JNIEnv.CallVoidMethod (Handle, id_wakeup);
		}
#pragma warning disable 0169
		static Delegate GetWakeup_Ljava_lang_String_Handler ()
		{
			if (cb_wakeup_Ljava_lang_String_ == null)
				cb_wakeup_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Wakeup_Ljava_lang_String_));
			return cb_wakeup_Ljava_lang_String_;
		}
		
		static void n_Wakeup_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPaymentDevice> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The single String is copied without taking ownership before it is forwarded to
			// Wakeup(string).
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Wakeup (p0);
		}
#pragma warning restore 0169
		
		IntPtr id_wakeup_Ljava_lang_String_;
		
		public unsafe void Wakeup (string? p0)
		{
			if (id_wakeup_Ljava_lang_String_ == IntPtr.Zero)
				id_wakeup_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "wakeup", "(Ljava/lang/String;)V");
			// Same string pattern as GetStatus(string): create a local reference, pass it in slot
			// 0, call, then delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_wakeup_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		
	}
}

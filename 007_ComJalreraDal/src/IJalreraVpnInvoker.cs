/*
 * Lets managed code call a Java object that implements the VPN interface, and turns calls arriving
 * with raw JNI arguments into calls on a managed peer. The constructor checks that the handle is
 * an instance of the interface, then keeps the object's own class as a global reference, which
 * Dispose releases. Each managed member looks up its Java method ID against that class on first
 * use and caches it per instance. It then converts string arguments to JNI local references, calls
 * through JNIEnv and deletes those references. The static handler methods each build and cache one
 * delegate around an n_ function that finds the managed peer for the Java this and forwards the
 * call.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Wraps a Java object that implements com.jalrera.dal.IJalreraVpn so managed code can call it through
	/// the IJalreraVpn interface. No Java callable wrapper is generated, because the Java side already
	/// exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/IJalreraVpn", DoNotGenerateAcw=true)]
	internal class IJalreraVpnInvoker : global::Java.Lang.Object, IJalreraVpn {
		/// <summary>
		/// Peer member table keyed to the Java interface name. It supplies the interface class for
		/// Validate and is what JniPeerMembers returns.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IJalreraVpn", typeof (IJalreraVpnInvoker));

		/// <summary>
		/// Class handle of the interface itself, owned by _members, so nothing here deletes it. It
		/// is used only for the instance check in Validate, while class_ref holds the object's
		/// concrete class.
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
			// Reports the concrete class in class_ref rather than the interface class, so it
			// becomes IntPtr.Zero once Dispose has run.
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, taken in the constructor.
		/// Every GetMethodID below resolves against it, so methods are found on the implementing
		/// class.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Delegate caches are static, so one delegate per Java method is shared by all instances;
		/// each is filled by its Get...Handler method on first request.
		/// </summary>
		static Delegate? cb_getVpnStatus;
		static Delegate? cb_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate? cb_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate? cb_disconnectVpn;

		/// <summary>
		/// Returns the managed peer for a JNI handle; transfer says whether the caller's reference
		/// passes to the runtime.
		/// </summary>
		public static new IJalreraVpn? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJalreraVpn> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the base constructor argument, so a handle whose object does not
			// implement the interface throws InvalidCastException before any wrapper state exists.
			// The message names the object's actual Java class.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				        $"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'com.jalrera.dal.IJalreraVpn'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference at most once: zeroing it afterwards makes a
			// second Dispose skip DeleteGlobalRef. Base disposal runs last, after the class
			// reference is gone.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IJalreraVpnInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference before the local one is freed.
			var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
		}
		
		static Delegate GetGetVpnStatusHandler ()
		{
			// Wraps n_GetVpnStatus on first request and returns the same delegate afterwards.
			if (cb_getVpnStatus == null)
				cb_getVpnStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetVpnStatus));
			return cb_getVpnStatus;
		}
		
		static int n_GetVpnStatus (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the Java this reference with the calling frame. The managed
			// peer's VpnStatus value is returned unchanged as the Java int.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IJalreraVpn> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.VpnStatus;
			return __ret;
		}
#pragma warning disable 0169
		static Delegate GetConnectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLZ_I (n_ConnectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z));
			return cb_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		}
		
		static int n_ConnectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IJalreraVpn> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Each string argument is copied into a managed string with DoNotTransfer, so the
			// Java-side references stay owned by the caller; the boolean p3 arrives already
			// converted.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ConnectPPTP (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169
		
		IntPtr id_getVpnStatus;
		public unsafe int VpnStatus {
			get {
				// The method ID is cached per instance on first read. A JNI method ID stays valid
				// while its class is loaded, which the global reference in class_ref guarantees.
				if (id_getVpnStatus == IntPtr.Zero)
					id_getVpnStatus = JNIEnv.GetMethodID (class_ref, "getVpnStatus", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getVpnStatus);
			}
		}
		
		IntPtr id_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		
		public unsafe int ConnectPPTP (string? p0, string? p1, string? p2, bool p3)
		{
			// Descriptor means three java.lang.String parameters and a boolean (Z), returning int
			// (I); GetMethodID fails to find the method if it differs from the Java declaration.
			if (id_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
				id_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "connectPPTP", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)I");
			// Each string becomes a new local reference that must live through the call and is
			// deleted right after it, keeping the frame's limited local-reference table from
			// filling on repeated calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Four stack slots in the order of the Java signature: three string references, then
			// the boolean. The buffer ends with the method, so it must not be kept.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			// The int returned by Java is passed back unchanged; what its values mean is decided
			// by the Java implementation.
			int __ret = JNIEnv.CallIntMethod (Handle, id_connectPPTP_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
#pragma warning disable 0169
		static Delegate GetConnectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLI_I (n_ConnectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I));
			return cb_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		}
		
		/// <summary>
		/// Same forwarding as n_ConnectPPTP, except the fourth argument is a Java int passed
		/// straight to ConnectVpn.
		/// </summary>
		static int n_ConnectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IJalreraVpn> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			var p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ConnectVpn (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169
		
		IntPtr id_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I;
		
		public unsafe int ConnectVpn (string? p0, string? p1, string? p2, int p3)
		{
			if (id_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
				id_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "connectVpn", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;I)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			int __ret = JNIEnv.CallIntMethod (Handle, id_connectVpn_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}
#pragma warning disable 0169
		static Delegate GetDisconnectVpnHandler ()
		{
			if (cb_disconnectVpn == null)
				cb_disconnectVpn = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_DisconnectVpn));
			return cb_disconnectVpn;
		}
		
		static int n_DisconnectVpn (IntPtr jnienv, IntPtr native__this)
		{
			// No arguments to convert, so the call is forwarded directly and its int result
			// returned.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IJalreraVpn> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.DisconnectVpn ();
			return __ret;
		}
#pragma warning restore 0169
		
		IntPtr id_disconnectVpn;
		
		public unsafe int DisconnectVpn ()
		{
			// Takes no arguments, so no JValue buffer or local references are needed; the Java int
			// result is returned as-is.
			if (id_disconnectVpn == IntPtr.Zero)
				id_disconnectVpn = JNIEnv.GetMethodID (class_ref, "disconnectVpn", "()I");
			int __ret = JNIEnv.CallIntMethod (Handle, id_disconnectVpn);
			return __ret;
		}
		
	}
}

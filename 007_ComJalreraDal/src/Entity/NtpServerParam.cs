/*
 * Gives managed code access to a Java NtpServerParam object, exposing the string Ntp_server and
 * the long Ntp_timeout through JNI calls to its getters and setters. All method lookups go through
 * the static _members table, keyed by "name.signature" strings. Each property's Register attribute
 * names a handler that lazily builds a delegate for an n_ callback, letting Java reach the managed
 * property. Only a no-argument constructor is offered, so values are set through the properties
 * after the object is created.
 */
#pragma warning disable CS0108, CS1591

using System;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/NtpServerParam", DoNotGenerateAcw=true)]
	public class NtpServerParam : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared by all instances; caches the Java class and the methods resolved on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/NtpServerParam", typeof (NtpServerParam));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper owns the reference.
		/// </summary>
		protected NtpServerParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

				static Delegate? cb_getNtp_server;
#pragma warning disable 0169
		static Delegate GetGetNtp_serverHandler ()
		{
			// The delegate is created on the first request and kept in the static field.
			if (cb_getNtp_server == null)
				cb_getNtp_server = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetNtp_server));
			return cb_getNtp_server;
		}

		static IntPtr n_GetNtp_server (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the Java this without taking ownership and returns the managed string to
			// Java as a new Java string reference.
			return JNIEnv.NewString (GetObject<NtpServerParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Ntp_server);
		}
#pragma warning restore 0169

		static Delegate? cb_setNtp_server_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNtp_server_Ljava_lang_String_Handler ()
		{
			if (cb_setNtp_server_Ljava_lang_String_ == null)
				cb_setNtp_server_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetNtp_server_Ljava_lang_String_));
			return cb_setNtp_server_Ljava_lang_String_;
		}

		static void n_SetNtp_server_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ntp_server)
		{
			// Resolves the managed peer and converts the Java string without taking ownership of
			// it, then assigns the value through the managed property.
			global::Com.Jalrera.Dal.Entity.NtpServerParam? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NtpServerParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? ntp_server = JNIEnv.GetString (native_ntp_server, JniHandleOwnership.DoNotTransfer)!;
			__this.Ntp_server = ntp_server;
		}
#pragma warning restore 0169

		public virtual unsafe string? Ntp_server {
			[global::Android.Runtime.Register ("getNtp_server", "()Ljava/lang/String;", "GetGetNtp_serverHandler")]
			get {
				const string __id = "getNtp_server.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef releases the returned local reference once it has been
					// converted.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setNtp_server", "(Ljava/lang/String;)V", "GetSetNtp_server_Ljava_lang_String_Handler")]
			set {
				const string __id = "setNtp_server.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released in finally, so an exception from the Java setter still frees the
					// local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getNtp_timeout;
#pragma warning disable 0169
		static Delegate GetGetNtp_timeoutHandler ()
		{
			if (cb_getNtp_timeout == null)
				cb_getNtp_timeout = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetNtp_timeout));
			return cb_getNtp_timeout;
		}

		static long n_GetNtp_timeout (IntPtr jnienv, IntPtr native__this)
		{
			// A long crosses JNI by value, matching the J in the signature, so nothing needs
			// converting or freeing.
			return GetObject<NtpServerParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Ntp_timeout;
		}
#pragma warning restore 0169

		static Delegate? cb_setNtp_timeout_J;
#pragma warning disable 0169
		static Delegate GetSetNtp_timeout_JHandler ()
		{
			if (cb_setNtp_timeout_J == null)
				cb_setNtp_timeout_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetNtp_timeout_J));
			return cb_setNtp_timeout_J;
		}

		static void n_SetNtp_timeout_J (IntPtr jnienv, IntPtr native__this, long ntp_timeout)
		{
			global::Com.Jalrera.Dal.Entity.NtpServerParam? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NtpServerParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Ntp_timeout = ntp_timeout;
		}
#pragma warning restore 0169

		public virtual unsafe long Ntp_timeout {
			[global::Android.Runtime.Register ("getNtp_timeout", "()J", "GetGetNtp_timeoutHandler")]
			get {
				const string __id = "getNtp_timeout.()J";
				try {
					// InvokeVirtualInt64Method matches the J return type of getNtp_timeout.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setNtp_timeout", "(J)V", "GetSetNtp_timeout_JHandler")]
			set {
				const string __id = "setNtp_timeout.(J)V";
				// The long is stored directly in the single argument slot; no reference is
				// created, so the finally block is empty.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe NtpServerParam ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already exists for this instance, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creation happens in steps: StartCreateInstance produces the Java object for the
			// runtime type, SetHandle binds it to this wrapper, and FinishCreateInstance completes
			// construction.
			var native = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (native.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}

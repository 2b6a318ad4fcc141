#pragma warning disable CS0108, CS1591

using System;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/OCRMRZExResult", DoNotGenerateAcw=true)]
	public class OCRMRZExResult : global::Com.Jalrera.Dal.Entity.OCRResult
	{
		/// <summary>
		/// Keyed to this class's Java name, so the methods looked up here belong to OCRMRZExResult.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/OCRMRZExResult", typeof (OCRMRZExResult));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's own table rather than one from the base class.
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
		/// Passes an existing Java reference up the base chain; transfer decides who owns it.
		/// </summary>
		protected OCRMRZExResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

				static Delegate? cb_getMRZResult;
#pragma warning disable 0169
		static Delegate GetGetMRZResultHandler ()
		{
			if (cb_getMRZResult == null)
				cb_getMRZResult = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetMRZResult));
			return cb_getMRZResult;
		}

		static IntPtr n_GetMRZResult (IntPtr jnienv, IntPtr native__this)
		{
			// Converts MRZResult to a new Java string for the caller; the reference to the Java
			// this is not taken over.
			return JNIEnv.NewString (GetObject<OCRMRZExResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.MRZResult);
		}
#pragma warning restore 0169

		static Delegate? cb_setMRZResult_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMRZResult_Ljava_lang_String_Handler ()
		{
			if (cb_setMRZResult_Ljava_lang_String_ == null)
				cb_setMRZResult_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetMRZResult_Ljava_lang_String_));
			return cb_setMRZResult_Ljava_lang_String_;
		}

		static void n_SetMRZResult_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_MRZResult)
		{
			global::Com.Jalrera.Dal.Entity.OCRMRZExResult? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.OCRMRZExResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java string is converted without taking ownership, since its reference
			// belongs to the caller.
			string? MRZResult = JNIEnv.GetString (native_MRZResult, JniHandleOwnership.DoNotTransfer)!;
			__this.MRZResult = MRZResult;
		}
#pragma warning restore 0169

		public virtual unsafe string? MRZResult {
			[global::Android.Runtime.Register ("getMRZResult", "()Ljava/lang/String;", "GetGetMRZResultHandler")]
			get {
				const string __id = "getMRZResult.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef converts the result and releases the local reference in one
					// step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMRZResult", "(Ljava/lang/String;)V", "GetSetMRZResult_Ljava_lang_String_Handler")]
			set {
				const string __id = "setMRZResult.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the setter's own local reference even when the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe OCRMRZExResult ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Uses the runtime type, so a managed subclass maps to its own Java class.
			var native = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (native.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}

/*
 * Wraps a Java object that implements the com.cydarex.retail.library.api.Failure interface so
 * managed code can call its invoke method, and lets Java reach a managed IFailure through
 * n_Invoke. The constructor checks the handle against the interface class, then keeps a global
 * reference to the object's own runtime class in class_ref. That reference is what ThresholdClass
 * returns and what Invoke uses to find its method ID, and Dispose deletes it.
 */
using System;
using Android.Runtime;

#pragma warning disable CS0414

namespace Com.Cydarex.Retail.Library.Api {
	/// <summary>
	/// Lets managed code call invoke on a Java object that implements
	/// com.cydarex.retail.library.api.Failure.
	/// </summary>
	[Register ("com/cydarex/retail/library/api/Failure", DoNotGenerateAcw=true)]
	internal class IFailureInvoker : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.IFailure {
		/// <summary>
		/// Global reference to the wrapped object's runtime Java class, not the interface class; it
		/// is zero once the wrapper is disposed.
		/// </summary>
		nint class_ref;

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/Failure", typeof (IFailureInvoker));

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Com.Cydarex.Retail.Library.Api.IFailure? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.IFailure> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement Failure
		/// throws InvalidCastException naming both classes and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf  (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.cydarex.retail.library.api.Failure"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted once and the field zeroed, so a repeated Dispose
			// does not delete it again.
			if (class_ref != IntPtr.Zero) {
				JNIEnv.DeleteGlobalRef (class_ref);
			}
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFailureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is promoted to a global one for the
			// wrapper's lifetime and the local one freed at once.
			var local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_invoke_Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-callable delegate for n_Invoke on first use and returns the cached one
		/// after that.
		/// </summary>
		static Delegate GetInvoke_Ljava_lang_Object_Handler ()
		{
			if (cb_invoke_Ljava_lang_Object_ == null)
				cb_invoke_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Invoke_Ljava_lang_Object_);
			return cb_invoke_Ljava_lang_Object_;
		}

		/// <summary>
		/// Maps the Java receiver and argument to managed objects without taking ownership of
		/// either handle, then calls Invoke on the managed IFailure.
		/// </summary>
		static void n_Invoke_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Com.Cydarex.Retail.Library.Api.IFailure? __this = global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.IFailure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.Invoke (result!);
		}
#pragma warning restore 0169

		IntPtr id_invoke_Ljava_lang_Object_;
		public unsafe void Invoke (global::Java.Lang.Object result)
		{
			// The method ID is looked up on the object's runtime class the first time this wrapper
			// calls invoke, then reused from id_invoke_Ljava_lang_Object_.
			if (id_invoke_Ljava_lang_Object_ == IntPtr.Zero)
				id_invoke_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "invoke", "(Ljava/lang/Object;)V");
			// The argument becomes a local reference for CallVoidMethod, which dispatches
			// virtually to the object's invoke; the reference is deleted after the call returns.
			IntPtr native_result = JNIEnv.ToLocalJniHandle (result);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_result);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_invoke_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_result);
		}

	}
}

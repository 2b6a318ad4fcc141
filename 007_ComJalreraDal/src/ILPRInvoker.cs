/*
 * Lets managed code call an existing Java object through the ILPR interface by making JNI calls on
 * its handle. The constructor checks that the object is an instance of com.jalrera.dal.ILPR. It
 * then keeps a global reference to the object's own class, and every method ID is looked up
 * against that reference on first use and cached per instance. Each interface member also has a
 * static n_ function that turns a raw JNI this-pointer back into a managed ILPR and forwards the
 * call, wrapped in a lazily built delegate. Dispose releases the class reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Invoker that wraps a Java object implementing com.jalrera.dal.ILPR, so that managed code can
	/// call its methods through JNI. DoNotGenerateAcw means no Java callable wrapper is generated,
	/// because the Java side already exists.
	/// </summary>
	[Register ("com/jalrera/dal/ILPR", DoNotGenerateAcw=true)]
	internal class ILPRInvoker : global::Java.Lang.Object, ILPR {

		/// <summary>
		/// Peer member table bound to the Java interface name. java_class_ref and the
		/// JniPeerMembers and ThresholdType overrides all read from it, and as a static field it is
		/// shared by every instance of this invoker.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ILPR", typeof (ILPRInvoker));

		/// <summary>
		/// Handle of the interface class itself, used only by Validate for the instanceof test. It
		/// is not class_ref, which holds the concrete class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass hands out the per-instance class reference, so it reads IntPtr.Zero after
		/// Dispose has cleared the field.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set in the constructor and
		/// released in Dispose. Every GetMethodID lookup in this class is made against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a handle to an ILPR through Java.Lang.Object.GetObject; transfer tells it
		/// whether ownership of the caller's JNI reference passes along.
		/// </summary>
		public static ILPR? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILPR> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object is not an ILPR is
		/// rejected before the base class takes the reference. The InvalidCastException names the
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.jalrera.dal.ILPR'.");
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and zeroes the field, so a second Dispose skips the
		/// delete. The base object is disposed only after that.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global one for the invoker's lifetime, and the local one is freed at
		/// once.
		/// </summary>
		public ILPRInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for n_Close, built on the first GetCloseHandler call and reused afterwards. The
		/// other cb_ fields follow the same lazy pattern.
		/// </summary>
		static System.Delegate? cb_close;
		static unsafe System.Delegate? GetCloseHandler ()
		{
			if (cb_close is null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);

			return cb_close;
		}

		/// <summary>
		/// The this-pointer is wrapped with DoNotTransfer because the JNI reference stays owned by
		/// the caller; the call then goes to the managed Close.
		/// </summary>
		static void n_Close (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		/// <summary>
		/// Method ID, zero until the first Close call looks it up against class_ref. Because the
		/// field belongs to the instance, each invoker does this lookup once.
		/// </summary>
		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close);
		}

		static System.Delegate? cb_isStarted;
		static unsafe System.Delegate? GetIsStartedHandler ()
		{
			if (cb_isStarted is null)
				cb_isStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStarted);

			return cb_isStarted;
		}

		/// <summary>
		/// Hands back the managed IsStarted value as the boolean result that the "()Z" signature
		/// expects.
		/// </summary>
		static bool n_IsStarted (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsStarted;
		}

		IntPtr id_isStarted;
		/// <summary>
		/// Looks up isStarted, which takes no arguments and returns a boolean, on first use. It
		/// calls through on every read, so the state is never cached here.
		/// </summary>
		public unsafe bool IsStarted {
			get {
				if (id_isStarted == IntPtr.Zero)
					id_isStarted = JNIEnv.GetMethodID (class_ref, "isStarted", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isStarted);
			}
		}

		static System.Delegate? cb_isOpened;
		static unsafe System.Delegate? GetIsOpenedHandler ()
		{
			if (cb_isOpened is null)
				cb_isOpened = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpened);

			return cb_isOpened;
		}

		static bool n_IsOpened (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOpened;
		}

		IntPtr id_isOpened;
		/// <summary>
		/// Same lazy lookup as IsStarted, for isOpened; each read makes a fresh JNI call.
		/// </summary>
		public unsafe bool IsOpened {
			get {
				if (id_isOpened == IntPtr.Zero)
					id_isOpened = JNIEnv.GetMethodID (class_ref, "isOpened", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOpened);
			}
		}

		static System.Delegate? cb_open;
		static unsafe System.Delegate? GetOpenHandler ()
		{
			if (cb_open is null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Open);

			return cb_open;
		}

		static void n_Open (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Open ();
		}

		IntPtr id_open;
		public unsafe void Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_open);
		}

		static System.Delegate? cb_setAuthId_Ljava_lang_String_;
		static unsafe System.Delegate? GetSetAuthId_Ljava_lang_String_Handler ()
		{
			if (cb_setAuthId_Ljava_lang_String_ is null)
				cb_setAuthId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthId_Ljava_lang_String_);

			return cb_setAuthId_Ljava_lang_String_;
		}

		static void n_SetAuthId_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string without taking ownership of
			// native_p0, which stays with the caller.
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAuthId (p0);
		}

		IntPtr id_setAuthId_Ljava_lang_String_;
		public unsafe void SetAuthId (string? p0)
		{
			if (id_setAuthId_Ljava_lang_String_ == IntPtr.Zero)
				id_setAuthId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAuthId", "(Ljava/lang/String;)V");
			// NewString makes a local Java string reference that is passed as the single argument.
			// It is deleted after the call, so repeated calls do not fill the local reference
			// table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAuthId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static System.Delegate? cb_setPreviewParam_Landroid_os_Bundle_;
		static unsafe System.Delegate? GetSetPreviewParam_Landroid_os_Bundle_Handler ()
		{
			if (cb_setPreviewParam_Landroid_os_Bundle_ is null)
				cb_setPreviewParam_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPreviewParam_Landroid_os_Bundle_);

			return cb_setPreviewParam_Landroid_os_Bundle_;
		}

		static void n_SetPreviewParam_Landroid_os_Bundle_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPreviewParam (p0);
		}

		IntPtr id_setPreviewParam_Landroid_os_Bundle_;
		public unsafe void SetPreviewParam (global::Android.OS.Bundle? p0)
		{
			if (id_setPreviewParam_Landroid_os_Bundle_ == IntPtr.Zero)
				id_setPreviewParam_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "setPreviewParam", "(Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Bundle is passed as IntPtr.Zero, which Java receives as null; otherwise the
			// Bundle's existing handle is passed, so no reference is created or freed here.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setPreviewParam_Landroid_os_Bundle_, __args);
		}

		static System.Delegate? cb_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_;
		static unsafe System.Delegate? GetStartPreview_IILcom_jalrera_dal_ILPR_ILPRListener_Handler ()
		{
			if (cb_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_ is null)
				cb_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_StartPreview_IILcom_jalrera_dal_ILPR_ILPRListener_);

			return cb_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_;
		}

		static void n_StartPreview_IILcom_jalrera_dal_ILPR_ILPRListener_ (nint jnienv, nint native__this, int p0, int p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The third argument is resolved to the managed listener type before forwarding; the
			// two ints pass through unchanged.
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPRLPRListener> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.StartPreview (p0, p1, p2);
		}

		IntPtr id_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_;
		public unsafe void StartPreview (int p0, int p1, global::Com.Jalrera.Dal.ILPRLPRListener? p2)
		{
			if (id_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_ == IntPtr.Zero)
				id_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_ = JNIEnv.GetMethodID (class_ref, "startPreview", "(IILcom/jalrera/dal/ILPR$ILPRListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startPreview_IILcom_jalrera_dal_ILPR_ILPRListener_, __args);
		}

		static System.Delegate? cb_stopPreview;
		static unsafe System.Delegate? GetStopPreviewHandler ()
		{
			if (cb_stopPreview is null)
				cb_stopPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopPreview);

			return cb_stopPreview;
		}

		static void n_StopPreview (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopPreview ();
		}

		IntPtr id_stopPreview;
		/// <summary>
		/// Takes no arguments; like the other void methods it only caches the ID and calls through.
		/// </summary>
		public unsafe void StopPreview ()
		{
			if (id_stopPreview == IntPtr.Zero)
				id_stopPreview = JNIEnv.GetMethodID (class_ref, "stopPreview", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopPreview);
		}

	}
}

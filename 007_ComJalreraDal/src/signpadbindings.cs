/*
 * Lets managed code call a Java object that implements com.jalrera.dal.ISignPad, and gives Java
 * native entry points that forward each call to the managed ISignPad behind a Java reference. The
 * lifecycle matches the scanner invoker: Validate checks the type, the constructor holds a global
 * reference to the concrete class, method IDs are resolved lazily against it, and Dispose frees
 * it. Most members return a Java int unchanged, while SignStart returns a SignPadResp wrapper.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ISignPad']"
	[Register ("com/jalrera/dal/ISignPad", DoNotGenerateAcw=true)]
	internal class ISignPadInvoker : global::Java.Lang.Object, ISignPad
	{
		/// <summary>
		/// Shared peer member table for this invoker type, keyed by the ISignPad Java interface
		/// name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ISignPad", typeof (ISignPadInvoker));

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
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class; every method ID below is looked
		/// up against it.
		/// </summary>
		IntPtr class_ref;

		public static new ISignPad? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ISignPad> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before the base constructor adopts a handle whose object
		/// does not implement ISignPad.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				    $"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.jalrera.dal.ISignPad'.");
			return handle;
		}

		/// <summary>
		/// Zeroes class_ref after deleting it, so a repeated Dispose does not delete the same
		/// global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class comes back as a local reference; it is promoted to a global one and the local
		/// one is freed immediately.
		/// </summary>
		public ISignPadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Cancel);
			return cb_cancel;
		}

		static int n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			ISignPad __this = global::Java.Lang.Object.GetObject<ISignPad>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Cancel ();
		}
#pragma warning restore 0169

		IntPtr id_cancel;
		/// <summary>
		/// Returns the Java int result as is; this layer gives its values no meaning.
		/// </summary>
		public int Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()I");
			return JNIEnv.CallIntMethod (Handle, id_cancel);
		}

		static Delegate? cb_displayWord_IIBBBI;
#pragma warning disable 0169
		static Delegate GetDisplayWord_IIBBBIHandler ()
		{
			if (cb_displayWord_IIBBBI == null)
				cb_displayWord_IIBBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIBBBI_I) n_DisplayWord_IIBBBI);
			return cb_displayWord_IIBBBI;
		}

		static int n_DisplayWord_IIBBBI (IntPtr jnienv, IntPtr native__this, int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5)
		{
			ISignPad __this = global::Java.Lang.Object.GetObject<ISignPad>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DisplayWord (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		IntPtr id_displayWord_IIBBBI;
		public unsafe int DisplayWord (int p0, int p1, sbyte p2, sbyte p3, sbyte p4, int p5)
		{
			if (id_displayWord_IIBBBI == IntPtr.Zero)
				id_displayWord_IIBBBI = JNIEnv.GetMethodID (class_ref, "displayWord", "(IIBBBI)I");
			// Six slots filled in signature order; a mismatch with the signature would corrupt the
			// arguments Java reads.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			return JNIEnv.CallIntMethod (Handle, id_displayWord_IIBBBI, __args);
		}

		static Delegate? cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
#pragma warning disable 0169
		static Delegate GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler ()
		{
			if (cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ == null)
				cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPort_Lcom_jalrera_dal_entity_EUartPort_);
			return cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		}

		static void n_SetPort_Lcom_jalrera_dal_entity_EUartPort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISignPad __this = global::Java.Lang.Object.GetObject<ISignPad>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java port object without taking ownership of the caller's reference.
			global::Com.Jalrera.Dal.Entity.EUartPort p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort>(native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPort (p0);
		}
#pragma warning restore 0169

		IntPtr id_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		public unsafe void SetPort (global::Com.Jalrera.Dal.Entity.EUartPort? p0)
		{
			if (id_setPort_Lcom_jalrera_dal_entity_EUartPort_ == IntPtr.Zero)
				id_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNIEnv.GetMethodID (class_ref, "setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V");
			JValue* __args = stackalloc JValue [1];
			// A null managed port is passed as a zero handle, which Java receives as null;
			// otherwise the peer's existing handle is borrowed, not copied.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setPort_Lcom_jalrera_dal_entity_EUartPort_, __args);
		}

		static Delegate? cb_showIdleScreen;
#pragma warning disable 0169
		static Delegate GetShowIdleScreenHandler ()
		{
			if (cb_showIdleScreen == null)
				cb_showIdleScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ShowIdleScreen);
			return cb_showIdleScreen;
		}

		static int n_ShowIdleScreen (IntPtr jnienv, IntPtr native__this)
		{
			ISignPad __this = global::Java.Lang.Object.GetObject<ISignPad>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ShowIdleScreen ();
		}
#pragma warning restore 0169

		IntPtr id_showIdleScreen;
		/// <summary>
		/// Calls showIdleScreen with no arguments and returns its int result unchanged.
		/// </summary>
		public int ShowIdleScreen ()
		{
			if (id_showIdleScreen == IntPtr.Zero)
				id_showIdleScreen = JNIEnv.GetMethodID (class_ref, "showIdleScreen", "()I");
			return JNIEnv.CallIntMethod (Handle, id_showIdleScreen);
		}

		static Delegate? cb_signStart_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSignStart_Ljava_lang_String_Handler ()
		{
			if (cb_signStart_Ljava_lang_String_ == null)
				cb_signStart_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SignStart_Ljava_lang_String_);
			return cb_signStart_Ljava_lang_String_;
		}

		static IntPtr n_SignStart_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ISignPad __this = global::Java.Lang.Object.GetObject<ISignPad>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string, leaving the caller's reference
			// untouched.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SignStart (p0));
		}
#pragma warning restore 0169

		IntPtr id_signStart_Ljava_lang_String_;
		public unsafe global::Com.Jalrera.Dal.Entity.SignPadResp? SignStart (string? p0)
		{
			if (id_signStart_Ljava_lang_String_ == IntPtr.Zero)
				id_signStart_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "signStart", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/SignPadResp;");
			// NewString creates a local Java string reference that must outlive the call below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is wrapped with TransferLocalRef, so its wrapper owns the returned
			// reference, before the argument string is released.
			global::Com.Jalrera.Dal.Entity.SignPadResp? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (JNIEnv.CallObjectMethod (Handle, id_signStart_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the argument string's local reference after the call has returned, keeping the
			// JNI frame from accumulating references.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}
	}
}

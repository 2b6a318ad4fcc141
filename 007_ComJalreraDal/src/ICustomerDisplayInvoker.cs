/*
 * Lets managed code call a Java object that implements the Java interface bound as
 * ICustomerDisplay, and lets Java call managed implementations back. Calls from managed code look
 * up each Java method ID on first use against class_ref and invoke it through JNIEnv with the
 * arguments packed as JValue. In the other direction, each n_ method is reached through a delegate
 * built once by the Get…Handler method that the interface's Register attributes name; it resolves
 * the managed peer and forwards the call. The constructor validates the handle and creates
 * class_ref, and Dispose frees it.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ICustomerDisplay']"
	[global::Android.Runtime.Register ("com/jalrera/dal/ICustomerDisplay", DoNotGenerateAcw=true)]
	internal class ICustomerDisplayInvoker : global::Java.Lang.Object, ICustomerDisplay {

		/// <summary>
		/// Peer metadata keyed by the Java interface name; java_class_ref and ThresholdType are
		/// both read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ICustomerDisplay", typeof (ICustomerDisplayInvoker));

		static IntPtr java_class_ref {
			// This is the interface class and is used only by Validate; the instance methods look
			// up IDs against class_ref, the wrapped object's runtime class.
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
			// Gives the runtime class of the wrapped instance rather than the interface class, so
			// the base type resolves members against the concrete Java class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it and
		/// Dispose deletes it; every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle; transfer states whether ownership of the JNI
		/// reference passes to that peer.
		/// </summary>
		public static new ICustomerDisplay? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICustomerDisplay> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface throws InvalidCastException naming its real class before any peer state is set
		/// up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ICustomerDisplay"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose skips the delete instead of
		/// freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is only valid during the current native
		/// frame; it is promoted to a global reference for later calls and the local one is freed
		/// at once.
		/// </summary>
		public ICustomerDisplayInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate is shared by all instances and stays referenced while Java may
		/// still call it.
		/// </summary>
		static Delegate? cb_getProperty;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate on the first request and returns the same one
		/// afterwards.
		/// </summary>
		static Delegate GetGetPropertyHandler ()
		{
			if (cb_getProperty == null)
				cb_getProperty = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProperty);
			return cb_getProperty;
		}

		/// <summary>
		/// Called from Java. DoNotTransfer leaves the caller's reference to this object untouched,
		/// and the property value is returned to Java as a new local handle.
		/// </summary>
		static IntPtr n_GetProperty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Property);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first read of Property; after that, the cached ID skips the lookup.
		/// </summary>
		IntPtr id_getProperty;
		public unsafe global::Com.Jalrera.Dal.Entity.CustomerDisplayInfo Property {
			get {
				if (id_getProperty == IntPtr.Zero)
					id_getProperty = JNIEnv.GetMethodID (class_ref, "getProperty", "()Lcom/jalrera/dal/entity/CustomerDisplayInfo;");
				// TransferLocalRef hands the local reference returned by the Java call to the
				// managed wrapper, which becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.CustomerDisplayInfo> (JNIEnv.CallObjectMethod (Handle, id_getProperty), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getSignBoardImage;
#pragma warning disable 0169
		static Delegate GetGetSignBoardImageHandler ()
		{
			if (cb_getSignBoardImage == null)
				cb_getSignBoardImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignBoardImage);
			return cb_getSignBoardImage;
		}

		/// <summary>
		/// Same path as n_GetProperty, returning the bitmap as a new local handle.
		/// </summary>
		static IntPtr n_GetSignBoardImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SignBoardImage);
		}
#pragma warning restore 0169

		IntPtr id_getSignBoardImage;
		public unsafe global::Android.Graphics.Bitmap SignBoardImage {
			get {
				if (id_getSignBoardImage == IntPtr.Zero)
					id_getSignBoardImage = JNIEnv.GetMethodID (class_ref, "getSignBoardImage", "()Landroid/graphics/Bitmap;");
				// The returned local reference is owned by the Bitmap wrapper from here on.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod (Handle, id_getSignBoardImage), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_clear_IIII;
#pragma warning disable 0169
		static Delegate GetClear_IIIIHandler ()
		{
			if (cb_clear_IIII == null)
				cb_clear_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIII_V) n_Clear_IIII);
			return cb_clear_IIII;
		}

		/// <summary>
		/// The four ints reach the managed implementation unchanged and in order.
		/// </summary>
		static void n_Clear_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_clear_IIII;
		public unsafe void Clear (int p0, int p1, int p2, int p3)
		{
			if (id_clear_IIII == IntPtr.Zero)
				id_clear_IIII = JNIEnv.GetMethodID (class_ref, "clear", "(IIII)V");
			// The stack buffer lasts only for this call; its slot order must match the (IIII)V
			// signature, so reordering arguments would swap them on the Java side.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_clear_IIII, __args);
		}

		static Delegate? cb_setBackgroundImage_IILandroid_graphics_Bitmap_;
#pragma warning disable 0169
		static Delegate GetSetBackgroundImage_IILandroid_graphics_Bitmap_Handler ()
		{
			if (cb_setBackgroundImage_IILandroid_graphics_Bitmap_ == null)
				cb_setBackgroundImage_IILandroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_SetBackgroundImage_IILandroid_graphics_Bitmap_);
			return cb_setBackgroundImage_IILandroid_graphics_Bitmap_;
		}

		static void n_SetBackgroundImage_IILandroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p2 is nullable, so a null bitmap from Java is passed on as null; DoNotTransfer
			// leaves the caller's reference untouched.
			global::Android.Graphics.Bitmap? p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetBackgroundImage (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_setBackgroundImage_IILandroid_graphics_Bitmap_;
		public unsafe void SetBackgroundImage (int p0, int p1, global::Android.Graphics.Bitmap? p2)
		{
			if (id_setBackgroundImage_IILandroid_graphics_Bitmap_ == IntPtr.Zero)
				id_setBackgroundImage_IILandroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "setBackgroundImage", "(IILandroid/graphics/Bitmap;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A null bitmap is sent as a zero handle, which JNI receives as Java null; otherwise
			// the bitmap's own handle is passed, so no new reference has to be deleted afterwards.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setBackgroundImage_IILandroid_graphics_Bitmap_, __args);
		}

		static Delegate? cb_setBackgroundSolid_I;
#pragma warning disable 0169
		static Delegate GetSetBackgroundSolid_IHandler ()
		{
			if (cb_setBackgroundSolid_I == null)
				cb_setBackgroundSolid_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBackgroundSolid_I);
			return cb_setBackgroundSolid_I;
		}

		/// <summary>
		/// Forwards the single int to the managed implementation.
		/// </summary>
		static void n_SetBackgroundSolid_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetBackgroundSolid (p0);
		}
#pragma warning restore 0169

		IntPtr id_setBackgroundSolid_I;
		public unsafe void SetBackgroundSolid (int p0)
		{
			if (id_setBackgroundSolid_I == IntPtr.Zero)
				id_setBackgroundSolid_I = JNIEnv.GetMethodID (class_ref, "setBackgroundSolid", "(I)V");
			// One slot, matching the (I)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setBackgroundSolid_I, __args);
		}

		static Delegate? cb_setBrightness_I;
#pragma warning disable 0169
		static Delegate GetSetBrightness_IHandler ()
		{
			if (cb_setBrightness_I == null)
				cb_setBrightness_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBrightness_I);
			return cb_setBrightness_I;
		}

		/// <summary>
		/// Forwards the single int to the managed implementation.
		/// </summary>
		static void n_SetBrightness_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetBrightness (p0);
		}
#pragma warning restore 0169

		IntPtr id_setBrightness_I;
		public unsafe void SetBrightness (int p0)
		{
			if (id_setBrightness_I == IntPtr.Zero)
				id_setBrightness_I = JNIEnv.GetMethodID (class_ref, "setBrightness", "(I)V");
			// One slot, matching the (I)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setBrightness_I, __args);
		}

		static Delegate? cb_setFont_II;
#pragma warning disable 0169
		static Delegate GetSetFont_IIHandler ()
		{
			if (cb_setFont_II == null)
				cb_setFont_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetFont_II);
			return cb_setFont_II;
		}

		/// <summary>
		/// Forwards both ints in the order Java supplied them.
		/// </summary>
		static void n_SetFont_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFont (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setFont_II;
		public unsafe void SetFont (int p0, int p1)
		{
			if (id_setFont_II == IntPtr.Zero)
				id_setFont_II = JNIEnv.GetMethodID (class_ref, "setFont", "(II)V");
			// Slot order follows the (II)V signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setFont_II, __args);
		}

		static Delegate? cb_setText_IILjava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetText_IILjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setText_IILjava_lang_String_Ljava_lang_String_ == null)
				cb_setText_IILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIILL_V) n_SetText_IILjava_lang_String_Ljava_lang_String_);
			return cb_setText_IILjava_lang_String_Ljava_lang_String_;
		}

		static void n_SetText_IILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both Java strings are copied into managed strings; the caller keeps ownership of the
			// original references.
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string? p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SetText (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_setText_IILjava_lang_String_Ljava_lang_String_;
		public unsafe void SetText (int p0, int p1, string? p2, string? p3)
		{
			if (id_setText_IILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setText_IILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setText", "(IILjava/lang/String;Ljava/lang/String;)V");
			// NewString creates one local reference per string for the call's arguments; both are
			// released once CallVoidMethod returns.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_setText_IILjava_lang_String_Ljava_lang_String_, __args);
			// Deleted only after the call, because the Java method reads both strings while it
			// runs.
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate? cb_startSignBoard_I;
#pragma warning disable 0169
		static Delegate GetStartSignBoard_IHandler ()
		{
			if (cb_startSignBoard_I == null)
				cb_startSignBoard_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_StartSignBoard_I);
			return cb_startSignBoard_I;
		}

		/// <summary>
		/// Forwards the single int to the managed implementation.
		/// </summary>
		static void n_StartSignBoard_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ICustomerDisplay __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ICustomerDisplay> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartSignBoard (p0);
		}
#pragma warning restore 0169

		IntPtr id_startSignBoard_I;
		public unsafe void StartSignBoard (int p0)
		{
			if (id_startSignBoard_I == IntPtr.Zero)
				id_startSignBoard_I = JNIEnv.GetMethodID (class_ref, "startSignBoard", "(I)V");
			// One slot, matching the (I)V signature; the method ID is cached in
			// id_startSignBoard_I after its first lookup.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_startSignBoard_I, __args);
		}

	}
}

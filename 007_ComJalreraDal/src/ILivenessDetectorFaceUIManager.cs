/*
 * Declares the managed form of a nested Java callback interface with five preview and message
 * operations, plus an invoker that wraps a Java object implementing it. Each interface method's
 * Register attribute names a Get...Handler method on the invoker. That handler builds and caches
 * the delegate that Java calls when a managed class implements the interface. The delegate's n_
 * method finds the managed peer and forwards the call. In the other direction, the invoker's
 * public methods resolve JNI method IDs on the object's runtime class, cache them, and call into
 * Java. Only StartPreview and SetMessage carry arguments.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <java-name>
	/// com/jalrera/dal/ILivenessDetector$IFaceUIManager
	/// </java-name>
	[Register ("com/jalrera/dal/ILivenessDetector$IFaceUIManager", "", "Com.Jalrera.Dal.ILivenessDetectorFaceUIManagerInvoker")]
	public interface ILivenessDetectorFaceUIManager : global::Java.Lang.IObject {

		/// <java-name>
		/// detectFinish
		/// </java-name>
		[Register ("detectFinish", "()V", "GetDetectFinishHandler:Com.Jalrera.Dal.ILivenessDetectorFaceUIManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void DetectFinish();

		/// <java-name>
		/// setMessage
		/// </java-name>
		[Register ("setMessage", "(I)V", "GetSetMessage_IHandler:Com.Jalrera.Dal.ILivenessDetectorFaceUIManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void SetMessage(int p0);

		/// <java-name>
		/// showPreview
		/// </java-name>
		[Register ("showPreview", "()V", "GetShowPreviewHandler:Com.Jalrera.Dal.ILivenessDetectorFaceUIManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void ShowPreview();

		/// <java-name>
		/// startPreview
		/// </java-name>
		[Register ("startPreview", "(Landroid/os/Bundle;)V", "GetStartPreview_Landroid_os_Bundle_Handler:Com.Jalrera.Dal.ILivenessDetectorFaceUIManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void StartPreview(global::Android.OS.Bundle p0);

		/// <java-name>
		/// stopPreview
		/// </java-name>
		[Register ("stopPreview", "()V", "GetStopPreviewHandler:Com.Jalrera.Dal.ILivenessDetectorFaceUIManagerInvoker, ZenbeNia.Droid.JalreraBindings")]
		void StopPreview();
	}
	/// <java-name>
	/// com/jalrera/dal/ILivenessDetector$IFaceUIManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/ILivenessDetector$IFaceUIManager", DoNotGenerateAcw=true)]
	internal class ILivenessDetectorFaceUIManagerInvoker : global::Java.Lang.Object, ILivenessDetectorFaceUIManager {

		/// <summary>
		/// Keyed by the JNI name of the nested interface, where "$" separates the inner type from
		/// its outer type.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/jalrera/dal/ILivenessDetector$IFaceUIManager", typeof(ILivenessDetectorFaceUIManagerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Method IDs are resolved against
		/// it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				// Hands the base class the concrete class captured in the constructor rather than
				// the interface class.
				return class_ref;
			}
		}

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public static new ILivenessDetectorFaceUIManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILivenessDetectorFaceUIManager> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so a mismatched object is
			// rejected before the wrapper exists. The message uses a dot in place of "$".
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				          JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ILivenessDetector.IFaceUIManager"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it makes repeated Dispose calls harmless for this
			// reference.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILivenessDetectorFaceUIManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class lookup gives a frame-local reference, which is turned into a global one so
			// it outlives this call, and the local one is freed immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_detectFinish;
		static Delegate GetDetectFinishHandler ()
		{
			// Lazily created and cached in a static field, so the delegate Java holds stays alive
			// and is built only once.
			if (cb_detectFinish == null)
				cb_detectFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DetectFinish);
			return cb_detectFinish;
		}

		static void n_DetectFinish (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the Java caller while the
			// managed implementation runs.
			global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DetectFinish ();
		}

		IntPtr id_detectFinish;
		public void DetectFinish ()
		{
			// Resolved once per instance against the runtime class and reused on later calls.
			// "()V" means no arguments and no result.
			if (id_detectFinish == IntPtr.Zero)
				id_detectFinish = JNIEnv.GetMethodID (class_ref, "detectFinish", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_detectFinish);
		}

		static Delegate cb_setMessage_I;
		static Delegate GetSetMessage_IHandler ()
		{
			if (cb_setMessage_I == null)
				cb_setMessage_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMessage_I);
			return cb_setMessage_I;
		}

		static void n_SetMessage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The Java int arrives unchanged and is forwarded as the message value; no mapping of
			// its meaning happens here.
			global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMessage (p0);
		}

		IntPtr id_setMessage_I;
		public unsafe void SetMessage (int p0)
		{
			if (id_setMessage_I == IntPtr.Zero)
				id_setMessage_I = JNIEnv.GetMethodID (class_ref, "setMessage", "(I)V");
			// One JValue on the stack carries the int for "(I)V".
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setMessage_I, __args);
		}

		static Delegate cb_showPreview;
		static Delegate GetShowPreviewHandler ()
		{
			if (cb_showPreview == null)
				cb_showPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowPreview);
			return cb_showPreview;
		}

		static void n_ShowPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowPreview ();
		}

		IntPtr id_showPreview;
		public void ShowPreview ()
		{
			if (id_showPreview == IntPtr.Zero)
				id_showPreview = JNIEnv.GetMethodID (class_ref, "showPreview", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_showPreview);
		}

		static Delegate cb_startPreview_Landroid_os_Bundle_;
		static Delegate GetStartPreview_Landroid_os_Bundle_Handler ()
		{
			if (cb_startPreview_Landroid_os_Bundle_ == null)
				cb_startPreview_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StartPreview_Landroid_os_Bundle_);
			return cb_startPreview_Landroid_os_Bundle_;
		}

		static void n_StartPreview_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Bundle without taking ownership. A zero handle yields a null Bundle,
			// which is passed on as null.
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartPreview (p0);
		}

		IntPtr id_startPreview_Landroid_os_Bundle_;
		public unsafe void StartPreview (global::Android.OS.Bundle p0)
		{
			if (id_startPreview_Landroid_os_Bundle_ == IntPtr.Zero)
				id_startPreview_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "startPreview", "(Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Bundle becomes a zero handle, which Java receives as null. Otherwise the
			// Bundle's own handle is passed without copying.
			__args [0] = new JValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_startPreview_Landroid_os_Bundle_, __args);
		}

		static Delegate cb_stopPreview;
		static Delegate GetStopPreviewHandler ()
		{
			if (cb_stopPreview == null)
				cb_stopPreview = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopPreview);
			return cb_stopPreview;
		}

		static void n_StopPreview (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopPreview ();
		}

		IntPtr id_stopPreview;
		public void StopPreview ()
		{
			// Same cached-ID pattern as the other no-argument calls, using "()V".
			if (id_stopPreview == IntPtr.Zero)
				id_stopPreview = JNIEnv.GetMethodID (class_ref, "stopPreview", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stopPreview);
		}
	}
}

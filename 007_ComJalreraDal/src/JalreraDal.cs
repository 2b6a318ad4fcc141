/*
 * Lets managed code call Java objects that implement two Java interfaces, and routes calls from
 * Java back into managed implementations. Each invoker checks on construction that its Java handle
 * is an instance of the bound interface, keeps a global reference to the object's runtime class,
 * and looks up each Java method ID on first use, caching it per instance. The static n_ methods
 * run the other way: Java reaches them through delegates that are built once and stored in static
 * fields, and they find the managed peer and forward the call. An implementor class turns the
 * listener's two callbacks into .NET events, and an abstract class carries two integer constants
 * registered under Java field names.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Binds this class to the Java interface name in the attribute; DoNotGenerateAcw means no
	/// Java-side class is produced for it, because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/ILivenessDetector", DoNotGenerateAcw=true)]
	internal class ILivenessDetectorInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ILivenessDetector {
		/// <summary>
		/// Peer metadata shared by every instance of this invoker; java_class_ref below reads the
		/// interface's class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ILivenessDetector", typeof (ILivenessDetectorInvoker));

		/// <summary>
		/// Handle of the interface class itself, used only by Validate; class_ref, by contrast, is
		/// the concrete runtime class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Points base-class member lookups at this instance's concrete runtime class instead of at
		/// the interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance, created in the constructor and deleted in
		/// Dispose; every method ID below is resolved against it. It must be global, since a local
		/// reference is no longer valid once the current JNI frame returns.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base static so callers get the peer typed as the interface; transfer decides
		/// whether the returned peer takes ownership of the handle.
		/// </summary>
		public static new global::Com.Jalrera.Dal.ILivenessDetector? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before the base class takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ILivenessDetector"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference first and then zeroes it, so a second Dispose call skips
		/// DeleteGlobalRef instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference; it is promoted to a global one and the local
		/// one is freed right away so the JNI local slot is not held.
		/// </summary>
		public ILivenessDetectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Built at most once; keeping the delegate in a static field keeps it from being garbage
		/// collected while Java can still call through it.
		/// </summary>
		static Delegate? cb_getCameraModel;
		static Delegate GetGetCameraModelHandler ()
		{
			if (cb_getCameraModel is null)
				cb_getCameraModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCameraModel);
			return cb_getCameraModel;
		}

		/// <summary>
		/// Entry point for Java calls into a managed implementation; DoNotTransfer is used because
		/// the handle belongs to the Java caller. The managed string is returned to Java as a new
		/// local string reference.
		/// </summary>
		static IntPtr n_GetCameraModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CameraModel);
		}
		/// <summary>
		/// Zero means not yet looked up; it is filled on the first read of CameraModel and reused
		/// after that.
		/// </summary>
		IntPtr id_getCameraModel;
		public unsafe string CameraModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='getCameraModel' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1051:Don't call overridable members in constructor", Justification = "Invoker.")]
			get {
				// The signature string must match the Java method exactly, otherwise GetMethodID
				// finds nothing.
				if (id_getCameraModel == IntPtr.Zero)
					id_getCameraModel = JNIEnv.GetMethodID (class_ref, "getCameraModel", "()Ljava/lang/String;");
				// TransferLocalRef makes GetString take ownership of the returned local reference
				// and release it once the string is copied.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCameraModel), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getConfig;
		static Delegate GetGetConfigHandler ()
		{
			if (cb_getConfig is null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfig);
			return cb_getConfig;
		}

		/// <summary>
		/// Reverse path for Config: the managed Bundle goes back to Java as a local reference made
		/// by ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Config);
		}
		IntPtr id_getConfig;
		public unsafe global::Android.OS.Bundle Config {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='ILivenessDetector']/method[@name='getConfig' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1051:Don't call overridable members in constructor", Justification = "Invoker.")]
			get {
				if (id_getConfig == IntPtr.Zero)
					id_getConfig = JNIEnv.GetMethodID (class_ref, "getConfig", "()Landroid/os/Bundle;");
				// Wraps the returned Bundle in a peer that takes ownership of the local reference
				// handed back by the call.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod  (Handle, id_getConfig), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_;
		static Delegate GetDetect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_Handler ()
		{
			if (cb_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ is null)
				cb_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_);
			return cb_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_;
		}

		/// <summary>
		/// Both arguments are wrapped with DoNotTransfer since Java still owns them; a null Java
		/// argument gives a null peer, which the null-forgiving operators let through to Detect.
		/// </summary>
		static void n_Detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener? p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Detect (p0!, p1!);
		}
		IntPtr id_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_;
		public unsafe void Detect (global::Android.OS.Bundle p0, global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener p1)
		{
			if (id_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ == IntPtr.Zero)
				id_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ = JNIEnv.GetMethodID (class_ref, "detect", "(Landroid/os/Bundle;Lcom/jalrera/dal/ILivenessDetector$LivenessDetectListener;)V");
			// Two slots on the stack, filled in the order of the Java signature: Bundle first,
			// then the listener.
			JValue* __args = stackalloc JValue [2];
			// Null becomes a zero handle, which Java sees as null. The cast to Java.Lang.Object is
			// needed to reach Handle on the argument, and it throws InvalidCastException if the
			// argument is not a Java object.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_detect_Landroid_os_Bundle_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_, __args);
		}

		static Delegate? cb_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_;
		static Delegate GetDetectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_Handler ()
		{
			if (cb_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ is null)
				cb_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DetectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_);
			return cb_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_;
		}

		static void n_DetectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DetectLite (p0!);
		}
		IntPtr id_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_;
		/// <summary>
		/// Same call pattern as Detect, but with only the listener argument.
		/// </summary>
		public unsafe void DetectLite (global::Com.Jalrera.Dal.ILivenessDetectorLivenessDetectListener p0)
		{
			if (id_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ == IntPtr.Zero)
				id_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_ = JNIEnv.GetMethodID (class_ref, "detectLite", "(Lcom/jalrera/dal/ILivenessDetector$LivenessDetectListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_detectLite_Lcom_jalrera_dal_ILivenessDetector_LivenessDetectListener_, __args);
		}

		static Delegate? cb_init;
		static Delegate GetInitHandler ()
		{
			if (cb_init is null)
				cb_init = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Init);
			return cb_init;
		}

		static void n_Init (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Init ();
		}
		IntPtr id_init;
		/// <summary>
		/// Two Java overloads share the name init; they are told apart by signature and each keeps
		/// its own cached method ID.
		/// </summary>
		public unsafe void Init ()
		{
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetMethodID (class_ref, "init", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_init);
		}

		static Delegate? cb_init_Landroid_os_Bundle_;
		static Delegate GetInit_Landroid_os_Bundle_Handler ()
		{
			if (cb_init_Landroid_os_Bundle_ is null)
				cb_init_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Init_Landroid_os_Bundle_);
			return cb_init_Landroid_os_Bundle_;
		}

		static void n_Init_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Init (p0!);
		}
		IntPtr id_init_Landroid_os_Bundle_;
		/// <summary>
		/// Bundle overload of init, looked up with the signature "(Landroid/os/Bundle;)V" and
		/// cached separately from the no-argument one.
		/// </summary>
		public unsafe void Init (global::Android.OS.Bundle p0)
		{
			if (id_init_Landroid_os_Bundle_ == IntPtr.Zero)
				id_init_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/os/Bundle;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_init_Landroid_os_Bundle_, __args);
		}

		static Delegate? cb_release;
		static Delegate GetReleaseHandler ()
		{
			if (cb_release is null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}
		IntPtr id_release;
		/// <summary>
		/// Plain no-argument, no-result call; the ID is looked up once and then reused.
		/// </summary>
		public unsafe void Release ()
		{
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_release);
		}

		static Delegate? cb_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_;
		static Delegate GetSetFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_Handler ()
		{
			if (cb_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_ is null)
				cb_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_);
			return cb_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_;
		}

		static void n_SetFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFaceUICallBack (p0!);
		}
		IntPtr id_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_;
		/// <summary>
		/// The dollar sign in the signature names a nested interface inside ILivenessDetector;
		/// writing it with a dot would make the lookup fail.
		/// </summary>
		public unsafe void SetFaceUICallBack (global::Com.Jalrera.Dal.ILivenessDetectorFaceUIManager p0)
		{
			if (id_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_ == IntPtr.Zero)
				id_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_ = JNIEnv.GetMethodID (class_ref, "setFaceUICallBack", "(Lcom/jalrera/dal/ILivenessDetector$IFaceUIManager;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setFaceUICallBack_Lcom_jalrera_dal_ILivenessDetector_IFaceUIManager_, __args);
		}

		static Delegate? cb_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_;
		static Delegate GetSetLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_Handler ()
		{
			if (cb_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_ is null)
				cb_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_);
			return cb_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_;
		}

		static void n_SetLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.ILivenessDetectorPreviewFrame? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetectorPreviewFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetLiteUICallback (p0!);
		}
		IntPtr id_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_;
		/// <summary>
		/// Same pattern as SetFaceUICallBack, bound to the nested IPreviewFrame interface.
		/// </summary>
		public unsafe void SetLiteUICallback (global::Com.Jalrera.Dal.ILivenessDetectorPreviewFrame p0)
		{
			if (id_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_ == IntPtr.Zero)
				id_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_ = JNIEnv.GetMethodID (class_ref, "setLiteUICallback", "(Lcom/jalrera/dal/ILivenessDetector$IPreviewFrame;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_setLiteUICallback_Lcom_jalrera_dal_ILivenessDetector_IPreviewFrame_, __args);
		}

		static Delegate? cb_stop;
		static Delegate GetStopHandler ()
		{
			if (cb_stop is null)
				cb_stop = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Stop);
			return cb_stop;
		}

		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.ILivenessDetector __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILivenessDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Stop ();
		}
		IntPtr id_stop;
		/// <summary>
		/// Last of the forwarded calls; it follows the same lazy-ID, no-argument pattern as Init
		/// and Release.
		/// </summary>
		public unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stop);
		}

	}

	/// <summary>
	/// Invoker for the nested Java listener interface, using the same checks and reference handling
	/// as the invoker above.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/ILPR$ILPRListener", DoNotGenerateAcw=true)]
	internal class ILPRLPRListenerInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ILPRLPRListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ILPR$ILPRListener", typeof (ILPRLPRListenerInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Com.Jalrera.Dal.ILPRLPRListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPRLPRListener> (handle, transfer);
		}

		/// <summary>
		/// The error message gives the Java name with dots, while the registration above uses the
		/// JNI form with a dollar sign.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.ILPR.ILPRListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILPRLPRListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		static Delegate? cb_onError_I;
		static Delegate GetOnError_IHandler ()
		{
			if (cb_onError_I is null)
				cb_onError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnError_I);
			return cb_onError_I;
		}

		/// <summary>
		/// The int argument arrives as a plain value, so it needs no handle conversion before being
		/// forwarded.
		/// </summary>
		static void n_OnError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.ILPRLPRListener __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPRLPRListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0);
		}
		IntPtr id_onError_I;
		public unsafe void OnError (int p0)
		{
			if (id_onError_I == IntPtr.Zero)
				id_onError_I = JNIEnv.GetMethodID (class_ref, "onError", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// The int is stored in the argument slot directly; no null check applies to a value
			// type.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onError_I, __args);
		}

		static Delegate? cb_onSuccess_Lcom_jalrera_dal_entity_LPRResult_;
		static Delegate GetOnSuccess_Lcom_jalrera_dal_entity_LPRResult_Handler ()
		{
			if (cb_onSuccess_Lcom_jalrera_dal_entity_LPRResult_ is null)
				cb_onSuccess_Lcom_jalrera_dal_entity_LPRResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Lcom_jalrera_dal_entity_LPRResult_);
			return cb_onSuccess_Lcom_jalrera_dal_entity_LPRResult_;
		}

		static void n_OnSuccess_Lcom_jalrera_dal_entity_LPRResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.ILPRLPRListener __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ILPRLPRListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.LPRResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LPRResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0!);
		}
		IntPtr id_onSuccess_Lcom_jalrera_dal_entity_LPRResult_;
		/// <summary>
		/// The parameter is the concrete LPRResult peer type, so Handle is read without a cast; a
		/// null result is passed to Java as null.
		/// </summary>
		public unsafe void OnSuccess (global::Com.Jalrera.Dal.Entity.LPRResult? p0)
		{
			if (id_onSuccess_Lcom_jalrera_dal_entity_LPRResult_ == IntPtr.Zero)
				id_onSuccess_Lcom_jalrera_dal_entity_LPRResult_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Lcom/jalrera/dal/entity/LPRResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : p0.Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onSuccess_Lcom_jalrera_dal_entity_LPRResult_, __args);
		}

	}

	/// <summary>
	/// Carries the int that OnError received to subscribers of the implementor's error event.
	/// </summary>
	public class ILPRErrorEventArgs : global::System.EventArgs
	{

		public ILPRErrorEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;
		public int P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Carries the result given to OnSuccess; P0 may be null, since the implementor forwards
	/// whatever arrived.
	/// </summary>
	public class ILPRSuccessEventArgs : global::System.EventArgs
	{

		public ILPRSuccessEventArgs (global::Com.Jalrera.Dal.Entity.LPRResult? p0)
		{
			this.p0 = p0;
		}

		global::Com.Jalrera.Dal.Entity.LPRResult? p0;
		public global::Com.Jalrera.Dal.Entity.LPRResult? P0 {
			get { return p0; }
		}
	}


	/// <summary>
	/// Registered without DoNotGenerateAcw, so a Java-side class of this name exists and Java can
	/// call this managed object as a listener.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/jalrera/dal/ILPR_ILPRListenerImplementor")]
	internal sealed class ILPRLPRListenerImplementor : global::Java.Lang.Object, global::Com.Jalrera.Dal.ILPRLPRListener {

		/// <summary>
		/// Passed as the sender of every event this implementor raises.
		/// </summary>
		object sender;

		/// <summary>
		/// StartCreateInstance creates the Java object and the base constructor takes ownership of
		/// its local reference; FinishCreateInstance then runs the Java no-argument constructor
		/// once the managed peer is bound to the handle.
		/// </summary>
		public ILPRLPRListenerImplementor (object sender) : base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/jalrera/dal/ILPR_ILPRListenerImplementor", "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Com.Jalrera.Dal.ILPRErrorEventArgs>? OnErrorHandler;
		public void OnError (int p0)
		{
			// The handler is copied to a local first, so if another thread unsubscribes between
			// the null check and the call, that cannot cause a NullReferenceException.
			var __h = OnErrorHandler;
			if (__h is not null)
				__h (sender, new global::Com.Jalrera.Dal.ILPRErrorEventArgs (p0));
		}

		public global::System.EventHandler<global::Com.Jalrera.Dal.ILPRSuccessEventArgs>? OnSuccessHandler;
		public void OnSuccess (global::Com.Jalrera.Dal.Entity.LPRResult? p0)
		{
			var __h = OnSuccessHandler;
			if (__h is not null)
				__h (sender, new global::Com.Jalrera.Dal.ILPRSuccessEventArgs (p0!));
		}

		/// <summary>
		/// True only when neither event has a subscriber, so a caller can tell that the implementor
		/// no longer serves any handler.
		/// </summary>
		internal static bool __IsEmpty (global::Com.Jalrera.Dal.ILPRLPRListenerImplementor self)
		{
			return self.OnErrorHandler is null && self.OnSuccessHandler is null;
		}
	}

	/// <summary>
	/// Holds only the two constants bound to Java fields TYPE_CHN (2) and TYPE_IND (1); the
	/// internal constructor blocks subclasses outside this assembly.
	/// </summary>
	[global::Android.Runtime.Register ("com/jalrera/dal/ILPR", DoNotGenerateAcw=true)]
	public abstract class LPR : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("TYPE_CHN")]
		public const int TypeChn = (int) 2;

		[global::Android.Runtime.Register ("TYPE_IND")]
		public const int TypeInd = (int) 1;

		internal LPR ()
		{
		}
	}

	/// <summary>
	/// Marked obsolete with error set to true, so any use fails to compile; the private constructor
	/// also blocks creating or subclassing it.
	/// </summary>
	[global::System.Obsolete ("Use the 'LPR' type. This type will be removed in a future release.", true)]
	[global::Android.Runtime.Register ("com/jalrera/dal/ILPR", DoNotGenerateAcw=true)]
	public abstract class LPRConsts : global::Com.Jalrera.Dal.LPR {
		private LPRConsts ()
		{
		}
	}

}

/*
 * Lets managed code use two Java types through JNI. The first is a configurator class whose
 * configureWebView method can be called from C# or overridden in C#. The second is an invoker that
 * wraps any Java object implementing the bitmap callback interface, so its error and finished
 * methods can be called from managed code. Managed-to-Java calls go through a static
 * JniPeerMembers table keyed by Java class name and method signature. Java-to-managed calls arrive
 * at static n_ methods, which look up the managed peer for the incoming handle and forward to the
 * member. Each handler delegate is built once, on first request, and kept in a static field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Izettle.Html2bitmap
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.izettle.html2bitmap']/class[@name='Html2BitmapConfigurator']"
    [global::Android.Runtime.Register("com/izettle/html2bitmap/Html2BitmapConfigurator", DoNotGenerateAcw = true)]
    public class Html2BitmapConfigurator : global::Java.Lang.Object
    {
        /// <summary>
        /// Marshalling delegate for configureWebView; null until the runtime first asks for the
        /// handler, then reused for every later call.
        /// </summary>
        static Delegate? cb_configureWebView_Landroid_webkit_WebView_;

        /// <summary>
        /// JNI handle of the Java configurator class, read from the shared peer-members table;
        /// `new` hides the base member of the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        	// Returns the single static table that the constructor and ConfigureWebView both use
        	// to reach the Java class and its methods.
        	get { return _members; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
        	// ThresholdClass and ThresholdType both point at this class itself, marking where the
        	// managed hierarchy meets the Java one.
        	get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
        	get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
        /// takes over the passed reference or only borrows it.
        /// </summary>
        protected Html2BitmapConfigurator(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.izettle.html2bitmap']/class[@name='Html2BitmapConfigurator']/constructor[@name='Html2BitmapConfigurator' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe Html2BitmapConfigurator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached when this body runs, no second Java instance is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates a Java object for the actual runtime type (GetType, so
            // a C# subclass gets its own Java peer). SetHandle then takes over the local
            // reference. FinishCreateInstance runs the Java no-argument constructor.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// Handler name matches the third Register argument on ConfigureWebView; the runtime calls
        /// it to get the delegate Java uses to reach an override.
        /// </summary>
        static Delegate GetConfigureWebView_Landroid_webkit_WebView_Handler ()
        {
            if (cb_configureWebView_Landroid_webkit_WebView_ == null)
                cb_configureWebView_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureWebView_Landroid_webkit_WebView_);
            return cb_configureWebView_Landroid_webkit_WebView_;
        }

        /// <summary>
        /// Entry from Java: both handles are wrapped without taking ownership, then the virtual
        /// method is called, so a C# override runs. webview is null when Java passed null.
        /// </summary>
        static void n_ConfigureWebView_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webview)
        {
            var __this = global::Java.Lang.Object.GetObject<Html2BitmapConfigurator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var webview = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_webview, JniHandleOwnership.DoNotTransfer);
            __this.ConfigureWebView (webview);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.izettle.html2bitmap']/class[@name='Html2BitmapConfigurator']/method[@name='configureWebView' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
        [Register ("configureWebView", "(Landroid/webkit/WebView;)V", "GetConfigureWebView_Landroid_webkit_WebView_Handler")]
        public virtual unsafe void ConfigureWebView (global::Android.Webkit.WebView? webview)
        {
            try {
                var __a = stackalloc JniArgumentValue [1];
                // A null WebView is sent to Java as a zero handle; the call is virtual, so a Java
                // subclass override is honoured.
                __a [0] = new JniArgumentValue (webview == null ? IntPtr.Zero : ((global::Java.Lang.Object) webview).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("configureWebView.(Landroid/webkit/WebView;)V", this, __a);
            } finally {
                // Keeps webview reachable until the Java call returns, so its handle is not
                // released while Java still uses it.
                global::System.GC.KeepAlive (webview);
            }
        }

        /// <summary>
        /// Binds this type to its Java class name; every class handle and method call above
        /// resolves through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/Html2BitmapConfigurator", typeof (Html2BitmapConfigurator));
    }
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.izettle.html2bitmap']/interface[@name='BitmapCallback']"
    [Register ("com/izettle/html2bitmap/BitmapCallback", DoNotGenerateAcw=true)]
    internal class IBitmapCallbackInvoker : global::Java.Lang.Object, IBitmapCallback {

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, which may be any class
        /// implementing the interface. It is set in the constructor, freed in Dispose, and used for
        /// the method-ID lookups below.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Class handle of the Java interface itself, used by Validate to type-check incoming
        /// handles.
        /// </summary>
        static IntPtr java_class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Uses the wrapped object's concrete class, not the interface, as the threshold.
            get { return class_ref; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.MSBuild", "CA1422:Validate platform compatibility", Justification = "Type is not instantiatable in Xamarin.Android")]
        public static global::Com.Izettle.Html2bitmap.IBitmapCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            // Returns the managed object for a Java handle, typed as the interface; transfer
            // decides ownership of the handle.
            return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.IBitmapCallback> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Runs before the base constructor takes the handle, so a handle of the wrong type
            // throws InvalidCastException naming its real Java class and no wrapper is built.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.izettle.html2bitmap.BitmapCallback"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Deletes the class reference at most once; zeroing it makes a repeated Dispose skip
            // the delete.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IBitmapCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid in the current native
            // frame. It is promoted to a global one for storage, and the local one is then
            // deleted.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for Java calls to error on a managed implementation, built on first
        /// request.
        /// </summary>
        static Delegate? cb_error_Ljava_lang_Throwable_;
#pragma warning disable 0169
        static Delegate GetError_Ljava_lang_Throwable_Handler ()
        {
            if (cb_error_Ljava_lang_Throwable_ == null)
                cb_error_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Error_Ljava_lang_Throwable_);
            return cb_error_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Reached when Java calls error on a managed implementation; both handles are borrowed,
        /// not owned.
        /// </summary>
        static void n_Error_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.IBitmapCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.Error (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID looked up against class_ref on the first Error call and reused afterwards, per
        /// invoker instance.
        /// </summary>
        IntPtr id_error_Ljava_lang_Throwable_;
        public unsafe void Error (global::Java.Lang.Throwable? p0)
        {
            if (id_error_Ljava_lang_Throwable_ == IntPtr.Zero)
                id_error_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/Throwable;)V");
            // The throwable goes into a one-slot argument array; a null p0 reaches Java as null.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            JNIEnv.CallVoidMethod (Handle, id_error_Ljava_lang_Throwable_, __args);
        }

        static Delegate? cb_finished_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
        static Delegate GetFinished_Landroid_graphics_Bitmap_Handler ()
        {
            if (cb_finished_Landroid_graphics_Bitmap_ == null)
                cb_finished_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finished_Landroid_graphics_Bitmap_);
            return cb_finished_Landroid_graphics_Bitmap_;
        }

        static void n_Finished_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.IBitmapCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.Finished (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy method-ID caching as Error, for finished.
        /// </summary>
        IntPtr id_finished_Landroid_graphics_Bitmap_;
        public unsafe void Finished (global::Android.Graphics.Bitmap p0)
        {
            if (id_finished_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                id_finished_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "finished", "(Landroid/graphics/Bitmap;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (p0);
            // Calls finished on the wrapped Java object with the bitmap as its only argument.
            JNIEnv.CallVoidMethod (Handle, id_finished_Landroid_graphics_Bitmap_, __args);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/BitmapCallback", typeof (IBitmapCallbackInvoker));
    }

}

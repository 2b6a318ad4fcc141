/*
 * Binds WebViewContent, an abstract Java class that loads content into a WebView, serves remote
 * resources as WebResourceResponse objects and reports completion through a progress-changed
 * listener. Managed calls reach Java through a static JniPeerMembers table. Java calls to
 * overridable methods arrive at static n_ methods, which find the managed peer and forward to the
 * member. IProgressChangedListenerInvoker wraps a Java listener so managed code can call it.
 * IProgressChangedListenerImplementor works the other way: Java calls it as a listener and it
 * raises a .NET EventHandler. The Done event joins them by creating or reusing an implementor and
 * handing it to setDoneListener.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Izettle.Html2bitmap.Content
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.izettle.html2bitmap.content']/interface[@name='ProgressChangedListener']"
    [Register ("com/izettle/html2bitmap/content/ProgressChangedListener", DoNotGenerateAcw=true)]
    internal class IProgressChangedListenerInvoker : global::Java.Lang.Object, IProgressChangedListener {

        /// <summary>
        /// Global reference to the wrapped listener's concrete class, created in the constructor
        /// and released in Dispose; the progressChanged method ID is looked up on it.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Class handle of the listener interface, used only to check handles in Validate.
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
            // Threshold is the wrapped object's own class rather than the interface.
            get { return class_ref; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.MSBuild", "CA1422:Validate platform compatibility", Justification = "Type is not instantiatable in Xamarin.Android")]
        public static global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            // Returns the managed object for a Java listener handle, typed as the interface.
            return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener> (handle, transfer);
        }

        static IntPtr Validate (IntPtr handle)
        {
            // Checked before the base constructor stores the handle, so a non-listener object
            // fails with InvalidCastException naming its actual Java class.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.izettle.html2bitmap.content.ProgressChangedListener"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // Releases the class reference once; clearing the field makes a second Dispose a no-op
            // for it.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IProgressChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // The local class reference is promoted to a global one, because local references do
            // not outlive the current native call, and the local is freed straight away.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Delegate for Java calls to progressChanged on a managed listener, created on first
        /// request and cached.
        /// </summary>
        static Delegate? cb_progressChanged;
#pragma warning disable 0169
        static Delegate GetProgressChangedHandler ()
        {
            if (cb_progressChanged == null)
                cb_progressChanged = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ProgressChanged);
            return cb_progressChanged;
        }

        static void n_ProgressChanged (IntPtr jnienv, IntPtr native__this)
        {
            // Borrows the handle, finds the managed listener and calls ProgressChanged; no
            // arguments are passed either way.
            global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.ProgressChanged ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cached per invoker after the first ProgressChanged call.
        /// </summary>
        IntPtr id_progressChanged;
        public unsafe void ProgressChanged ()
        {
            if (id_progressChanged == IntPtr.Zero)
                id_progressChanged = JNIEnv.GetMethodID (class_ref, "progressChanged", "()V");
            // The Java method takes no arguments, so no argument array is built.
            JNIEnv.CallVoidMethod (Handle, id_progressChanged);
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/content/ProgressChangedListener", typeof (IProgressChangedListenerInvoker));
    }

    /// <summary>
    /// Registered under its own Java class name, so Java sees an object implementing the listener;
    /// its progressChanged calls land in ProgressChanged below.
    /// </summary>
    [Register ("mono/com/izettle/html2bitmap/content/ProgressChangedListenerImplementor")]
    internal sealed class IProgressChangedListenerImplementor : global::Java.Lang.Object, IProgressChangedListener {
        /// <summary>
        /// Object passed as sender to every handler; when created through Done it is the owning
        /// WebViewContent.
        /// </summary>
        object sender;

        /// <summary>
        /// The Java object is allocated and its no-argument constructor run before sender is
        /// stored; the base constructor takes over the local reference from StartCreateInstance.
        /// </summary>
        public IProgressChangedListenerImplementor (object sender)
            : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/izettle/html2bitmap/content/ProgressChangedListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        /// <summary>
        /// Multicast delegate built by += and -= from the Done event; null means no subscribers are
        /// left.
        /// </summary>
        public global::System.EventHandler? Handler;
        public void ProgressChanged ()
        {
            // Reading the field once into a local keeps a handler removed between the check and
            // the call from causing a null invocation. Each call gets a new, empty EventArgs.
            var __h = Handler;
            if (__h != null)
                __h (this.sender, new global::System.EventArgs ());
        }

        internal static bool __IsEmpty (IProgressChangedListenerImplementor value)
        {
            // Used by Done's remove accessor: true once every handler is gone, at which point the
            // Java listener is cleared.
            return value.Handler == null;
        }
    }
    // Metadata.xml XPath class reference: path="/api/package[@name='com.izettle.html2bitmap.content']/class[@name='WebViewContent']"
    [global::Android.Runtime.Register ("com/izettle/html2bitmap/content/WebViewContent", DoNotGenerateAcw = true)]
    public abstract class WebViewContent : global::Java.Lang.Object
    {
        /// <summary>
        /// One cached delegate per overridable Java method, each filled on first request by its
        /// Get...Handler.
        /// </summary>
        static Delegate? cb_isDone;
        static Delegate? cb_getRemoteResources;
        static Delegate? cb_getRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_;
        static Delegate? cb_loadContent_Landroid_webkit_WebView_;
        static Delegate? cb_setDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_;
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.MSBuild", "CA1422:Validate platform compatibility", Justification = "Type is not instantiatable in Xamarin.Android")]
        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        	get { return _members; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override global::System.IntPtr ThresholdClass {
        	get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
        	get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java WebViewContent; transfer controls ownership of the passed
        /// reference.
        /// </summary>
        protected WebViewContent (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe WebViewContent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already attached means the Java object exists, so creation is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates a Java peer for the real runtime type, so a C# subclass is created as its
            // own Java object, then runs the Java no-argument constructor.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        static Delegate GetIsDoneHandler ()
        {
            if (cb_isDone == null)
                cb_isDone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDone);
            return cb_isDone;
        }

        static bool n_IsDone (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed IsDone, including any C# override, becomes the boolean returned to Java.
            return __this.IsDone;
        }

        public virtual unsafe bool IsDone
        {
            [global::Android.Runtime.Register ("isDone", "()Z", "GetIsDoneHandler")]
            get
            {
                // Calls Java isDone virtually, so a Java subclass override answers too.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDone.()Z", this, null);
            }
        }

        static Delegate GetGetRemoteResourcesHandler ()
        {
            if (cb_getRemoteResources == null)
                cb_getRemoteResources = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRemoteResources);
            return cb_getRemoteResources;
        }

        static IntPtr n_GetRemoteResources (IntPtr jnienv, IntPtr native__this)
        {
            // The managed list from RemoteResources is copied out as a new Java list handle
            // returned to the Java caller.
            return global::Android.Runtime.JavaList<global::Com.Izettle.Html2bitmap.Content.WebViewResource>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.RemoteResources);
        }

        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Izettle.Html2bitmap.Content.WebViewResource>? RemoteResources
        {
            [global::Android.Runtime.Register ("getRemoteResources", "()Ljava/util/List;", "GetGetRemoteResourcesHandler")]
            get
            {
                // The Java list is wrapped in a JavaList view that takes over the returned local
                // reference.
                return global::Android.Runtime.JavaList<global::Com.Izettle.Html2bitmap.Content.WebViewResource>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRemoteResources.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        static Delegate GetGetRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_Handler ()
        {
            if (cb_getRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_ == null)
                cb_getRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_);
            return cb_getRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_;
        }

        /// <summary>
        /// The resource argument is null when Java passed null. The returned response becomes a new
        /// local reference owned by the Java caller.
        /// </summary>
        static IntPtr n_GetRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webViewResource)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var webViewResource = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewResource> (native_webViewResource, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.GetRemoteFile (webViewResource));
        }

        /// <summary>
        /// Protected and virtual, so a C# subclass can supply responses; Java reaches the override
        /// through the handler named in Register.
        /// </summary>
        [global::Android.Runtime.Register ("getRemoteFile", "(Lcom/izettle/html2bitmap/content/WebViewResource;)Landroid/webkit/WebResourceResponse;", "GetGetRemoteFile_Lcom_izettle_html2bitmap_content_WebViewResource_Handler")]
        protected virtual unsafe global::Android.Webkit.WebResourceResponse GetRemoteFile (global::Com.Izettle.Html2bitmap.Content.WebViewResource webViewResource)
        {
            try {
                var __a = stackalloc JniArgumentValue [1];
                __a [0] = new JniArgumentValue (webViewResource == null ? IntPtr.Zero : ((global::Java.Lang.Object) webViewResource).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getRemoteFile.(Lcom/izettle/html2bitmap/content/WebViewResource;)Landroid/webkit/WebResourceResponse;", this, __a);
                // TransferLocalRef hands the local reference from the call to the wrapper, so no
                // reference is left to free here.
                return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebResourceResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (webViewResource);
            }
        }

        /// <summary>
        /// Static factory: builds a content object from an HTML string on the Java side; no handler
        /// name, so it cannot be overridden.
        /// </summary>
        [global::Android.Runtime.Register ("html", "(Ljava/lang/String;)Lcom/izettle/html2bitmap/content/WebViewContent;", "")]
        public static unsafe global::Com.Izettle.Html2bitmap.Content.WebViewContent? Html (string? html)
        {
            // The C# string is copied into a new Java string; the finally block deletes that local
            // reference whether or not the call throws.
            IntPtr native_html = JNIEnv.NewString (html);
            try {
                var __a = stackalloc JniArgumentValue [1];
                __a [0] = new JniArgumentValue (native_html);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("html.(Ljava/lang/String;)Lcom/izettle/html2bitmap/content/WebViewContent;", __a);
                return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_html);
            }
        }

        static Delegate GetLoadContent_Landroid_webkit_WebView_Handler ()
        {
            if (cb_loadContent_Landroid_webkit_WebView_ == null)
                cb_loadContent_Landroid_webkit_WebView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LoadContent_Landroid_webkit_WebView_);
            return cb_loadContent_Landroid_webkit_WebView_;
        }

        /// <summary>
        /// Bridges Java calls to loadContent into the managed override; the WebView handle is
        /// borrowed.
        /// </summary>
        static void n_LoadContent_Landroid_webkit_WebView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Webkit.WebView> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.LoadContent (p0);
        }

        /// <summary>
        /// Abstract, so every managed subclass must supply it; Java reaches it through
        /// n_LoadContent.
        /// </summary>
        [global::Android.Runtime.Register ("loadContent", "(Landroid/webkit/WebView;)V", "GetLoadContent_Landroid_webkit_WebView_Handler")]
        public abstract void LoadContent (global::Android.Webkit.WebView p0);

        /// <summary>
        /// Not overridable from C#: Register gives no handler name, and the call is nonvirtual, so
        /// the Java WebViewContent implementation always runs. Null context or uri is sent as a
        /// zero handle.
        /// </summary>
        [global::Android.Runtime.Register ("loadResource", "(Landroid/content/Context;Landroid/net/Uri;)Landroid/webkit/WebResourceResponse;", "")]
        public unsafe global::Android.Webkit.WebResourceResponse? LoadResource (global::Android.Content.Context? context, global::Android.Net.Uri? uri)
        {
            try {
                var __a = stackalloc JniArgumentValue [2];
                __a [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __a [1] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("loadResource.(Landroid/content/Context;Landroid/net/Uri;)Landroid/webkit/WebResourceResponse;", this, __a);
                return global::Java.Lang.Object.GetObject<global::Android.Webkit.WebResourceResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Both arguments stay reachable until the Java call has returned.
                global::System.GC.KeepAlive (context);
                global::System.GC.KeepAlive (uri);
            }
        }

#pragma warning disable 0169

        static Delegate GetSetDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_Handler ()
        {
            if (cb_setDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_ == null)
                cb_setDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_);
            return cb_setDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_;
        }

        /// <summary>
        /// Entry from Java for setDoneListener; the listener handle is borrowed and resolved to its
        /// managed object.
        /// </summary>
        static void n_SetDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_progressChangedListener)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var progressChangedListener = global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener> (native_progressChangedListener, JniHandleOwnership.DoNotTransfer)!;
            __this.SetDoneListener (progressChangedListener);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register ("setDoneListener", "(Lcom/izettle/html2bitmap/content/ProgressChangedListener;)V", "GetSetDoneListener_Lcom_izettle_html2bitmap_content_ProgressChangedListener_Handler")]
        public virtual unsafe void SetDoneListener (global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener? progressChangedListener)
        {
            try {
                var __a = stackalloc JniArgumentValue [1];
                __a [0] = new JniArgumentValue (((global::Java.Lang.Object?) progressChangedListener)?.Handle ?? IntPtr.Zero);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDoneListener.(Lcom/izettle/html2bitmap/content/ProgressChangedListener;)V", this, __a);
            } finally {
                global::System.GC.KeepAlive (progressChangedListener);
            }
        }

        /// <summary>
        /// Static factory taking a Java URL; a null url is sent as a zero handle.
        /// </summary>
        [global::Android.Runtime.Register ("url", "(Ljava/net/URL;)Lcom/izettle/html2bitmap/content/WebViewContent;", "")]
        public static unsafe global::Com.Izettle.Html2bitmap.Content.WebViewContent? Url (global::Java.Net.URL? url)
        {
            try {
                var __a = stackalloc JniArgumentValue [1];
                __a [0] = new JniArgumentValue (url == null ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("url.(Ljava/net/URL;)Lcom/izettle/html2bitmap/content/WebViewContent;", __a);
                return global::Java.Lang.Object.GetObject<global::Com.Izettle.Html2bitmap.Content.WebViewContent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (url);
            }
        }

        /// <summary>
        /// Weak reference to the current implementor, shared by add and remove so that handlers
        /// accumulate on one implementor while it is still alive.
        /// </summary>
        WeakReference? weak_implementor_SetDoneListener;

        /// <summary>
        /// Example: the first += creates an implementor, gives it to SetDoneListener and adds the
        /// handler; a second += finds it through the weak reference and only adds. After both are
        /// removed, __IsEmpty is true and SetDoneListener(null) runs.
        /// </summary>
        public event global::System.EventHandler Done {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener, global::Com.Izettle.Html2bitmap.Content.IProgressChangedListenerImplementor>(
                        ref weak_implementor_SetDoneListener,
                        __CreateIProgressChangedListenerImplementor,
                        SetDoneListener,
                        __h => __h.Handler += value);
            }
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Izettle.Html2bitmap.Content.IProgressChangedListener, global::Com.Izettle.Html2bitmap.Content.IProgressChangedListenerImplementor>(
                        ref weak_implementor_SetDoneListener,
                        global::Com.Izettle.Html2bitmap.Content.IProgressChangedListenerImplementor.__IsEmpty,
                        __v => SetDoneListener (null),
                        __h => __h.Handler -= value);
            }
        }

        global::Com.Izettle.Html2bitmap.Content.IProgressChangedListenerImplementor __CreateIProgressChangedListenerImplementor ()
        {
            // Factory used by the add accessor; passing this makes the content object the sender
            // seen by Done handlers.
            return new global::Com.Izettle.Html2bitmap.Content.IProgressChangedListenerImplementor (this);
        }

        /// <summary>
        /// Binds this type to the Java WebViewContent class; all class handles and method calls
        /// above resolve through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/izettle/html2bitmap/content/WebViewContent", typeof (WebViewContent));
    }
}

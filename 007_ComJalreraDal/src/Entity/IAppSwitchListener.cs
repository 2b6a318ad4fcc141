/*
 * Binds an abstract Java listener whose single callback, onAppResult, takes two strings. C# code
 * subclasses IAppSwitchListener and overrides OnAppResult; when Java calls onAppResult, the static
 * n_ method turns the two Java string handles into C# strings and invokes that override.
 * IAppSwitchListenerInvoker goes the other way: it wraps a Java listener object so C# can call it,
 * and its OnAppResult passes the strings to the Java method. Both types register the same Java
 * class name, and each keeps its own _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Jalrera.Dal.Entity
{
    [global::Android.Runtime.Register ("com/jalrera/dal/entity/IAppSwitchListener", DoNotGenerateAcw=true)]
    public abstract class IAppSwitchListener : global::Java.Lang.Object {

                /// <summary>
                /// Cached delegate for Java calls to onAppResult; null until the handler below
                /// first runs.
                /// </summary>
                static Delegate? cb_onAppResult_Ljava_lang_String_Ljava_lang_String_;

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IAppSwitchListener']/method[@name='onAppResult' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Android.Runtime.Register ("onAppResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnAppResult_Ljava_lang_String_Ljava_lang_String_Handler")]
        public abstract unsafe void OnAppResult (string? p0, string? p1);

        /// <summary>
        /// JNI handle of the Java listener class, read from the shared _members table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Wraps an existing Java listener object; transfer says who owns the reference afterward.
        /// </summary>
        protected IAppSwitchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/IAppSwitchListener", typeof (IAppSwitchListener));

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
        /// Building a C# subclass through this constructor also creates its Java counterpart, which
        /// lets Java code call onAppResult on it.
        /// </summary>
        [Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe IAppSwitchListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already tied to this instance, so creation
            // is skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        /// <summary>
        /// The runtime requests this, by the name in the Register attribute, to route Java
        /// onAppResult calls to a C# override; the delegate is built once and then reused.
        /// </summary>
        static Delegate GetOnAppResult_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_onAppResult_Ljava_lang_String_Ljava_lang_String_ is null)
                cb_onAppResult_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnAppResult_Ljava_lang_String_Ljava_lang_String_));
            return cb_onAppResult_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Looks up the managed listener for the Java handle, copies both Java strings into managed
        /// strings with DoNotTransfer so their references stay with the Java caller, and calls the
        /// C# OnAppResult.
        /// </summary>
        private static void n_OnAppResult_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
        {
            Com.Jalrera.Dal.Entity.IAppSwitchListener __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.IAppSwitchListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnAppResult (p0, p1);
        }
    }

    /// <summary>
    /// Concrete subclass used to wrap a Java listener object so C# code can call its onAppResult.
    /// </summary>
    [global::Android.Runtime.Register ("com/jalrera/dal/entity/IAppSwitchListener", DoNotGenerateAcw=true)]
    internal class IAppSwitchListenerInvoker : global::Com.Jalrera.Dal.Entity.IAppSwitchListener {

        /// <summary>
        /// Passes the handle and ownership choice straight to the base wrapper constructor.
        /// </summary>
        public IAppSwitchListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// This table is keyed to the invoker type, so method lookups made here go through the
        /// invoker's own entry for the Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/IAppSwitchListener", typeof (IAppSwitchListenerInvoker));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IAppSwitchListener']/method[@name='onAppResult' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
        [Register ("onAppResult", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnAppResult_Ljava_lang_String_Ljava_lang_String_Handler")]
        public override unsafe void OnAppResult (string? p0, string? p1)
        {
            // Method name plus JNI signature: two java.lang.String arguments and a void result.
            const string __id = "onAppResult.(Ljava/lang/String;Ljava/lang/String;)V";

            // Each managed string is copied into a new Java string; the finally block deletes both
            // local references even if the Java call throws.
            var native_p0 = JNIEnv.NewString (p0);
            var native_p1 = JNIEnv.NewString (p1);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (native_p1);
                // Dispatches onAppResult on the Java object itself, since the method is abstract
                // at this level and has no body here to call directly.
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_p0);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }
    }
}

/*
 * Wraps a Java object that holds a string Attr and an EUartPort value, and exposes both as
 * properties whose accessors call the Java getters and setters. Static n_* callbacks with lazily
 * cached delegates let Java reach overrides in a managed subclass. Attr crosses JNI as a copied
 * string. Port crosses as an object reference mapped to an EUartPort peer, so the same Java object
 * is shared rather than copied.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Jalrera.Dal.Entity
{
    /// <summary>
    /// Managed peer for com/jalrera/dal/entity/UartParam. It holds the serial port settings as an Attr
    /// string together with an EUartPort.
    /// </summary>
    [Register("com/jalrera/dal/entity/UartParam", DoNotGenerateAcw = true)]
    public class UartParam : Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class resolved by _members; it hides the base class_ref.
        /// </summary>
        internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        /// <summary>
        /// Used together with ThresholdClass so that subclasses get virtual dispatch.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
        protected UartParam(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        [Register(".ctor", "()V", "")]
        public unsafe UartParam() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when Java activates a managed subclass, so no second Java
            // instance is made.
            if (Handle != IntPtr.Zero)
                return;
            // A subclass type makes the Java instance of its own class; FinishCreateInstance
            // completes construction when needed.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Cached on first request and reused afterwards; Java finds the handler by the name in the
        /// Register attribute.
        /// </summary>
        static Delegate? cb_getAttr;
#pragma warning disable 0169
        static Delegate GetGetAttrHandler()
        {
            if (cb_getAttr is null)
                cb_getAttr = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetAttr);
            return cb_getAttr;
        }
        static IntPtr n_GetAttr(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.UartParam>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Attr goes back to Java as a new local Java string built from the managed value.
            return JNIEnv.NewString(__this.Attr);
        }
#pragma warning restore 0169
        static Delegate? cb_setAttr_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetAttr_Ljava_lang_String_Handler()
        {
            if (cb_setAttr_Ljava_lang_String_ is null)
                cb_setAttr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetAttr_Ljava_lang_String_);
            return cb_setAttr_Ljava_lang_String_;
        }
        static void n_SetAttr_Ljava_lang_String_(nint jnienv, nint native__this, nint native_attr)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.UartParam>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming reference stays with Java, and only the text is copied.
            var attr = JNIEnv.GetString(native_attr, JniHandleOwnership.DoNotTransfer)!;
            __this.Attr = attr;
        }
#pragma warning restore 0169
        public virtual unsafe string Attr
        {
            [Register("getAttr", "()Ljava/lang/String;", "GetGetAttrHandler")]
            get
            {
                const string __id = "getAttr.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setAttr", "(Ljava/lang/String;)V", "GetSetAttr_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setAttr.(Ljava/lang/String;)V";
                // The temporary Java string is freed in finally once setAttr returns or throws.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }
        static Delegate? cb_getPort;
#pragma warning disable 0169
        static Delegate GetGetPortHandler()
        {
            if (cb_getPort is null)
                cb_getPort = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPort);
            return cb_getPort;
        }
        static IntPtr n_GetPort(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.UartParam>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the same Java object that backs
            // the EUartPort peer.
            return JNIEnv.ToLocalJniHandle(__this.Port);
        }
#pragma warning restore 0169
        static Delegate? cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
#pragma warning disable 0169
        static Delegate GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler()
        {
            if (cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ is null)
                cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetPort_Lcom_jalrera_dal_entity_EUartPort_);
            return cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
        }
        static void n_SetPort_Lcom_jalrera_dal_entity_EUartPort_(nint jnienv, nint native__this, nint native_port)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.UartParam>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The incoming port reference stays owned by Java; GetObject reuses or creates an
            // EUartPort peer for it.
            var port = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EUartPort>(native_port, JniHandleOwnership.DoNotTransfer)!;
            __this.Port = port;
        }
#pragma warning restore 0169
        public virtual unsafe EUartPort Port
        {
            [Register("getPort", "()Lcom/jalrera/dal/entity/EUartPort;", "GetGetPortHandler")]
            get
            {
                const string __id = "getPort.()Lcom/jalrera/dal/entity/EUartPort;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetObject consumes the returned local reference and yields the matching
                // EUartPort peer.
                return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EUartPort>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V", "GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler")]
            set
            {
                const string __id = "setPort.(Lcom/jalrera/dal/entity/EUartPort;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null port is passed to Java as a null reference; otherwise the peer's own
                    // handle is passed and no new reference is made.
                    __args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // KeepAlive keeps the managed peer reachable until the Java call returns, so
                    // its handle is not released while in use.
                    global::System.GC.KeepAlive(value);
                }
            }
        }
        /// <summary>
        /// Ties the JNI class name to UartParam; all calls in this type go through this cache.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/entity/UartParam", typeof(UartParam));
    }
}

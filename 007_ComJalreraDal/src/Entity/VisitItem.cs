/*
 * Wraps a Java record made of a count and two strings that are fixed when the object is created.
 * The constructor passes all three values to the Java constructor, and the properties only read
 * them back. Each getter has a static n_* callback with a cached delegate, so Java can reach an
 * override in a managed subclass. IpAddr and PkgName are declared nullable on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Jalrera.Dal.Entity
{
    /// <summary>
    /// Managed peer for com/jalrera/dal/entity/VisitItem, a read-only record of access count, IP
    /// address and package name. It is set only through the constructor.
    /// </summary>
    [Register("com/jalrera/dal/entity/VisitItem", DoNotGenerateAcw = true)]
    public class VisitItem : Java.Lang.Object
    {
        internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override JniPeerMembers JniPeerMembers => _members;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
        /// <summary>
        /// Wraps an existing Java VisitItem that reaches managed code, for example from a Java
        /// method result.
        /// </summary>
        protected VisitItem(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        [Register(".ctor", "(ILjava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe VisitItem(int count, string? ipAddr, string? pkgName) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the handle is already set, Java is activating a managed subclass and has built
            // the object, so nothing is created here.
            if (Handle != IntPtr.Zero)
                return;
            // Both strings become Java local references before the call and are freed together in
            // finally, whether construction succeeds or throws.
            IntPtr native_ipAddr = JNIEnv.NewString(ipAddr);
            IntPtr native_pkgName = JNIEnv.NewString(pkgName);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(count);
                __args[1] = new JniArgumentValue(native_ipAddr);
                __args[2] = new JniArgumentValue(native_pkgName);
                // The same argument block is given to both creation steps, so the Java constructor
                // receives the count and both strings whichever step runs it.
                var __o = _members.InstanceMethods.StartCreateInstance("(ILjava/lang/String;Ljava/lang/String;)V", GetType(), __args);
                SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(ILjava/lang/String;Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_ipAddr);
                JNIEnv.DeleteLocalRef(native_pkgName);
            }
        }
        /// <summary>
        /// Count has no setter, so only a getter callback is cached.
        /// </summary>
        static Delegate? cb_getCount;
#pragma warning disable 0169
        static Delegate GetGetCountHandler()
        {
            if (cb_getCount is null)
                cb_getCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetCount);
            return cb_getCount;
        }
        static int n_GetCount(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.VisitItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A managed override of Count answers here; otherwise the base getter calls back into
            // Java.
            return __this.Count;
        }
#pragma warning restore 0169
        public virtual unsafe int Count
        {
            [Register("getCount", "()I", "GetGetCountHandler")]
            get
            {
                const string __id = "getCount.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
        }
        static Delegate? cb_getIpAddr;
#pragma warning disable 0169
        static Delegate GetGetIpAddrHandler()
        {
            if (cb_getIpAddr is null)
                cb_getIpAddr = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetIpAddr);
            return cb_getIpAddr;
        }
        static IntPtr n_GetIpAddr(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.VisitItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Hands Java a new local string built from the possibly overridden IpAddr.
            return JNIEnv.NewString(__this.IpAddr);
        }
#pragma warning restore 0169
        public virtual unsafe string? IpAddr
        {
            [Register("getIpAddr", "()Ljava/lang/String;", "GetGetIpAddrHandler")]
            get
            {
                const string __id = "getIpAddr.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The result is declared nullable and returned without the ! marker used by
                // TrackData's getters.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        static Delegate? cb_getPkgName;
#pragma warning disable 0169
        static Delegate GetGetPkgNameHandler()
        {
            if (cb_getPkgName is null)
                cb_getPkgName = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetPkgName);
            return cb_getPkgName;
        }
        static IntPtr n_GetPkgName(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.VisitItem>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Hands Java a new local string built from PkgName.
            return JNIEnv.NewString(__this.PkgName);
        }
#pragma warning restore 0169
        public virtual unsafe string? PkgName
        {
            [Register("getPkgName", "()Ljava/lang/String;", "GetGetPkgNameHandler")]
            get
            {
                const string __id = "getPkgName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        /// <summary>
        /// Ties the JNI class name to VisitItem; every constructor and getter call goes through
        /// this cache.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/entity/VisitItem", typeof(VisitItem));
    }
}

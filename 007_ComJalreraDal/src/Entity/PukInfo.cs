/*
 * Wraps the Java class named in the Register attribute, which is built from two byte arrays and
 * exposes them again with an Owner string. The public constructor creates the Java object through
 * the shared _members table, and the three getters forward to the Java methods. Each getter also
 * has a static n_ callback and a lazily built delegate that the runtime can use to route Java
 * calls into a C# subclass that overrides the getter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
    [global::Android.Runtime.Register("com/jalrera/dal/entity/PukInfo", DoNotGenerateAcw = true)]
    public class PukInfo : Java.Lang.Object
    {
        internal static new System.IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used to wrap an existing Java handle, both by the runtime and by subclass constructors.
        /// </summary>
        protected PukInfo(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "([B[B)V", "")]
        public unsafe PukInfo(byte[] pubKey, byte[] sigInfo) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI constructor signature: two byte arrays in, no return value.
            const string __id = "([B[B)V";

            // A handle that is already set means the Java object already exists, so creating a
            // second one is skipped.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            // Each managed array is copied into a new Java byte[] held by a local reference that
            // the finally block deletes.
            IntPtr native_pubKey = JNIEnv.NewArray(pubKey);
            IntPtr native_sigInfo = JNIEnv.NewArray(sigInfo);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_pubKey);
                __args[1] = new JniArgumentValue(native_sigInfo);
                // StartCreateInstance creates the Java object for this instance's actual runtime
                // type, SetHandle binds this wrapper to it, and FinishCreateInstance completes
                // construction with the same two arguments.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);

                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Copies the Java array contents back into the managed arrays, so any change the
                // Java constructor made shows up in pubKey and sigInfo; the null checks skip
                // arrays that were not passed.
                if (pubKey != null)
                {
                    JNIEnv.CopyArray(native_pubKey, pubKey);
                    JNIEnv.DeleteLocalRef(native_pubKey);
                }
                if (sigInfo != null)
                {
                    JNIEnv.CopyArray(native_sigInfo, sigInfo);
                    JNIEnv.DeleteLocalRef(native_sigInfo);
                }
                // Keeps both managed arrays reachable until the copy-back above has finished.
                global::System.GC.KeepAlive(pubKey);
                global::System.GC.KeepAlive(sigInfo);
            }
        }

        /// <summary>
        /// Delegate cache, built on first request by GetGetOwnerHandler; the check is not guarded
        /// by a lock.
        /// </summary>
        static Delegate cb_getOwner;
#pragma warning disable 0169
        static Delegate GetGetOwnerHandler()
        {
            if (cb_getOwner == null)
                cb_getOwner = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOwner));
            return cb_getOwner;
        }

        /// <summary>
        /// Called from Java on a C# subclass instance; DoNotTransfer finds the existing wrapper
        /// without taking over the reference, and the result goes back as a new Java string local
        /// reference.
        /// </summary>
        static IntPtr n_GetOwner(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString(GetObject<PukInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Owner);
        }
#pragma warning restore 0169

        public unsafe virtual string Owner {
            [global::Android.Runtime.Register("getOwner", "()Ljava/lang/String;", "GetGetOwnerHandler")]
            get {
            const string __id = "getOwner.()Ljava/lang/String;";
            // Makes a virtual Java call to getOwner; the returned string reference is transferred
            // and converted to a C# string.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } }

        static Delegate cb_getPubKey;
#pragma warning disable 0169
        static Delegate GetGetPubKeyHandler()
        {
            if (cb_getPubKey == null)
                cb_getPubKey = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetPubKey));
            return cb_getPubKey;
        }

        /// <summary>
        /// Same callback pattern as n_GetOwner, returning the C# result as a new Java byte[].
        /// </summary>
        static IntPtr n_GetPubKey(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewArray(GetObject<PukInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetPubKey());
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getPubKey", "()[B", "GetGetPubKeyHandler")]
        public unsafe virtual byte[] GetPubKey()
        {
            const string __id = "getPubKey.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Converts the Java byte[] into a managed byte[] and releases the local reference.
            return (byte[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        static Delegate cb_getSigInfo;
#pragma warning disable 0169
        static Delegate GetGetSigInfoHandler()
        {
            if (cb_getSigInfo == null)
                cb_getSigInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetSigInfo));
            return cb_getSigInfo;
        }

        static IntPtr n_GetSigInfo(IntPtr jnienv, IntPtr native__this)
        {
            // Returns the C# override's bytes to Java as a new Java array.
            return JNIEnv.NewArray(GetObject<PukInfo>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetSigInfo());
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("getSigInfo", "()[B", "GetGetSigInfoHandler")]
        public unsafe virtual byte[] GetSigInfo()
        {
            const string __id = "getSigInfo.()[B";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Reads the bytes passed to the constructor back from the Java object as a managed
            // byte[].
            return (byte[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
        }

        /// <summary>
        /// One shared lookup table per type; its JNI class name must match the Java class exactly.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers("com/jalrera/dal/entity/PukInfo", typeof(PukInfo));
    }
}

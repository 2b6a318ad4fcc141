/*
 * Wraps a Java object that holds an integer result code and four strings, Track1 to Track4, and
 * exposes them as C# properties. Each property accessor calls the matching Java getter or setter
 * over JNI through the shared _members cache, so no value is kept on the managed side. Each
 * accessor is also paired with a static n_* callback and a lazily cached delegate. Java reaches
 * these callbacks by the names given in the Register attributes, which lets a managed subclass
 * that overrides a property answer calls made from Java. Strings are copied in both directions,
 * and any local reference the code creates is freed after use.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Jalrera.Dal.Entity
{
    /// <summary>
    /// Managed peer for the Java class com/jalrera/dal/entity/TrackData. DoNotGenerateAcw means no Java
    /// callable wrapper is generated, so the Java class must already exist on the device.
    /// </summary>
    [Register("com/jalrera/dal/entity/TrackData", DoNotGenerateAcw = true)]
    public class TrackData : Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class that _members resolved from the JNI name. The new modifier
        /// hides the base class_ref, so code in this type sees TrackData's class and not
        /// java/lang/Object's.
        /// </summary>
        internal new static nint class_ref => _members.JniPeerType.PeerReference.Handle;
        /// <summary>
        /// Returning _members makes the base Java.Lang.Object resolve methods and constructors in
        /// TrackData's cache instead of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override JniPeerMembers JniPeerMembers => _members;
        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type these bindings
        /// belong to. The runtime compares them with the object's actual type to choose between a
        /// direct call and virtual dispatch for subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;
        /// <summary>
        /// Wraps an existing Java object, for example when GetObject meets a TrackData reference
        /// that has no managed peer yet. The transfer argument says whether the wrapper takes over
        /// the incoming reference.
        /// </summary>
        protected TrackData(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        [Register(".ctor", "()V", "")]
        public unsafe TrackData() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero Handle means the object is being activated from the Java side for a
            // managed subclass and is already bound, so creating a second Java instance would
            // orphan one of them.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() lets a subclass get an instance of its own Java class. SetHandle
            // takes over the returned local reference, and FinishCreateInstance runs the Java
            // constructor if the start step only allocated the object.
            var __o = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        /// <summary>
        /// Holds the getResultCode callback delegate, built on first request and reused afterwards.
        /// </summary>
        static Delegate? cb_getResultCode;
#pragma warning disable 0169
        /// <summary>
        /// Java finds this method by the name given as the third argument of the getter's Register
        /// attribute, which is why warning 0169 is silenced around these members.
        /// </summary>
        static Delegate GetGetResultCodeHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetResultCode so the runtime can call it as
            // a native method; the wrapper is built only when the field is still null.
            if (cb_getResultCode is null)
                cb_getResultCode = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetResultCode);
            return cb_getResultCode;
        }
        /// <summary>
        /// Runs when Java calls getResultCode on an object whose managed type was registered. The
        /// this pointer is mapped to its managed peer with DoNotTransfer, so the reference stays
        /// owned by Java.
        /// </summary>
        static int n_GetResultCode(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The property is read virtually, so a managed override supplies the value; without an
            // override, the base getter calls back into Java.
            return __this.ResultCode;
        }
#pragma warning restore 0169
        static Delegate? cb_setResultCode_I;
#pragma warning disable 0169
        static Delegate GetSetResultCode_IHandler()
        {
            if (cb_setResultCode_I is null)
                cb_setResultCode_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetResultCode_I);
            return cb_setResultCode_I;
        }
        /// <summary>
        /// Counterpart of n_GetResultCode for setResultCode: the int arrives by value and is
        /// assigned through the possibly overridden property.
        /// </summary>
        static void n_SetResultCode_I(nint jnienv, nint native__this, int resultCode)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ResultCode = resultCode;
        }
#pragma warning restore 0169
        public virtual unsafe int ResultCode
        {
            [Register("getResultCode", "()I", "GetGetResultCodeHandler")]
            get
            {
                // The id joins the Java method name and its JNI signature; _members uses it as the
                // key for the cached method ID.
                const string __id = "getResultCode.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [Register("setResultCode", "(I)V", "GetSetResultCode_IHandler")]
            set
            {
                const string __id = "setResultCode.(I)V";
                // A single argument slot on the stack holds the int directly, and no JNI reference
                // is created.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }
        static Delegate? cb_getTrack1;
#pragma warning disable 0169
        static Delegate GetGetTrack1Handler()
        {
            if (cb_getTrack1 is null)
                cb_getTrack1 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrack1);
            return cb_getTrack1;
        }
        /// <summary>
        /// Returns a new local reference to a Java copy of the managed string as the return value
        /// of getTrack1.
        /// </summary>
        static IntPtr n_GetTrack1(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Track1);
        }
#pragma warning restore 0169
        static Delegate? cb_setTrack1_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTrack1_Ljava_lang_String_Handler()
        {
            if (cb_setTrack1_Ljava_lang_String_ is null)
                cb_setTrack1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTrack1_Ljava_lang_String_);
            return cb_setTrack1_Ljava_lang_String_;
        }
        static void n_SetTrack1_Ljava_lang_String_(nint jnienv, nint native__this, nint native_track1)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the incoming string reference with the Java caller; only its
            // characters are copied into a managed string.
            var track1 = JNIEnv.GetString(native_track1, JniHandleOwnership.DoNotTransfer)!;
            __this.Track1 = track1;
        }
#pragma warning restore 0169
        /// <summary>
        /// The getter turns the returned Java string into a managed string, and the setter builds a
        /// fresh Java string on every assignment.
        /// </summary>
        public virtual unsafe string Track1
        {
            [Register("getTrack1", "()Ljava/lang/String;", "GetGetTrack1Handler")]
            get
            {
                const string __id = "getTrack1.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef lets GetString release the local reference returned by the call
                // once the text has been copied.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setTrack1", "(Ljava/lang/String;)V", "GetSetTrack1_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTrack1.(Ljava/lang/String;)V";
                // The new local reference is deleted in finally even if the Java call throws, so
                // repeated assignments do not fill the JNI local reference table.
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
        /// <summary>
        /// Track2 follows the Track1 pattern, with its own cached delegates and method ids.
        /// </summary>
        static Delegate? cb_getTrack2;
#pragma warning disable 0169
        static Delegate GetGetTrack2Handler()
        {
            if (cb_getTrack2 is null)
                cb_getTrack2 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrack2);
            return cb_getTrack2;
        }
        static IntPtr n_GetTrack2(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Track2);
        }
#pragma warning restore 0169
        static Delegate? cb_setTrack2_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTrack2_Ljava_lang_String_Handler()
        {
            if (cb_setTrack2_Ljava_lang_String_ is null)
                cb_setTrack2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTrack2_Ljava_lang_String_);
            return cb_setTrack2_Ljava_lang_String_;
        }
        static void n_SetTrack2_Ljava_lang_String_(nint jnienv, nint native__this, nint native_track2)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // As with Track1, the Java caller keeps ownership of the incoming string reference.
            var track2 = JNIEnv.GetString(native_track2, JniHandleOwnership.DoNotTransfer)!;
            __this.Track2 = track2;
        }
#pragma warning restore 0169
        public virtual unsafe string Track2
        {
            [Register("getTrack2", "()Ljava/lang/String;", "GetGetTrack2Handler")]
            get
            {
                const string __id = "getTrack2.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The returned local reference is consumed here after its text is copied.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setTrack2", "(Ljava/lang/String;)V", "GetSetTrack2_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTrack2.(Ljava/lang/String;)V";
                // This string reference lives only for the duration of the setTrack2 call.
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
        /// <summary>
        /// Track3 repeats the same getter and setter plumbing.
        /// </summary>
        static Delegate? cb_getTrack3;
#pragma warning disable 0169
        static Delegate GetGetTrack3Handler()
        {
            if (cb_getTrack3 is null)
                cb_getTrack3 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrack3);
            return cb_getTrack3;
        }
        static IntPtr n_GetTrack3(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Track3);
        }
#pragma warning restore 0169
        static Delegate? cb_setTrack3_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTrack3_Ljava_lang_String_Handler()
        {
            if (cb_setTrack3_Ljava_lang_String_ is null)
                cb_setTrack3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTrack3_Ljava_lang_String_);
            return cb_setTrack3_Ljava_lang_String_;
        }
        static void n_SetTrack3_Ljava_lang_String_(nint jnienv, nint native__this, nint native_track3)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The string is copied, so later changes on either side are not shared.
            var track3 = JNIEnv.GetString(native_track3, JniHandleOwnership.DoNotTransfer)!;
            __this.Track3 = track3;
        }
#pragma warning restore 0169
        public virtual unsafe string Track3
        {
            [Register("getTrack3", "()Ljava/lang/String;", "GetGetTrack3Handler")]
            get
            {
                const string __id = "getTrack3.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setTrack3", "(Ljava/lang/String;)V", "GetSetTrack3_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTrack3.(Ljava/lang/String;)V";
                // This string reference is freed in finally after setTrack3 returns.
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
        /// <summary>
        /// Track4 is the last of the four string properties and uses the same scheme.
        /// </summary>
        static Delegate? cb_getTrack4;
#pragma warning disable 0169
        static Delegate GetGetTrack4Handler()
        {
            if (cb_getTrack4 is null)
                cb_getTrack4 = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrack4);
            return cb_getTrack4;
        }
        static IntPtr n_GetTrack4(nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Track4);
        }
#pragma warning restore 0169
        static Delegate? cb_setTrack4_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetTrack4_Ljava_lang_String_Handler()
        {
            if (cb_setTrack4_Ljava_lang_String_ is null)
                cb_setTrack4_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTrack4_Ljava_lang_String_);
            return cb_setTrack4_Ljava_lang_String_;
        }
        static void n_SetTrack4_Ljava_lang_String_(nint jnienv, nint native__this, nint native_track4)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.TrackData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var track4 = JNIEnv.GetString(native_track4, JniHandleOwnership.DoNotTransfer)!;
            __this.Track4 = track4;
        }
#pragma warning restore 0169
        public virtual unsafe string Track4
        {
            [Register("getTrack4", "()Ljava/lang/String;", "GetGetTrack4Handler")]
            get
            {
                const string __id = "getTrack4.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setTrack4", "(Ljava/lang/String;)V", "GetSetTrack4_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setTrack4.(Ljava/lang/String;)V";
                // This string reference is freed in finally after setTrack4 returns.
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
        /// <summary>
        /// Binds the JNI class name to the managed type. Every class_ref, Threshold and Invoke*
        /// call above depends on this single static cache.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/entity/TrackData", typeof(TrackData));
    }
}

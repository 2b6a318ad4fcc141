/*
 * Gives C# access to a Java result object carrying an int image quality and three byte arrays: bmp
 * data, capture image and feature code. Byte arrays cross JNI as copies. Getters copy the Java
 * array into a new managed array; setters copy the managed array into a new Java array, pass it,
 * then copy its contents back and release it. Each Java method also has a cached delegate and a
 * static n_ method, so calls from Java reach the virtual C# members and a C# subclass can override
 * them. The shared _members table, keyed by the JNI class name, resolves the methods and creates
 * the Java instance in the parameterless constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal.Entity
{
    [global::Android.Runtime.Register ("com/jalrera/dal/entity/FingerprintResult", DoNotGenerateAcw=true)]
    public class FingerprintResult : global::Java.Lang.Object {

                /// <summary>
                /// Cached delegate for Java calls to getImageQuality; built on first request and
                /// reused.
                /// </summary>
                static Delegate? cb_getImageQuality;

        public virtual unsafe int ImageQuality {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FingerprintResult']/method[@name='getImageQuality' and count(parameter)=0]"
            [Android.Runtime.Register ("getImageQuality", "()I", "GetGetImageQualityHandler")]
            get {
                // Java method name plus JNI signature, here no arguments and an int result.
                const string __id = "getImageQuality.()I";

                // Reads the quality from the Java object each time; no managed copy of it is kept.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FingerprintResult']/method[@name='setImageQuality' and count(parameter)=1 and parameter[1][@type='int']]"
            [Android.Runtime.Register ("setImageQuality", "(I)V", "GetSetImageQuality_IHandler")]
            set {
                const string __id = "setImageQuality.(I)V";

                // One-slot stack buffer for the single int argument of setImageQuality.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Requested by the runtime, through the name in the Register attribute, when Java's
        /// getImageQuality must call into C#; the delegate is created once and then returned as is.
        /// </summary>
        static Delegate GetGetImageQualityHandler ()
        {
            if (cb_getImageQuality is null)
                cb_getImageQuality = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetImageQuality));
            return cb_getImageQuality;
        }

        /// <summary>
        /// Java-side entry for getImageQuality: finds the managed peer without taking over the Java
        /// reference and returns its virtual ImageQuality, so an override supplies the answer.
        /// </summary>
        private static int n_GetImageQuality (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.ImageQuality;
        }

        static Delegate? cb_setImageQuality_I;

        static Delegate GetSetImageQuality_IHandler ()
        {
            if (cb_setImageQuality_I is null)
                cb_setImageQuality_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetImageQuality_I));
            return cb_setImageQuality_I;
        }

        /// <summary>
        /// Java-side entry for setImageQuality; forwards the int to the virtual setter on the
        /// managed peer.
        /// </summary>
        private static void n_SetImageQuality_I (nint jnienv, nint native__this, int imageQuality)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.ImageQuality = imageQuality;
        }

        static Delegate? cb_getBmpData;

        /// <summary>
        /// Returns a fresh managed copy of the Java byte array, so changes to it do not reach the
        /// Java object unless they are passed back through SetBmpData.
        /// </summary>
        [Android.Runtime.Register ("getBmpData", "()[B", "GetGetBmpDataHandler")]
        public virtual unsafe byte[] GetBmpData ()
        {
            const string __id = "getBmpData.()[B";

            // The ()[B signature makes the result a JNI local reference to a Java byte array.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            // GetArray with TransferLocalRef copies the elements into a new byte[] and takes over
            // the local reference, so nothing needs releasing here.
            return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate GetGetBmpDataHandler ()
        {
            if (cb_getBmpData is null)
                cb_getBmpData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBmpData));
            return cb_getBmpData;
        }

        /// <summary>
        /// Java-side entry for getBmpData: calls the virtual C# method, which a subclass may
        /// override, then NewArray copies the managed bytes into a new Java array whose reference
        /// goes back to the Java caller.
        /// </summary>
        private static IntPtr n_GetBmpData (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray (__this.GetBmpData ());
        }

        static Delegate? cb_getCaptureImage;

        /// <summary>
        /// Same copy-out path as GetBmpData, for Java getCaptureImage.
        /// </summary>
        [Android.Runtime.Register ("getCaptureImage", "()[B", "GetGetCaptureImageHandler")]
        public virtual unsafe byte[] GetCaptureImage ()
        {
            const string __id = "getCaptureImage.()[B";

            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate GetGetCaptureImageHandler ()
        {
            if (cb_getCaptureImage is null)
                cb_getCaptureImage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCaptureImage));
            return cb_getCaptureImage;
        }

        /// <summary>
        /// Java-side entry for getCaptureImage; copies the managed result into a new Java array for
        /// the caller.
        /// </summary>
        private static IntPtr n_GetCaptureImage (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray (__this.GetCaptureImage ());
        }

        static Delegate? cb_getFeatureCode;

        /// <summary>
        /// Same copy-out path as GetBmpData, for Java getFeatureCode.
        /// </summary>
        [Android.Runtime.Register ("getFeatureCode", "()[B", "GetGetFeatureCodeHandler")]
        public virtual unsafe byte[] GetFeatureCode ()
        {
            const string __id = "getFeatureCode.()[B";

            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
            return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
        }

        static Delegate GetGetFeatureCodeHandler ()
        {
            if (cb_getFeatureCode is null)
                cb_getFeatureCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetFeatureCode));
            return cb_getFeatureCode;
        }

        /// <summary>
        /// Java-side entry for getFeatureCode; copies the managed result into a new Java array for
        /// the caller.
        /// </summary>
        private static IntPtr n_GetFeatureCode (nint jnienv, nint native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray (__this.GetFeatureCode ());
        }

        /// <summary>
        /// The arrayB suffix follows the [B, byte array, parameter in the JNI signature.
        /// </summary>
        static Delegate? cb_setBmpData_arrayB;

        /// <summary>
        /// Sends a copy of bmpData to Java setBmpData; the caller keeps ownership of the managed
        /// array.
        /// </summary>
        [Android.Runtime.Register ("setBmpData", "([B)V", "GetSetBmpData_arrayBHandler")]
        public virtual unsafe void SetBmpData (byte[]? bmpData)
        {
            const string __id = "setBmpData.([B)V";

            // NewArray copies bmpData into a new Java byte array and returns its local reference,
            // so the Java method receives that copy and not the managed array.
            var native_bmpData = JNIEnv.NewArray (bmpData);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_bmpData);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Runs whether the call returned or threw: Java's array is copied back into
                // bmpData, so a change Java made to its elements shows up in the caller's array,
                // and then the local reference is freed. Both steps are skipped when bmpData is
                // null.
                if (bmpData != null) {
                    JNIEnv.CopyArray (native_bmpData, bmpData);
                    JNIEnv.DeleteLocalRef (native_bmpData);
                }
                // Keeps the managed array reachable until the copy-back above has finished.
                global::System.GC.KeepAlive (bmpData);
            }
        }

        static Delegate GetSetBmpData_arrayBHandler ()
        {
            if (cb_setBmpData_arrayB is null)
                cb_setBmpData_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetBmpData_arrayB));
            return cb_setBmpData_arrayB;
        }

        /// <summary>
        /// Java-side entry for setBmpData: copies the incoming Java array into a managed byte[]
        /// without taking its reference, passes that to the virtual setter, then copies the managed
        /// contents back into the Java array so edits made by an override reach the Java caller.
        /// </summary>
        private static void n_SetBmpData_arrayB (nint jnienv, nint native__this, nint native_bmpData)
        {
            Com.Jalrera.Dal.Entity.FingerprintResult __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            byte[]? bmpData = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_bmpData, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetBmpData (bmpData);
            if (bmpData is not null)
                JNIEnv.CopyArray (bmpData, native_bmpData);
        }

        static Delegate? cb_setCaptureImage_arrayB;

        /// <summary>
        /// Same copy-in, call, copy-back and release sequence as SetBmpData, for Java
        /// setCaptureImage.
        /// </summary>
        [Android.Runtime.Register ("setCaptureImage", "([B)V", "GetSetCaptureImage_arrayBHandler")]
        public virtual unsafe void SetCaptureImage (byte[]? captureImage)
        {
            const string __id = "setCaptureImage.([B)V";

            var native_captureImage = JNIEnv.NewArray (captureImage);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_captureImage);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                if (captureImage != null) {
                    JNIEnv.CopyArray (native_captureImage, captureImage);
                    JNIEnv.DeleteLocalRef (native_captureImage);
                }
                global::System.GC.KeepAlive (captureImage);
            }
        }

        static Delegate GetSetCaptureImage_arrayBHandler ()
        {
            if (cb_setCaptureImage_arrayB is null)
                cb_setCaptureImage_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCaptureImage_arrayB));
            return cb_setCaptureImage_arrayB;
        }

        /// <summary>
        /// Java-side entry for setCaptureImage; copies the array in, calls the virtual setter, then
        /// copies any edits back to the Java array.
        /// </summary>
        private static void n_SetCaptureImage_arrayB (nint jnienv, nint native__this, nint native_captureImage)
        {
            Com.Jalrera.Dal.Entity.FingerprintResult __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            byte[]? captureImage = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_captureImage, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetCaptureImage (captureImage);
            if (captureImage is not null)
                JNIEnv.CopyArray (captureImage, native_captureImage);
        }

        static Delegate? cb_setFeatureCode_arrayB;

        /// <summary>
        /// Same copy-in, call, copy-back and release sequence as SetBmpData, for Java
        /// setFeatureCode.
        /// </summary>
        [Android.Runtime.Register ("setFeatureCode", "([B)V", "GetSetFeatureCode_arrayBHandler")]
        public virtual unsafe void SetFeatureCode (byte[]? featureCode)
        {
            const string __id = "setFeatureCode.([B)V";

            var native_featureCode = JNIEnv.NewArray (featureCode);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_featureCode);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                if (featureCode != null) {
                    JNIEnv.CopyArray (native_featureCode, featureCode);
                    JNIEnv.DeleteLocalRef (native_featureCode);
                }
                global::System.GC.KeepAlive (featureCode);
            }
        }

        static Delegate GetSetFeatureCode_arrayBHandler ()
        {
            if (cb_setFeatureCode_arrayB is null)
                cb_setFeatureCode_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetFeatureCode_arrayB));
            return cb_setFeatureCode_arrayB;
        }

        /// <summary>
        /// Java-side entry for setFeatureCode; copies the array in, calls the virtual setter, then
        /// copies any edits back to the Java array.
        /// </summary>
        private static void n_SetFeatureCode_arrayB (nint jnienv, nint native__this, nint native_featureCode)
        {
            Com.Jalrera.Dal.Entity.FingerprintResult __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.FingerprintResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            byte[]? featureCode = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_featureCode, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.SetFeatureCode (featureCode);
            if (featureCode is not null)
                JNIEnv.CopyArray (featureCode, native_featureCode);
        }

        /// <summary>
        /// JNI handle of the Java class, read from the shared _members table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this instance takes over the
        /// reference or leaves it with the caller.
        /// </summary>
        protected FingerprintResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Ties this C# type to the Java class by its JNI name; every method lookup and the
        /// constructor go through this one table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/FingerprintResult", typeof (FingerprintResult));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base runtime this binding's own Java class and
        /// C# type, which it uses to tell this exact type apart from a C# subclass.
        /// </summary>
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

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='FingerprintResult']/constructor[@name='FingerprintResult' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe FingerprintResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means a Java object is already tied to this instance, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // Creates the Java object for the runtime type, hands its local reference to this
            // instance with SetHandle, and only then completes construction, which needs the
            // handle already set.
            var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }
    }
}

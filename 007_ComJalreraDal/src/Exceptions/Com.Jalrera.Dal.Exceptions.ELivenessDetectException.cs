/*
 * Exposes the Java enum com.jalrera.dal.exceptions.ELivenessDetectException to managed code, with
 * each named constant read from the Java side whenever it is asked for. Every constant property
 * goes through GetConstant, and the error code, message, ValueOf and Values calls all go through
 * the same _members table, which resolves the Java class and its members. The only managed state
 * is that table, so each access crosses JNI again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
    /// <summary>
    /// DoNotGenerateAcw stops the build from emitting a Java wrapper class, since this binding
    /// points at the existing Java enum named in the attribute.
    /// </summary>
    [Register("com/jalrera/dal/exceptions/ELivenessDetectException", DoNotGenerateAcw = true)]
    public sealed class ELivenessDetectException : Java.Lang.Enum
    {
        /// <summary>
        /// Keyed by the JNI class name, this table backs every field read and method call below,
        /// and its type argument lets the runtime map Java instances back to this class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/exceptions/ELivenessDetectException", typeof(ELivenessDetectException));

        [Register("DEVICES_ERR_CONNECT")]
        public static ELivenessDetectException DevicesErrConnect => GetConstant("DEVICES_ERR_CONNECT");

        [Register("DEVICES_ERR_INVALID_ARGUMENT")]
        public static ELivenessDetectException DevicesErrInvalidArgument => GetConstant("DEVICES_ERR_INVALID_ARGUMENT");

        [Register("DEVICES_ERR_NO_PERMISSION")]
        public static ELivenessDetectException DevicesErrNoPermission => GetConstant("DEVICES_ERR_NO_PERMISSION");

        [Register("DEVICES_ERR_NO_SUPPORT")]
        public static ELivenessDetectException DevicesErrNoSupport => GetConstant("DEVICES_ERR_NO_SUPPORT");

        [Register("DEVICES_ERR_UNEXPECTED")]
        public static ELivenessDetectException DevicesErrUnexpected => GetConstant("DEVICES_ERR_UNEXPECTED");

        [Register("LIVE_ERR_CAMERA")]
        public static ELivenessDetectException LiveErrCamera => GetConstant("LIVE_ERR_CAMERA");

        [Register("LIVE_ERR_EXEC")]
        public static ELivenessDetectException LiveErrExec => GetConstant("LIVE_ERR_EXEC");

        [Register("LIVE_ERR_NOT_DETECT")]
        public static ELivenessDetectException LiveErrNotDetect => GetConstant("LIVE_ERR_NOT_DETECT");

        [Register("LIVE_ERR_NOT_INIT")]
        public static ELivenessDetectException LiveErrNotInit => GetConstant("LIVE_ERR_NOT_INIT");

        [Register("LIVE_ERR_NOT_SETUI")]
        public static ELivenessDetectException LiveErrNotSetui => GetConstant("LIVE_ERR_NOT_SETUI");

        [Register("LIVE_SUC_EXEC")]
        public static ELivenessDetectException LiveSucExec => GetConstant("LIVE_SUC_EXEC");

        //No valid service object has been got or support library or service is invalid
        [Register("SERVICE_NOT_AVAILABLE")]
        public static ELivenessDetectException ServiceNotAvailable => GetConstant("SERVICE_NOT_AVAILABLE");

        static ELivenessDetectException GetConstant(string fieldName)
        {
            // The lookup key joins the field name with the JNI type signature, so LIVE_ERR_CAMERA
            // becomes LIVE_ERR_CAMERA.Lcom/jalrera/dal/exceptions/ELivenessDetectException; and
            // the field must match both its name and its declared type.
            var fieldRef = _members.StaticFields.GetObjectValue(fieldName + ".Lcom/jalrera/dal/exceptions/ELivenessDetectException;");
            // TransferLocalRef hands the new local reference to the wrapper, so the caller does
            // not delete it; nothing is cached, so each property access repeats the field read.
            return Java.Lang.Object.GetObject<ELivenessDetectException>(fieldRef.Handle, JniHandleOwnership.TransferLocalRef);
        }

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Called by the binding runtime when it wraps a Java reference, and transfer says whether
        /// the new peer takes over that reference.
        /// </summary>
        internal ELivenessDetectException(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // JNI error code returned from the basement when an operation fails with an unexpected error
        public unsafe int ErrCodeFromBasement
        {
            [Register("getErrCodeFromBasement", "()I", "")]
            get
            {
                // The call is dispatched on the Java object, so the code comes from whichever Java
                // implementation backs this constant.
                return _members.InstanceMethods.InvokeAbstractInt32Method("getErrCodeFromBasement.()I", this, null);
            }
        }

        // Returns a hinted message corresponding to the error code returned by #getErrCodeFromBasement
        public unsafe string ErrMsg
        {
            [Register("getErrMsg", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("getErrMsg.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Returns the enum constant of this type with the specified name
        [Register("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ELivenessDetectException;", "")]
        public static unsafe ELivenessDetectException ValueOf(string name)
        {
            // The name is copied into a Java string local reference that the finally block
            // deletes, so it is freed even when valueOf throws, as Java does for a name that
            // matches no constant.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ELivenessDetectException;", args);
                return Java.Lang.Object.GetObject<ELivenessDetectException>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        // Returns an enum constant array which includes all the enum constants of this type
        [Register("values", "()[Lcom/jalrera/dal/exceptions/ELivenessDetectException;", "")]
        public static unsafe ELivenessDetectException[] Values()
        {
            // Java's values() returns a new array on each call, and GetArray copies it into a
            // managed array of wrappers and releases the Java array reference.
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/jalrera/dal/exceptions/ELivenessDetectException;", null);
            return (ELivenessDetectException[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(ELivenessDetectException));
        }
    }
}

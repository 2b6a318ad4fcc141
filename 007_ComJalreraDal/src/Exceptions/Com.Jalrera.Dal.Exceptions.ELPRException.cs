using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
    /// <summary>
    /// Binds the Java enum of licence plate recognition errors; the Java class must exist in the
    /// device library, since no callable wrapper is generated.
    /// </summary>
    [Register("com/jalrera/dal/exceptions/ELPRException", DoNotGenerateAcw = true)]
    public sealed class ELPRException : Java.Lang.Enum
    {
        /// <summary>
        /// The JNI class name must match the Java class exactly, or the constant and method lookups
        /// fail at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/exceptions/ELPRException", typeof(ELPRException));

        /// <summary>
        /// The constant is read from the Java static field on each access, so compare with Equals
        /// and not by reference.
        /// </summary>
        [Register("DEVICES_ERR_CONNECT")]
        public static ELPRException DevicesErrConnect => GetConstant("DEVICES_ERR_CONNECT");

        [Register("DEVICES_ERR_INVALID_ARGUMENT")]
        public static ELPRException DevicesErrInvalidArgument => GetConstant("DEVICES_ERR_INVALID_ARGUMENT");

        [Register("DEVICES_ERR_NO_PERMISSION")]
        public static ELPRException DevicesErrNoPermission => GetConstant("DEVICES_ERR_NO_PERMISSION");

        [Register("DEVICES_ERR_NO_SUPPORT")]
        public static ELPRException DevicesErrNoSupport => GetConstant("DEVICES_ERR_NO_SUPPORT");

        [Register("DEVICES_ERR_UNEXPECTED")]
        public static ELPRException DevicesErrUnexpected => GetConstant("DEVICES_ERR_UNEXPECTED");

        //symbol must not null, and information does not meet the authorization program, check whether the installed authorization program
        [Register("LPR_ERR_AUTH_INFORMATION")]
        public static ELPRException LprErrAuthInformation => GetConstant("LPR_ERR_AUTH_INFORMATION");

        //Camera ID exception
        [Register("LPR_ERR_CAMERA_ID")]
        public static ELPRException LprErrCameraId => GetConstant("LPR_ERR_CAMERA_ID");

        //open action has been execute
        [Register("LPR_ERR_IS_OPEND")]
        public static ELPRException LprErrIsOpend => GetConstant("LPR_ERR_IS_OPEND");

        //start action has been execute
        [Register("LPR_ERR_IS_STARTED")]
        public static ELPRException LprErrIsStarted => GetConstant("LPR_ERR_IS_STARTED");

        //national code wrong, please reference code, which defined in ELPR
        [Register("LPR_ERR_NATIONAL_TYPE")]
        public static ELPRException LprErrNationalType => GetConstant("LPR_ERR_NATIONAL_TYPE");

        //It not completed the open action
        [Register("LPR_ERR_NOT_OPEND")]
        public static ELPRException LprErrNotOpend => GetConstant("LPR_ERR_NOT_OPEND");

        //Has not completed the start action
        [Register("LPR_ERR_NOT_STARTED")]
        public static ELPRException LprErrNotStarted => GetConstant("LPR_ERR_NOT_STARTED");

        /// <summary>
        /// The property name is bound to the Java field name in the Register attribute, so a rename
        /// on either side must be made on both.
        /// </summary>
        [Register("LPR_ERR_REQUEST_INFORMATION")]
        public static ELPRException LprErrRequestInformation => GetConstant("LPR_ERR_REQUEST_INFORMATION");

        //Time value must in between 3 and 30
        [Register("LPR_ERR_TIME_VALUE")]
        public static ELPRException LprErrTimeValue => GetConstant("LPR_ERR_TIME_VALUE");

        //No network, unable to retrieve navigation information
        [Register("NO_AVAILABLE_NETWORK")]
        public static ELPRException NoAvailableNetwork => GetConstant("NO_AVAILABLE_NETWORK");

        //No valid service object has been got or support library or service is invalid
        [Register("SERVICE_NOT_AVAILABLE")]
        public static ELPRException ServiceNotAvailable => GetConstant("SERVICE_NOT_AVAILABLE");

        static ELPRException GetConstant(string fieldName)
        {
            // The key is the field name plus its JNI type signature; a mismatch fails only at run
            // time.
            var fieldRef = _members.StaticFields.GetObjectValue(fieldName + ".Lcom/jalrera/dal/exceptions/ELPRException;");
            // The wrapper takes over the local reference and is responsible for releasing it.
            return Java.Lang.Object.GetObject<ELPRException>(fieldRef.Handle, JniHandleOwnership.TransferLocalRef);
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
        /// Used by the runtime to wrap a Java object it already holds; transfer decides who
        /// releases the reference.
        /// </summary>
        internal ELPRException(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // JNI error code returned from the basement when an operation fails with an unexpected error
        public unsafe int ErrCodeFromBasement
        {
            [Register("getErrCodeFromBasement", "()I", "")]
            get
            {
                // The method name and "()I" signature must match the Java getter exactly.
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
                // Frees the local reference to the Java string; a null result gives null.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Returns the enum constant of this type with the specified name
        [Register("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ELPRException;", "")]
        public static unsafe ELPRException ValueOf(string name)
        {
            // The local reference for the name is released in finally on both the success and the
            // exception path.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                // A name with no matching constant makes the Java side throw, so no null result is
                // returned for it.
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ELPRException;", args);
                return Java.Lang.Object.GetObject<ELPRException>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        // Returns an enum constant array which includes all the enum constants of this type
        [Register("values", "()[Lcom/jalrera/dal/exceptions/ELPRException;", "")]
        public static unsafe ELPRException[] Values()
        {
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/jalrera/dal/exceptions/ELPRException;", null);
            // Each call copies the whole Java array into new managed wrappers.
            return (ELPRException[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(ELPRException));
        }
    }
}

/*
 * Exposes the Java enum com.jalrera.dal.exceptions.EPukDevException to managed code as a sealed
 * Java.Lang.Enum wrapper holding error constants, not a throwable. The layout matches
 * EPrintDevException: every member goes through the shared _members lookup cache, constants are
 * fetched through GetField on each read, instance getters call into the Java object, and ValueOf
 * and Values map names back to wrappers. It is a separate Java type, so a constant such as
 * DEVICES_ERR_CONNECT here is a different object from the one with the same name in
 * EPrintDevException, and the two never compare equal.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CS1591

namespace Com.Jalrera.Dal.Exceptions
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPukDevException']"
    [global::Android.Runtime.Register("com/jalrera/dal/exceptions/EPukDevException", DoNotGenerateAcw=true)]
    public sealed class EPukDevException : global::Java.Lang.Enum {

        /// <summary>
        /// Binds to the Java class by its JNI name and caches the class and the member IDs used by
        /// every property and method below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPukDevException", typeof (EPukDevException));

        /// <summary>
        /// Reads one static constant. The id is the field name, a dot, then its JNI type, so
        /// "PUK_ERR_RET_SIG.Lcom/jalrera/dal/exceptions/EPukDevException;" selects PUK_ERR_RET_SIG.
        /// TransferLocalRef lets the wrapper lookup release the local reference.
        /// </summary>
        static EPukDevException GetField (string id)
        {
            var __v = _members.StaticFields.GetObjectValue (id);
            return global::Java.Lang.Object.GetObject<EPukDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("DEVICES_ERR_CONNECT")]
        public static EPukDevException DevicesErrConnect {
            get { return GetField ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("DEVICES_ERR_NO_PERMISSION")]
        public static EPukDevException DevicesErrNoPermission {
            get { return GetField ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("DEVICES_ERR_NO_SUPPORT")]
        public static EPukDevException DevicesErrNoSupport {
            get { return GetField ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("DEVICES_ERR_UNEXPECTED")]
        public static EPukDevException DevicesErrUnexpected {
            get { return GetField ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        /// <summary>
        /// This enum names its invalid-argument constant ERR_INVALID_ARGUMENT, while
        /// EPrintDevException uses DEVICES_ERR_INVALID_ARGUMENT, so code that maps between the two
        /// by name must handle the difference.
        /// </summary>
        [Register ("ERR_INVALID_ARGUMENT")]
        public static EPukDevException ErrInvalidArgument {
            get { return GetField ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_LEVEL")]
        public static EPukDevException PukErrRetLevel {
            get { return GetField ("PUK_ERR_RET_LEVEL.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_NO_SUPPORT")]
        public static EPukDevException PukErrRetNoSupport {
            get { return GetField ("PUK_ERR_RET_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_NULL")]
        public static EPukDevException PukErrRetNull {
            get { return GetField ("PUK_ERR_RET_NULL.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_PARAM")]
        public static EPukDevException PukErrRetParam {
            get { return GetField ("PUK_ERR_RET_PARAM.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        /// <summary>
        /// Each numbered variant is its own constant, so ValueOf needs the full name, such as
        /// "PUK_ERR_RET_PUK2_EXPIRATION".
        /// </summary>
        [Register ("PUK_ERR_RET_PUK1_EXPIRATION")]
        public static EPukDevException PukErrRetPuk1Expiration {
            get { return GetField ("PUK_ERR_RET_PUK1_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_PUK2_EXPIRATION")]
        public static EPukDevException PukErrRetPuk2Expiration {
            get { return GetField ("PUK_ERR_RET_PUK2_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_PUK3_EXPIRATION")]
        public static EPukDevException PukErrRetPuk3Expiration {
            get { return GetField ("PUK_ERR_RET_PUK3_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_SIG")]
        public static EPukDevException PukErrRetSig {
            get { return GetField ("PUK_ERR_RET_SIG.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_SIG_EXPIRATION")]
        public static EPukDevException PukErrRetSigExpiration {
            get { return GetField ("PUK_ERR_RET_SIG_EXPIRATION.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_SIG_TYPE")]
        public static EPukDevException PukErrRetSigType {
            get { return GetField ("PUK_ERR_RET_SIG_TYPE.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        [Register ("PUK_ERR_RET_WRITE")]
        public static EPukDevException PukErrRetWrite {
            get { return GetField ("PUK_ERR_RET_WRITE.Lcom/jalrera/dal/exceptions/EPukDevException;"); }
        }

        /// <summary>
        /// Raw JNI class handle owned by _members; callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base class the same cached class and IDs for its own calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, ties this wrapper to the Java class EPukDevException for member
        /// resolution.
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

        /// <summary>
        /// Wraps an existing Java constant; transfer says whether javaReference is taken over. A
        /// Java enum cannot be created from outside, so there is no public constructor.
        /// </summary>
        internal EPukDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        public unsafe int ErrCodeFromBasement {
            [Register ("getErrCodeFromBasement", "()I", "")]
            get {
                const string __id = "getErrCodeFromBasement.()I";
                // Virtual dispatch means a constant-specific Java override, if present, supplies
                // the code.
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        public unsafe string ErrMsg {
            [Register ("getErrMsg", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getErrMsg.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // Copies the Java String into a .NET string and releases the local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The name must match a Java constant exactly: ValueOf("PUK_ERR_RET_SIG") returns
        /// PukErrRetSig, while "PukErrRetSig" or a lower-case name makes Java's valueOf throw
        /// IllegalArgumentException.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPukDevException;", "")]
        public static unsafe EPukDevException ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPukDevException;";
            // The local reference created here is released in finally, even when valueOf throws.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<EPukDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [Register ("values", "()[Lcom/jalrera/dal/exceptions/EPukDevException;", "")]
        public static unsafe EPukDevException[] Values ()
        {
            const string __id = "values.()[Lcom/jalrera/dal/exceptions/EPukDevException;";
            // Each call gets a fresh Java array in declaration order; GetArray wraps its elements
            // and releases the array reference.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            return (EPukDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (EPukDevException));
        }
    }
}

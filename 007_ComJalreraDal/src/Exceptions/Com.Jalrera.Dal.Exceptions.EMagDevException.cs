/*
 * Wraps the Java enum com.jalrera.dal.exceptions.EMagDevException as a managed peer with eight
 * constants, each fetched from its static Java field whenever its property is read. The shared
 * _members table is the only route to Java: GetConstant uses its static fields, the error code and
 * message properties use its instance methods, and ValueOf and Values use its static methods.
 * Wrappers come from Java.Lang.Object.GetObject, so they are tied to Java objects and are not held
 * in managed fields.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{
    /// <summary>
    /// Register ties this class to the Java type name, and with DoNotGenerateAcw set no Java
    /// wrapper is generated for it.
    /// </summary>
    [Register("com/jalrera/dal/exceptions/EMagDevException", DoNotGenerateAcw = true)]
    public sealed class EMagDevException : Java.Lang.Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/exceptions/EMagDevException", typeof(EMagDevException));

        [Register("DEVICES_ERR_CONNECT")]
        public static EMagDevException DevicesErrConnect => GetConstant("DEVICES_ERR_CONNECT");

        [Register("DEVICES_ERR_INVALID_ARGUMENT")]
        public static EMagDevException DevicesErrInvalidArgument => GetConstant("DEVICES_ERR_INVALID_ARGUMENT");

        [Register("DEVICES_ERR_NO_PERMISSION")]
        public static EMagDevException DevicesErrNoPermission => GetConstant("DEVICES_ERR_NO_PERMISSION");

        [Register("DEVICES_ERR_NO_SUPPORT")]
        public static EMagDevException DevicesErrNoSupport => GetConstant("DEVICES_ERR_NO_SUPPORT");

        [Register("DEVICES_ERR_UNEXPECTED")]
        public static EMagDevException DevicesErrUnexpected => GetConstant("DEVICES_ERR_UNEXPECTED");

        //Disable
        [Register("ERROR_DISABLED")]
        public static EMagDevException ErrorDisabled => GetConstant("ERROR_DISABLED");

        [Register("ERROR_NOT_IN_WHITELIST")]
        public static EMagDevException ErrorNotInWhitelist => GetConstant("ERROR_NOT_IN_WHITELIST");

        [Register("ERROR_PLUGIN_METHOD_NOT_FOUND")]
        public static EMagDevException ErrorPluginMethodNotFound => GetConstant("ERROR_PLUGIN_METHOD_NOT_FOUND");

        /// <summary>
        /// Each read builds a key such as
        /// ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EMagDevException; and fetches the field
        /// again, with no managed cache.
        /// </summary>
        static EMagDevException GetConstant(string fieldName)
        {
            var fieldRef = _members.StaticFields.GetObjectValue(fieldName + ".Lcom/jalrera/dal/exceptions/EMagDevException;");
            return Java.Lang.Object.GetObject<EMagDevException>(fieldRef.Handle, JniHandleOwnership.TransferLocalRef);
        }

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the binding runtime which Java class and managed
        /// type this peer belongs to when it routes virtual calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal EMagDevException(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        // JNI error code returned from the basement when an operation fails with an unexpected error
        public unsafe int ErrCodeFromBasement
        {
            [Register("getErrCodeFromBasement", "()I", "")]
            get
            {
                // Returns whatever int the Java getter yields, and no mapping to the managed
                // constants is done here.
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
                // TransferLocalRef lets GetString take over and free the local reference that the
                // Java call returned.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Returns the enum constant of this type with the specified name
        [Register("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EMagDevException;", "")]
        public static unsafe EMagDevException ValueOf(string name)
        {
            // nativeName is a local JNI reference, and the finally block deletes it on both the
            // normal and the throwing path, while the result handle passes to the wrapper built by
            // GetObject.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EMagDevException;", args);
                return Java.Lang.Object.GetObject<EMagDevException>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        // Returns an enum constant array which includes all the enum constants of this type
        [Register("values", "()[Lcom/jalrera/dal/exceptions/EMagDevException;", "")]
        public static unsafe EMagDevException[] Values()
        {
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/jalrera/dal/exceptions/EMagDevException;", null);
            // The cast holds because GetArray is told to build elements of EMagDevException, and
            // the Java array reference is released after copying.
            return (EMagDevException[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(EMagDevException));
        }
    }
}

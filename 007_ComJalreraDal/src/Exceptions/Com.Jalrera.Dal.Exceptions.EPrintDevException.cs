/*
 * Exposes the Java enum com.jalrera.dal.exceptions.EPrintDevException to managed code as a sealed
 * Java.Lang.Enum wrapper. Despite its name it is an enumeration of printer and device error
 * constants, not a throwable. Every member goes through the shared _members object, which resolves
 * the JNI class and the field and method IDs from "name.signature" strings. Each constant property
 * fetches its Java constant through GetField on every read. Instances report an integer code and a
 * message taken from the Java object, and ValueOf and Values map a name, or the whole set, back to
 * wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CS1591

namespace Com.Jalrera.Dal.Exceptions
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EPrintDevException']"
    [global::Android.Runtime.Register("com/jalrera/dal/exceptions/EPrintDevException", DoNotGenerateAcw=true)]
    public sealed class EPrintDevException : global::Java.Lang.Enum {

        /// <summary>
        /// The JNI class name here must match the Register attribute above, since every field and
        /// method lookup in this class resolves against the class it names.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPrintDevException", typeof (EPrintDevException));

        /// <summary>
        /// Reads one static enum constant through JNI, using an id made of the Java field name, a
        /// dot, then its JNI type. For example,
        /// "PRINTER_ERR_BUSY.Lcom/jalrera/dal/exceptions/EPrintDevException;" selects field
        /// PRINTER_ERR_BUSY of this enum type. TransferLocalRef passes the local reference from
        /// GetObjectValue to the wrapper lookup, which releases it, so repeated reads in a loop do
        /// not fill the JNI local reference table.
        /// </summary>
        static EPrintDevException GetField (string id)
        {
            var __v = _members.StaticFields.GetObjectValue (id);
            return global::Java.Lang.Object.GetObject<EPrintDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register ("DEVICES_ERR_CONNECT")]
        public static EPrintDevException DevicesErrConnect {
            // Nothing is cached on the managed side, so each read is a fresh JNI field access. A
            // Java enum constant is a single object, so the same Java instance comes back each
            // time.
            get { return GetField ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("DEVICES_ERR_INVALID_ARGUMENT")]
        public static EPrintDevException DevicesErrInvalidArgument {
            get { return GetField ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("DEVICES_ERR_NO_PERMISSION")]
        public static EPrintDevException DevicesErrNoPermission {
            get { return GetField ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("DEVICES_ERR_NO_SUPPORT")]
        public static EPrintDevException DevicesErrNoSupport {
            get { return GetField ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("DEVICES_ERR_UNEXPECTED")]
        public static EPrintDevException DevicesErrUnexpected {
            get { return GetField ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("ERROR_DISABLED")]
        public static EPrintDevException ErrorDisabled {
            get { return GetField ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("ERROR_NOT_IN_WHITELIST")]
        public static EPrintDevException ErrorNotInWhitelist {
            get { return GetField ("ERROR_NOT_IN_WHITELIST.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        /// <summary>
        /// The field ID is looked up lazily, so a wrong name or type in this string only fails when
        /// the property is first read.
        /// </summary>
        [Register ("PRINTER_ERR_BUSY")]
        public static EPrintDevException PrinterErrBusy {
            get { return GetField ("PRINTER_ERR_BUSY.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_COVER_OPEN")]
        public static EPrintDevException PrinterErrCoverOpen {
            get { return GetField ("PRINTER_ERR_COVER_OPEN.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_CUTTER_JAM")]
        public static EPrintDevException PrinterErrCutterJam {
            get { return GetField ("PRINTER_ERR_CUTTER_JAM.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_CUT_PAPER")]
        public static EPrintDevException PrinterErrCutPaper {
            get { return GetField ("PRINTER_ERR_CUT_PAPER.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_DATA_PACKET_ERROR")]
        public static EPrintDevException PrinterErrDataPacketError {
            get { return GetField ("PRINTER_ERR_DATA_PACKET_ERROR.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_FONT_FORMAT_ERR")]
        public static EPrintDevException PrinterErrFontFormatErr {
            get { return GetField ("PRINTER_ERR_FONT_FORMAT_ERR.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_FONT_NOT_EXIST")]
        public static EPrintDevException PrinterErrFontNotExist {
            get { return GetField ("PRINTER_ERR_FONT_NOT_EXIST.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_LACK_OF_FONT")]
        public static EPrintDevException PrinterErrLackOfFont {
            get { return GetField ("PRINTER_ERR_LACK_OF_FONT.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_OUT_OF_PAPER")]
        public static EPrintDevException PrinterErrOutOfPaper {
            get { return GetField ("PRINTER_ERR_OUT_OF_PAPER.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_PRINTER_OVER_HEATING")]
        public static EPrintDevException PrinterErrPrinterOverHeating {
            get { return GetField ("PRINTER_ERR_PRINTER_OVER_HEATING.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_PRINTER_PROBLEMS")]
        public static EPrintDevException PrinterErrPrinterProblems {
            get { return GetField ("PRINTER_ERR_PRINTER_PROBLEMS.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_PRINT_UNFINISHED")]
        public static EPrintDevException PrinterErrPrintUnfinished {
            get { return GetField ("PRINTER_ERR_PRINT_UNFINISHED.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_TOO_LONG")]
        public static EPrintDevException PrinterErrTooLong {
            get { return GetField ("PRINTER_ERR_TOO_LONG.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_UNSUPPORTED_ENCODING")]
        public static EPrintDevException PrinterErrUnsupportedEncoding {
            get { return GetField ("PRINTER_ERR_UNSUPPORTED_ENCODING.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        [Register ("PRINTER_ERR_VOLTAGE_TOO_LOW")]
        public static EPrintDevException PrinterErrVoltageTooLow {
            get { return GetField ("PRINTER_ERR_VOLTAGE_TOO_LOW.Lcom/jalrera/dal/exceptions/EPrintDevException;"); }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, owned by _members, so callers must not delete it.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Lets the Java.Interop base class route its own member calls through the same cached
        /// class and IDs.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the base Java.Lang.Object which Java class and
        /// managed type this wrapper binds, so member calls are resolved against
        /// EPrintDevException.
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
        /// Wraps an existing Java constant, such as one returned by GetField or Values; transfer
        /// says whether the wrapper takes over javaReference. A Java enum cannot be instantiated
        /// from outside, so no public constructor is offered.
        /// </summary>
        internal EPrintDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Calls getErrCodeFromBasement() on the Java object on every read. The Abstract invoke
        /// dispatches virtually, so if a constant overrides the method in its own Java body, that
        /// override supplies the value.
        /// </summary>
        public unsafe int ErrCodeFromBasement {
            [Register ("getErrCodeFromBasement", "()I", "")]
            get {
                const string __id = "getErrCodeFromBasement.()I";
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            }
        }

        public unsafe string ErrMsg {
            [Register ("getErrMsg", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getErrMsg.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // The Java String comes back as a local reference; GetString copies it into a .NET
                // string and, because of TransferLocalRef, releases the reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Looks up a constant by its Java name, which is case-sensitive.
        /// ValueOf("PRINTER_ERR_BUSY") returns the same constant as PrinterErrBusy. The managed
        /// name "PrinterErrBusy" matches nothing, and Java's valueOf then throws
        /// IllegalArgumentException.
        /// </summary>
        [Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPrintDevException;", "")]
        public static unsafe EPrintDevException ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPrintDevException;";
            // The Java copy of name is a local reference made here, so the finally block releases
            // it whether the call returns or throws.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                // One stack slot holds the single String argument of valueOf; the pointer is valid
                // only inside this method.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<EPrintDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [Register ("values", "()[Lcom/jalrera/dal/exceptions/EPrintDevException;", "")]
        public static unsafe EPrintDevException[] Values ()
        {
            const string __id = "values.()[Lcom/jalrera/dal/exceptions/EPrintDevException;";
            // Java's values() builds a new array on each call, in Java declaration order, which
            // may differ from the order of the properties above. GetArray converts it into a
            // managed array of wrappers and releases the Java array reference.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            return (EPrintDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (EPrintDevException));
        }
    }
}

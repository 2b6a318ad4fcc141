/*
 * Exposes a Java enum to managed code as a sealed class whose constants are read on demand from
 * the Java class's static fields rather than stored in C#. Each constant carries an integer code
 * and a message, both fetched through instance calls on the Java object. ValueOf and Values reach
 * the enum's own static lookup methods, and every member goes through the shared _members binding.
 * Instances come only from the runtime, since the sole constructor is internal and just wraps an
 * existing Java reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Jalrera.Dal.Exceptions;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EAT24CxxDevException", DoNotGenerateAcw=true)]
	public sealed partial class EAT24CxxDevException : global::Java.Lang.Enum {
		/// <summary>
		/// Every constant property reads its static field each time it is accessed. GetObjectValue
		/// takes a key made of the field name, a dot and the field's JNI type, and GetObject wraps
		/// the returned local reference as this type, taking ownership through TransferLocalRef. A
		/// caller reading a constant in a loop therefore makes one JNI field read per access.
		/// </summary>
		[global::Android.Runtime.Register ("AT24Cxx_CHIP_WTIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxCHIPWTIMEOUT => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_CHIP_WTIMEOUT.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_CTYPE_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxCTYPEERR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_CTYPE_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_DEVADDR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxDEVADDRERR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_DEVADDR_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_DEVICE_CLOSE")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxDEVICECLOSE => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_DEVICE_CLOSE.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_DEVICE_NOVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxDEVICENOVALID => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_DEVICE_NOVALID.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_DEVICE_OCCUPY")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxDEVICEOCCUPY => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_DEVICE_OCCUPY.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_NO_CARD_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxNOCARDERROR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_NO_CARD_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_PARA_ADDR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxPARAADDRERR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_PARA_ADDR_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_PARA_NUM_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxPARANUMERR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_PARA_NUM_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_RESET_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxRESETERROR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_RESET_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("AT24Cxx_TWI_WB_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? AT24CxxTWIWBERR => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("AT24Cxx_TWI_WB_ERR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		/// <summary>
		/// A lookup by name, for example ValueOf("CONN_ERROR"), yields the constant this property
		/// reads, since both come from the one Java field CONN_ERROR.
		/// </summary>
		[global::Android.Runtime.Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? ConnError => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("CONN_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? DevicesErrUnexpected => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? ErrorDisabled => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? ErrInvalidArgument => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);
		[global::Android.Runtime.Register ("NOT_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? NotSupportError => global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (_members.StaticFields.GetObjectValue ("NOT_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/EAT24CxxDevException;").Handle, JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// Hides the inherited class_ref, so code working with this enum type receives the JNI
		/// handle of the enum's own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base Java.Lang.Enum binding which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered in _members, which is this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// This method is called for all wrapper types in the managed hierarchy.
		internal EAT24CxxDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// The key joins the Java method name and its JNI signature, and _members uses it
				// to look up the method to call.
				const string __id = "getErrCodeFromBasement.()I";
				// InvokeAbstractInt32Method makes a virtual Java call on this constant, so a
				// constant that overrides the getter in Java returns its own value; null means no
				// arguments.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string? ErrMsg {
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// The Java string comes back as a local reference, and GetString converts it to a
				// managed string while TransferLocalRef releases that reference.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? ValueOf (string name)
		{
			// The name is passed as a Java string local reference, which is freed in finally after
			// the lookup returns or throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One argument slot is reserved on the stack, holding only the string's handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf matches the exact constant name, case included, and throws
				// IllegalArgumentException for a name it does not know; for example "CONN_ERROR"
				// succeeds while "conn_error" fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", __args);
				// The result is wrapped as this type with ownership of the local reference, giving
				// the same Java constant that the matching static property reads.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freeing the name reference in finally keeps each lookup from leaking a local
				// reference, whether or not valueOf threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EAT24CxxDevException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? [] Values ()
		{
			// Java's values() builds a new array of every constant in declaration order on each
			// call. JNIEnv.GetArray turns that array into a managed array of this type, taking
			// ownership of its local reference.
			return (global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException? []) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EAT24CxxDevException;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EAT24CxxDevException));
		}

		/// <summary>
		/// Binds this wrapper to the Java enum class; the static fields, instance methods and
		/// static methods above are all reached through this one object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EAT24CxxDevException", typeof (EAT24CxxDevException));
	}
}

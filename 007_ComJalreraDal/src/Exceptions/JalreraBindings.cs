/*
 * Lets .NET code on Android use three Java enum classes, EScannerHwDevException,
 * ESle4428DevException and Esle4442DevException. Each is wrapped by its own sealed class, and the
 * three share no state and never refer to one another. Every member works the same way. A
 * per-class static JniPeerMembers table, keyed by the Java class name, resolves a field or method
 * from a "name.signature" id, and the call crosses JNI. The local reference that comes back is
 * handed to a Xamarin conversion helper, which takes ownership of it. Static properties read the
 * enum constants, two instance properties call Java getters for a code and a message, and ValueOf
 * and Values call the enum's own static lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EScannerHwDevException", DoNotGenerateAcw=true)]
	public sealed partial class EScannerHwDevException : global::Java.Lang.Enum {

		/// <summary>
		/// Wraps an existing Java enum constant in a managed peer; code outside this assembly
		/// cannot call it, and the GetObject calls below are how the runtime obtains peers for this
		/// type. The transfer argument tells the base class who owns javaReference. With
		/// TransferLocalRef the base takes over a local reference, while other modes leave the
		/// caller's reference alone. A mode that does not match how the reference was obtained can
		/// leak it or release it twice.
		/// </summary>
		internal EScannerHwDevException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table per class, shared by every static and instance member below. The JNI class
		/// name must match the Java class exactly, including the package path and letter case,
		/// because every field and method id is resolved against that class. A mismatch makes each
		/// lookup fail at run time instead of at build time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/EScannerHwDevException", typeof (EScannerHwDevException));

		/// <summary>
		/// Gives the base Java.Lang.Object the same static table, so calls routed through the base
		/// type resolve against this enum's Java class rather than a parent class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared table on each access. The
		/// reference belongs to that table, so a caller that uses the handle must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper stands for. The base class compares them against an instance's actual type when
		/// it decides how to dispatch. The class is sealed, so every instance has exactly this
		/// managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type the table was built with, typeof(EScannerHwDevException), which
		/// keeps it consistent with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='DEVICES_ERR_CONNECT']"
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException DevicesErrConnect {
			get {
				// The id is the Java field name, a dot, then the field's JNI type signature. Here
				// that is DEVICES_ERR_CONNECT of type
				// Lcom/jalrera/dal/exceptions/EScannerHwDevException;, and both halves must match
				// the Java declaration or the lookup fails.
				const string __id = "DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				// Reads the static field through JNI on every access; nothing is cached on the
				// managed side, so repeated reads repeat the crossing. The value comes back as a
				// local reference that has to be released.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef gives that local reference to GetObject, which finds or creates
				// the managed wrapper and then releases the reference, so this getter needs no
				// DeleteLocalRef of its own.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='DEVICES_ERR_INVALID_ARGUMENT']"
		[Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException DevicesErrInvalidArgument {
			get {
				// Same read as DevicesErrConnect but for DEVICES_ERR_INVALID_ARGUMENT. If the Java
				// field is ever renamed, the id here and the Register name above must both change
				// with it.
				const string __id = "DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				// The shown code does not promise the same managed object on every read, so
				// compare constants with Equals or by name rather than by reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='DEVICES_ERR_NO_PERMISSION']"
		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException DevicesErrNoPermission {
			get {
				// Id for DEVICES_ERR_NO_PERMISSION. The part after the dot names this enum's own
				// class, because each constant is an instance of the enum type.
				const string __id = "DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='DEVICES_ERR_NO_SUPPORT']"
		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException DevicesErrNoSupport {
			get {
				// Id for DEVICES_ERR_NO_SUPPORT; the read and the ownership handover follow the
				// same steps as the getters above.
				const string __id = "DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='DEVICES_ERR_UNEXPECTED']"
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException DevicesErrUnexpected {
			get {
				// Id for DEVICES_ERR_UNEXPECTED. Each access returns the Java constant's current
				// wrapper rather than a value copied into .NET.
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SCANNER_HW_ERR_COMMUNICATION']"
		[Register ("SCANNER_HW_ERR_COMMUNICATION")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ScannerHwErrCommunication {
			get {
				// Id for SCANNER_HW_ERR_COMMUNICATION. The Register attribute and this id carry
				// the same Java name, so they must be edited together.
				const string __id = "SCANNER_HW_ERR_COMMUNICATION.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SCANNER_HW_ERR_EXECUTE']"
		[Register ("SCANNER_HW_ERR_EXECUTE")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ScannerHwErrExecute {
			get {
				// Id for SCANNER_HW_ERR_EXECUTE. ValueOf with the name "SCANNER_HW_ERR_EXECUTE"
				// reaches the same Java constant by another route.
				const string __id = "SCANNER_HW_ERR_EXECUTE.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SCANNER_HW_ERR_NO_MODULE']"
		[Register ("SCANNER_HW_ERR_NO_MODULE")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ScannerHwErrNoModule {
			get {
				// Id for SCANNER_HW_ERR_NO_MODULE, read by the same static-field lookup on the
				// shared table.
				const string __id = "SCANNER_HW_ERR_NO_MODULE.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SCANNER_HW_ERR_OUT_OF_TIME']"
		[Register ("SCANNER_HW_ERR_OUT_OF_TIME")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ScannerHwErrOutOfTime {
			get {
				// Id for SCANNER_HW_ERR_OUT_OF_TIME. The managed name drops the underscores and
				// uses Pascal case, but the id must keep the Java spelling exactly.
				const string __id = "SCANNER_HW_ERR_OUT_OF_TIME.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SCANNER_HW_ERR_SEND_SIGNAL']"
		[Register ("SCANNER_HW_ERR_SEND_SIGNAL")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ScannerHwErrSendSignal {
			get {
				// Id for SCANNER_HW_ERR_SEND_SIGNAL; a field missing from the Java class would
				// only surface when this getter runs.
				const string __id = "SCANNER_HW_ERR_SEND_SIGNAL.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SCANNER_HW_ERR_USER_STOP_OP']"
		[Register ("SCANNER_HW_ERR_USER_STOP_OP")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ScannerHwErrUserStopOp {
			get {
				// Id for SCANNER_HW_ERR_USER_STOP_OP, resolved against the class named in the
				// shared table.
				const string __id = "SCANNER_HW_ERR_USER_STOP_OP.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/field[@name='SERVICE_NOT_AVAILABLE']"
		[Register ("SERVICE_NOT_AVAILABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ServiceNotAvailable {
			get {
				// Id for SERVICE_NOT_AVAILABLE, the last constant wrapped for this enum. Values()
				// returns it together with the constants above.
				const string __id = "SERVICE_NOT_AVAILABLE.Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// Method id with the name getErrCodeFromBasement and the signature ()I, meaning no
				// parameters and a Java int result, which maps straight to a C# int.
				const string __id = "getErrCodeFromBasement.()I";
				// The abstract-style invoke always dispatches virtually on the Java object, so
				// whatever body the constant's runtime Java class supplies is the one that runs.
				// Null is passed as the argument pointer because the signature takes no
				// parameters.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				// Signature ()Ljava/lang/String;: no parameters, with a Java String result that
				// needs converting before it can be returned.
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// Calls getErrMsg on this constant with virtual dispatch and receives a local
				// reference to the Java string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString copies the Java characters into a new .NET string and, under
				// TransferLocalRef, then deletes the local reference, so nothing is left to
				// release here.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EScannerHwDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException ValueOf (string name)
		{
			// Copies name into a new Java string. This creates a JNI local reference that belongs
			// to this method until the finally block below.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
				// One argument slot, matching the single Ljava/lang/String; parameter in the
				// signature. It lives on the stack, so the pointer is only valid during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Calls the enum's static valueOf. Matching is exact and case-sensitive:
				// "SERVICE_NOT_AVAILABLE" gives the constant also returned by ServiceNotAvailable,
				// while "service_not_available" or any other unknown name makes Java's valueOf
				// throw, and that exception reaches the caller.
				JniObjectReference ret = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed over to GetObject, so only native_name
				// still needs releasing.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException> (ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not valueOf threw, so the string created by NewString is
				// released on both paths.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EScannerHwDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EScannerHwDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EScannerHwDevException;";
			// Java's values() builds a fresh array on each call, holding every constant in
			// declaration order, so the caller is free to change the returned array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a managed array of wrappers from the Java array and, under
			// TransferLocalRef, releases the array's local reference. The cast is needed because
			// GetArray returns a general array type.
			return (global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EScannerHwDevException));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ESle4428DevException", DoNotGenerateAcw=true)]
	public sealed partial class ESle4428DevException : global::Java.Lang.Enum {

		/// <summary>
		/// Peer constructor for ESle4428DevException, with the same ownership contract for
		/// javaReference and transfer as the other two enum wrappers. It is internal, so only the
		/// runtime path through GetObject creates these peers.
		/// </summary>
		internal ESle4428DevException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This table is separate from the other classes' tables. Its class name string must match
		/// the Java enum com/jalrera/dal/exceptions/ESle4428DevException exactly, or every member
		/// below fails to resolve.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/ESle4428DevException", typeof (ESle4428DevException));

		/// <summary>
		/// Exposes this class's table to the base type so that shared base code looks members up in
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI class handle owned by the shared table; callers may read it but must not free it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Identifies the Java class this managed type is bound to, which the base class uses in
		/// its dispatch decisions.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, always typeof(ESle4428DevException) because that
		/// is the type the table was built with.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='CONN_ERROR']"
		[Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException ConnError {
			get {
				// Field id: the Java name CONN_ERROR, then the enum's type signature. Both are
				// checked by JNI when the field is resolved.
				const string __id = "CONN_ERROR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				// A fresh static-field read on each access, returning a local reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes ownership of the local reference, returns the wrapper, and
				// releases the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='DEVICES_ERR_NO_PERMISSION']"
		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException DevicesErrNoPermission {
			get {
				// This enum declares its own DEVICES_ERR_NO_PERMISSION constant. It is a different
				// object from EScannerHwDevException.DevicesErrNoPermission even though the name
				// is the same, and the two never compare equal.
				const string __id = "DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='DEVICES_ERR_UNEXPECTED']"
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException DevicesErrUnexpected {
			get {
				// Id for DEVICES_ERR_UNEXPECTED, resolved against ESle4428DevException and not
				// against the scanner enum.
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='ERROR_DISABLED']"
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException ErrorDisabled {
			get {
				// Id for ERROR_DISABLED, read the same way as CONN_ERROR above.
				const string __id = "ERROR_DISABLED.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='ERR_INVALID_ARGUMENT']"
		[Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException ErrInvalidArgument {
			get {
				// Id for ERR_INVALID_ARGUMENT. This enum spells the name without the DEVICES_
				// prefix that the scanner enum uses, and the id must follow the Java spelling.
				const string __id = "ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='NO_SUPPORT_ERROR']"
		[Register ("NO_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException NoSupportError {
			get {
				// Id for NO_SUPPORT_ERROR, another name that differs from its counterpart in the
				// scanner enum.
				const string __id = "NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_ADDR_RDWR_ERR']"
		[Register ("SLE4428_ADDR_RDWR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428AddrRdwrErr {
			get {
				// Id for SLE4428_ADDR_RDWR_ERR. The managed name Sle4428AddrRdwrErr is only a
				// casing change, and the id keeps the Java form.
				const string __id = "SLE4428_ADDR_RDWR_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_CARD_LOCKED_ERR']"
		[Register ("SLE4428_CARD_LOCKED_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428CardLockedErr {
			get {
				// Id for SLE4428_CARD_LOCKED_ERR, read through the shared table on every access.
				const string __id = "SLE4428_CARD_LOCKED_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_CARD_OUT_ERR']"
		[Register ("SLE4428_CARD_OUT_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428CardOutErr {
			get {
				// Id for SLE4428_CARD_OUT_ERR; ownership of the returned reference passes to
				// GetObject exactly as in the other getters.
				const string __id = "SLE4428_CARD_OUT_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_CARD_TYPE_ERR']"
		[Register ("SLE4428_CARD_TYPE_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428CardTypeErr {
			get {
				// Id for SLE4428_CARD_TYPE_ERR, read with the same field lookup as the getters
				// above.
				const string __id = "SLE4428_CARD_TYPE_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_LEN_RDWR_ERR']"
		[Register ("SLE4428_LEN_RDWR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428LenRdwrErr {
			get {
				// Id for SLE4428_LEN_RDWR_ERR; a renamed or removed Java field would fail only
				// when this getter runs.
				const string __id = "SLE4428_LEN_RDWR_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_PSC_ERR']"
		[Register ("SLE4428_PSC_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428PscErr {
			get {
				// Id for SLE4428_PSC_ERR. The Register name above must stay identical to the
				// field-name half of this id.
				const string __id = "SLE4428_PSC_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_RDWR_ERR']"
		[Register ("SLE4428_RDWR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428RdwrErr {
			get {
				// Id for SLE4428_RDWR_ERR, resolved against this enum's class.
				const string __id = "SLE4428_RDWR_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_SLOT_ERR']"
		[Register ("SLE4428_SLOT_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428SlotErr {
			get {
				// Id for SLE4428_SLOT_ERR, read by the same static-field lookup.
				const string __id = "SLE4428_SLOT_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/field[@name='SLE4428_VCC_ERR']"
		[Register ("SLE4428_VCC_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.ESle4428DevException Sle4428VccErr {
			get {
				// Id for SLE4428_VCC_ERR, the last constant wrapped here. Values() returns it
				// along with every constant above.
				const string __id = "SLE4428_VCC_ERR.Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// Signature ()I: the Java int from getErrCodeFromBasement becomes a C# int with no
				// conversion step.
				const string __id = "getErrCodeFromBasement.()I";
				// Virtual dispatch on this constant's Java object, with no arguments passed.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				// The id pairs getErrMsg with a signature that has no parameters and returns
				// java.lang.String.
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// The result is a local reference to the Java string, valid until it is released.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Copies the text into a .NET string and releases the local reference as part of
				// the TransferLocalRef handover.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ESle4428DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.ESle4428DevException ValueOf (string name)
		{
			// New Java string for the lookup name. It is released in the finally block whatever
			// happens.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ESle4428DevException;";
				// A single argument slot, sized to the one parameter in the valueOf signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Static valueOf on ESle4428DevException. For example "CONN_ERROR" resolves to the
				// same Java constant as ConnError, while any name not declared on this enum makes
				// Java throw.
				JniObjectReference ret = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ESle4428DevException> (ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the name string on success and on failure alike, so failed lookups do
				// not accumulate local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ESle4428DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/ESle4428DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.ESle4428DevException[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/ESle4428DevException;";
			// A new Java array of every ESle4428DevException constant, in declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java array to a managed array of wrappers and releases its local
			// reference.
			return (global::Com.Jalrera.Dal.Exceptions.ESle4428DevException[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.ESle4428DevException));
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/Esle4442DevException", DoNotGenerateAcw=true)]
	public sealed partial class Esle4442DevException : global::Java.Lang.Enum {

		/// <summary>
		/// Peer constructor for Esle4442DevException. Note the lower-case "sle" in the type name,
		/// which also appears in the JNI class name below. It follows the same ownership rules for
		/// javaReference and transfer as the other wrappers.
		/// </summary>
		internal Esle4442DevException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The class name string keeps the Java spelling Esle4442DevException exactly. A case
		/// change here would break every lookup in this class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/jalrera/dal/exceptions/Esle4442DevException", typeof (Esle4442DevException));

		/// <summary>
		/// Points the base type at this class's own table so that base-level calls resolve in this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the Java class, borrowed from the shared table and not to be deleted by
		/// callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java class this wrapper stands for, consulted by the base class when it dispatches
		/// calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Always typeof(Esle4442DevException), matching the table built above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='CONN_ERROR']"
		[Register ("CONN_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException ConnError {
			get {
				// Field id for CONN_ERROR on this enum, which is separate from the constant of the
				// same name on ESle4428DevException.
				const string __id = "CONN_ERROR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				// JNI static-field read, repeated on each access.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes the local reference, returns the wrapper and frees the
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='DEVICES_ERR_NO_PERMISSION']"
		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException DevicesErrNoPermission {
			get {
				// Id for DEVICES_ERR_NO_PERMISSION as declared by this enum's Java class.
				const string __id = "DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='DEVICES_ERR_UNEXPECTED']"
		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException DevicesErrUnexpected {
			get {
				// Id for DEVICES_ERR_UNEXPECTED, read in the same way as the getters above.
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='ERROR_DISABLED']"
		[Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException ErrorDisabled {
			get {
				// Id for ERROR_DISABLED, resolved against Esle4442DevException.
				const string __id = "ERROR_DISABLED.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='ERR_INVALID_ARGUMENT']"
		[Register ("ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException ErrInvalidArgument {
			get {
				// Id for ERR_INVALID_ARGUMENT; the name must match the Java field exactly.
				const string __id = "ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='NO_SUPPORT_ERROR']"
		[Register ("NO_SUPPORT_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException NoSupportError {
			get {
				// Id for NO_SUPPORT_ERROR, read through the shared table.
				const string __id = "NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_ATR_ERR']"
		[Register ("SLE4442_ATR_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442AtrErr {
			get {
				// Id for SLE4442_ATR_ERR; the managed name only changes casing.
				const string __id = "SLE4442_ATR_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_CARD_LOCK']"
		[Register ("SLE4442_CARD_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442CardLock {
			get {
				// Id for SLE4442_CARD_LOCK. Unlike the other enum, this name has no _ERR suffix,
				// and the id follows the Java field as written.
				const string __id = "SLE4442_CARD_LOCK.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_CARD_NOEXIST']"
		[Register ("SLE4442_CARD_NOEXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442CardNoexist {
			get {
				// Id for SLE4442_CARD_NOEXIST, read by the same static-field lookup.
				const string __id = "SLE4442_CARD_NOEXIST.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_CARD_NOT_RESET']"
		[Register ("SLE4442_CARD_NOT_RESET")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442CardNotReset {
			get {
				// Id for SLE4442_CARD_NOT_RESET; the returned reference is handed to GetObject as
				// usual.
				const string __id = "SLE4442_CARD_NOT_RESET.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_NOT_OPEN']"
		[Register ("SLE4442_NOT_OPEN")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442NotOpen {
			get {
				// Id for SLE4442_NOT_OPEN, resolved against this enum's class.
				const string __id = "SLE4442_NOT_OPEN.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_RdWr_ERR']"
		[Register ("SLE4442_RdWr_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException SLE4442RdWrERR {
			get {
				// The Java field name is SLE4442_RdWr_ERR, in mixed case. JNI matching is
				// case-sensitive, so the id and the Register name must keep that exact spelling
				// even though the managed name SLE4442RdWrERR follows a different pattern from its
				// neighbours.
				const string __id = "SLE4442_RdWr_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_SIZE_EXCEED']"
		[Register ("SLE4442_SIZE_EXCEED")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442SizeExceed {
			get {
				// Id for SLE4442_SIZE_EXCEED, read with the same field lookup.
				const string __id = "SLE4442_SIZE_EXCEED.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_SLOT_ERR']"
		[Register ("SLE4442_SLOT_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442SlotErr {
			get {
				// Id for SLE4442_SLOT_ERR, resolved on each access.
				const string __id = "SLE4442_SLOT_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_UP_SC_ERR']"
		[Register ("SLE4442_UP_SC_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442UpScErr {
			get {
				// Id for SLE4442_UP_SC_ERR, read in the same way as the getters above.
				const string __id = "SLE4442_UP_SC_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/field[@name='SLE4442_VER_SC_ERR']"
		[Register ("SLE4442_VER_SC_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.Esle4442DevException Sle4442VerScErr {
			get {
				// Id for SLE4442_VER_SC_ERR, the last constant wrapped for this enum.
				const string __id = "SLE4442_VER_SC_ERR.Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// Name and signature of the int getter, with no parameters.
				const string __id = "getErrCodeFromBasement.()I";
				// Virtually dispatched on this constant; the Java int is returned unchanged.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				// Id for getErrMsg, which takes no parameters and returns a Java String.
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// Invokes the getter on this constant and receives a local string reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Turns the Java string into a .NET string and releases the local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/Esle4442DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.Esle4442DevException ValueOf (string name)
		{
			// Java copy of the lookup name, owned here until the finally block releases it.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/Esle4442DevException;";
				// A stack buffer with exactly one slot for the single string parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Static valueOf on Esle4442DevException. "SLE4442_RdWr_ERR" must be passed with
				// that exact casing, because "SLE4442_RDWR_ERR" matches no constant here and makes
				// Java throw.
				JniObjectReference ret = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.Esle4442DevException> (ret.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Always releases the name reference, whether or not the lookup succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='Esle4442DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/Esle4442DevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.Esle4442DevException[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/Esle4442DevException;";
			// Fresh Java array of all constants of this enum, in declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Builds the managed wrapper array, then releases the Java array's local reference.
			return (global::Com.Jalrera.Dal.Exceptions.Esle4442DevException[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.Esle4442DevException));
		}

	}
}

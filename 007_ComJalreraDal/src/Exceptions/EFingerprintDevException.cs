/*
 * Exposes a Java enum of fingerprint-device error kinds to managed code by way of JNI. Its
 * constants, its two instance getters and its static ValueOf and Values all share one _members
 * table, which binds the managed type to the Java class path. Constants are read from Java static
 * fields on each access, and instance calls run on the Java object that the wrapper holds. Java
 * results come back as local references, and each is handed over with TransferLocalRef so that the
 * wrapper or converter that receives it releases it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EFingerprintDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EFingerprintDevException", DoNotGenerateAcw=true)]
	public sealed partial class EFingerprintDevException : global::Java.Lang.Enum {
		/// <summary>
		/// Member table for the Java class at this path; a wrong path leaves every field and method
		/// lookup below unresolvable.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EFingerprintDevException", typeof (EFingerprintDevException));

		/// <summary>
		/// Fetches the static field by its name and its type descriptor each time it is read, then
		/// wraps the returned local reference; no value is kept on the managed side.
		/// </summary>
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException DevicesErrConnect {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException DevicesErrInvalidArgument {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException DevicesErrNoPermission {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException DevicesErrNoSupport {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException DevicesErrUnexpected {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// The FINGER_ERR constants use the same lookup; their Register names and field strings
		/// must stay identical to the Java field names, spelling included.
		/// </summary>
		[Register ("FINGER_ERR_IS_OPEND")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException FingerErrIsOpend {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("FINGER_ERR_IS_OPEND.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FINGER_ERR_IS_STARTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException FingerErrIsStarted {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("FINGER_ERR_IS_STARTED.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FINGER_ERR_NOT_OPEND")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException FingerErrNotOpend {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("FINGER_ERR_NOT_OPEND.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FINGER_ERR_NOT_POWER_OFF")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException FingerErrNotPowerOff {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("FINGER_ERR_NOT_POWER_OFF.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FINGER_ERR_NOT_POWER_ON")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException FingerErrNotPowerOn {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("FINGER_ERR_NOT_POWER_ON.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FINGER_ERR_NOT_STARTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException FingerErrNotStarted {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("FINGER_ERR_NOT_STARTED.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SERVICE_NOT_AVAILABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException ServiceNotAvailable {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (_members.StaticFields.GetObjectValue ("SERVICE_NOT_AVAILABLE.Lcom/jalrera/dal/exceptions/EFingerprintDevException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// JNI class handle taken from the shared table; new hides the base member of the same
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes the shared table to the base type, which performs its own JNI calls through it.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold members report to the base the Java class and managed type this wrapper
		/// represents; both read _members, so they stay consistent.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference it already holds; transfer controls
		/// ownership of that reference, and the internal access keeps other assemblies from
		/// creating instances directly.
		/// </summary>
		internal EFingerprintDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>getErrCodeFromBasement</java-name>
		public unsafe int ErrCodeFromBasement {
			// Bound to the Java getter by name and the "()I" signature, meaning no parameters and
			// an int return.
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// Dispatches virtually on the Java object, so a per-constant override in Java is
				// what runs.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getErrCodeFromBasement.()I", this, null);
			}
		}

		/// <java-name>getErrMsg</java-name>
		public unsafe string? ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				// Converts the Java string to a managed one and releases its reference; a Java
				// null yields null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getErrMsg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EFingerprintDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EFingerprintDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException ValueOf (string? name)
		{
			// The Java copy of name is a local reference this method must delete itself.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Single argument slot on the stack for valueOf's one String parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Matching is against the exact Java constant name, for example
				// "FINGER_ERR_NOT_STARTED" rather than FingerErrNotStarted; no match, or a null
				// name, makes Java throw, and the exception propagates to the caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EFingerprintDevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Executes on success and on a thrown lookup failure alike, so the name's
				// reference is always freed.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EFingerprintDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EFingerprintDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException[] Values ()
		{
			// Java's values() gives a fresh array ordered as the constants are declared; it is
			// copied into a new managed array of wrappers and its Java reference is released.
			return (global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EFingerprintDevException;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EFingerprintDevException));
		}

	}
}

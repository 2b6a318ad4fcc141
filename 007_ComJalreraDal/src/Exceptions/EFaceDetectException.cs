/*
 * Makes a Java enum of face-detection error kinds usable from managed code through JNI. Each
 * member resolves its Java field or method by a name-and-signature string when it is called. All
 * members go through the one _members table, which ties this managed type to the Java class. The
 * constant getters read static fields, the two instance getters call Java methods on the wrapped
 * value, and ValueOf and Values call the enum's static helpers. Every JNI result arrives as a
 * local reference that is passed on with TransferLocalRef, so the receiving wrapper owns and frees
 * it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EFaceDetectException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EFaceDetectException", DoNotGenerateAcw=true)]
	public sealed partial class EFaceDetectException : global::Java.Lang.Enum {
		/// <summary>
		/// JNI lookup table keyed by the Java class path; every member below goes through it, so
		/// the path must name the Java class exactly or the class cannot be resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EFaceDetectException", typeof (EFaceDetectException));

		/// <summary>
		/// Reads the Java static field named "NAME.Ldescriptor;" (field name, then its JNI type) on
		/// every access; nothing is cached here, so each get makes a fresh JNI call.
		/// </summary>
		[Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException DevicesErrConnect {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException DevicesErrInvalidArgument {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException DevicesErrNoPermission {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException DevicesErrNoSupport {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException DevicesErrUnexpected {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// The FACE_ERR constants follow the same pattern; adding one means changing both the
		/// Register name and the field-name part of the lookup string.
		/// </summary>
		[Register ("FACE_ERR_ACCESS_SERVER")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrAccessServer {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_ACCESS_SERVER.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_AUTH_INFO")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrAuthInfo {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_AUTH_INFO.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_DEVICE_NOT_AUTH")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrDeviceNotAuth {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_DEVICE_NOT_AUTH.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_EXEC")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrExec {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_EXEC.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_NOT_INIT")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrNotInit {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_NOT_INIT.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_NO_FACE")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrNoFace {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_NO_FACE.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_OUTSIDE_BITMAP")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrOutsideBitmap {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_OUTSIDE_BITMAP.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("FACE_ERR_PIC_TOO_LARGE")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException FaceErrPicTooLarge {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("FACE_ERR_PIC_TOO_LARGE.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("SERVICE_NOT_AVAILABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EFaceDetectException ServiceNotAvailable {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (_members.StaticFields.GetObjectValue ("SERVICE_NOT_AVAILABLE.Lcom/jalrera/dal/exceptions/EFaceDetectException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Raw JNI handle of this Java class; new hides the inherited class_ref so code in this
		/// assembly gets this enum's class rather than the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table, so the base's own JNI calls
		/// resolve against this class.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the Java class handle and
		/// managed type reported to the base always describe the same class.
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
		/// Wraps an existing Java reference; transfer decides whether the wrapper adopts, copies or
		/// leaves the reference. Because it is internal, callers get instances only from the
		/// getters, ValueOf, Values or the runtime's wrapping of returned objects.
		/// </summary>
		internal EFaceDetectException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>getErrCodeFromBasement</java-name>
		public unsafe int ErrCodeFromBasement {
			// Matched by name plus the "()I" descriptor: no arguments, int result.
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// The abstract-style invoke dispatches through the Java object's own class, so a
				// constant with its own method body answers with its override.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getErrCodeFromBasement.()I", this, null);
			}
		}

		/// <java-name>getErrMsg</java-name>
		public unsafe string? ErrMsg {
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				// The returned Java string reference is converted and released in one step; a Java
				// null becomes a C# null, hence string?.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getErrMsg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EFaceDetectException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EFaceDetectException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EFaceDetectException ValueOf (string? name)
		{
			// Local reference owned by this method; it must be freed here because the callee does
			// not take it.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One stack slot, matching valueOf's single String parameter; it lives only for
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf matches the Java constant name exactly and case-sensitively, so
				// "FACE_ERR_NO_FACE" works but "FaceErrNoFace" does not; an unmatched or null name
				// makes the Java side throw, which reaches the caller as a managed exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EFaceDetectException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EFaceDetectException> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even when valueOf throws, so a bad name does not leak the string's local
				// reference.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EFaceDetectException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EFaceDetectException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EFaceDetectException[] Values ()
		{
			// Java's values() returns a new array in declaration order; GetArray turns it into a
			// managed array of wrappers and frees the Java array reference, so changing the result
			// does not affect later calls.
			return (global::Com.Jalrera.Dal.Exceptions.EFaceDetectException[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EFaceDetectException;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EFaceDetectException));
		}

	}
}

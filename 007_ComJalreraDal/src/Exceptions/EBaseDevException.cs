/*
 * Gives .NET code access to the constants of the Java enum EBaseDevException. Each static property
 * fetches one constant by field name through JNI. ErrCodeFromBasement and ErrMsg call Java getters
 * on a constant, and ValueOf and Values find constants by name or list them all. All Java access
 * is routed through the static _members table, which binds the Java class by its JNI name and
 * resolves members from string ids of the form name plus JNI signature. Java results come back as
 * local references that are handed on with TransferLocalRef, so callers never release them, and
 * wrappers are created only by the runtime through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']"
	[global::Android.Runtime.RegisterAttribute("com/jalrera/dal/exceptions/EBaseDevException", DoNotGenerateAcw = true)]
	public sealed partial class EBaseDevException : global::Java.Lang.Enum
	{


		/// <summary>
		/// The JNI class handle for com/jalrera/dal/exceptions/EBaseDevException, taken from the shared
		/// peer members. Keep it tied to _members so that the class lookup and the member lookups
		/// always name the same Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime calls this constructor when GetObject or GetArray below need a managed
		/// wrapper for a Java constant, and the base class records the handle according to
		/// transfer. The body is empty because all state lives on the Java object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "jnienv.GetObject returns the beginning of the type hierarchy. " +
			                "This is okay, because this type could not have been constructed to begin with.")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "See reason for IL2026 suppression.")]
		internal EBaseDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{


		}


		/// <summary>
		/// Set once, when the type is first used, and shared by every member. The string is the
		/// slash-separated JNI class name, and typeof links it to this managed type for
		/// ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/exceptions/EBaseDevException", typeof (EBaseDevException));

		/// <summary>
		/// Makes JniPeerMembers-based calls made through the base class resolve against this Java
		/// class rather than against java.lang.Enum.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Same handle as class_ref. Together with ThresholdType it tells the binding runtime which
		/// Java class a call on this wrapper belongs to, and the sealed class leaves no managed
		/// subclass to alter that.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
			Justification = "Trimmer doesn't support constructor reflection lookups. " +
			                "https://github.com/mono/linker/issues/3113")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// The managed type held in _members, here EBaseDevException, which the runtime compares
		/// with an instance's actual type.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057:UnrecognizeReflectionPattern",
			Justification = "https://github.com/mono/linker/issues/988 - ThresholdType preserved by " +
			                "https://github.com/xamarin/xamarin-android/blob/20a4eef65e397d0842144837e889a246465d74d0/src/Xamarin.Android.Build.Tasks/Linker/CustomSteps/UnconditionalSubstitutionStep.cs#L31")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='DEVICES_ERR_INVALID_ARGUMENT']"
		[Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? DevicesErrInvalidArgument {
			get {
				// The text before the dot is the Java field name. After the dot comes the JNI
				// descriptor of this enum class: L, the slash-separated class name, then a
				// semicolon. A change to either on the Java side only fails when this getter runs.
				const string __id = "DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				// Reads the static field through JNI every time. The JniObjectReference it returns
				// is a local reference, valid only on this thread until it is released.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef makes GetObject responsible for that reference. The result
				// wraps the Java constant, or is null for a zero handle.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='DEVICES_ERR_UNEXPECTED']"
		[Register ("DEVICES_ERR_UNEXPECTED")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? DevicesErrUnexpected {
			get {
				// This is not the same object as EAT88SC1608DevException.DevicesErrUnexpected,
				// even though the Java field names match, because the two belong to different Java
				// enum classes.
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='DEVICES_ERR_NO_PERMISSION']"
		[Register ("DEVICES_ERR_NO_PERMISSION")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? DevicesErrNoPermission {
			get {
				// Example: ValueOf("DEVICES_ERR_NO_PERMISSION") returns this same constant, and
				// Values() holds it at the index of its Java ordinal.
				const string __id = "DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='DEVICES_ERR_CONNECT']"
		[Register ("DEVICES_ERR_CONNECT")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? DevicesErrConnect {
			get {
				// Java enum constants are final, so repeated reads reach the same Java object.
				// Only the JNI cost is repeated.
				const string __id = "DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='DEVICES_ERR_NO_SUPPORT']"
		[Register ("DEVICES_ERR_NO_SUPPORT")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? DevicesErrNoSupport {
			get {
				// Register and the const id both carry DEVICES_ERR_NO_SUPPORT. The const string is
				// the one the field lookup reads, so the two must be edited together.
				const string __id = "DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='SERVICE_NOT_AVAILABLE']"
		[Register ("SERVICE_NOT_AVAILABLE")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? ServiceNotAvailable {
			get {
				// A field name that the loaded Java class does not declare makes the id lookup
				// fail with an error rather than return null.
				const string __id = "SERVICE_NOT_AVAILABLE.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_PARAM']"
		[Register ("BASE_ERR_PARAM")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrParam {
			get {
				// Null comes back only for a zero handle. Check for it before reading
				// ErrCodeFromBasement or ErrMsg, which need a Java instance.
				const string __id = "BASE_ERR_PARAM.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_COMM_TIME_OUT']"
		[Register ("BASE_ERR_COMM_TIME_OUT")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrCommTimeOut {
			get {
				// The wrapper returned may be a peer the runtime already holds for this Java
				// object rather than a new instance.
				const string __id = "BASE_ERR_COMM_TIME_OUT.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_GET_CFG']"
		[Register ("BASE_ERR_GET_CFG")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrGetCfg {
			get {
				const string __id = "BASE_ERR_GET_CFG.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Ownership of the reference in __rm passes to GetObject here, so __rm must not be
				// disposed or deleted after this line.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_NOT_SUPPORT_CFG_KEY']"
		[Register ("BASE_ERR_NOT_SUPPORT_CFG_KEY")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrNotSupportCfgKey {
			get {
				// The property name is the Java field name in Pascal case,
				// BASE_ERR_NOT_SUPPORT_CFG_KEY becoming BaseErrNotSupportCfgKey. Only the const id
				// has to match Java exactly.
				const string __id = "BASE_ERR_NOT_SUPPORT_CFG_KEY.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_READ_FILE']"
		[Register ("BASE_ERR_READ_FILE")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrReadFile {
			get {
				// The descriptor half of the id fixes the field's type. A Java field declared with
				// another type would fail this lookup even with the right name.
				const string __id = "BASE_ERR_READ_FILE.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_FILE_NO_EXIST']"
		[Register ("BASE_ERR_FILE_NO_EXIST")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrFileNoExist {
			get {
				// Its index in Values() comes from the Java declaration order, not from where this
				// getter sits among the others.
				const string __id = "BASE_ERR_FILE_NO_EXIST.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_WRITE_FILE']"
		[Register ("BASE_ERR_WRITE_FILE")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrWriteFile {
			get {
				// Each getter has its own id. A copy made to add a constant needs both the
				// Register name and the field half of the id changed.
				const string __id = "BASE_ERR_WRITE_FILE.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_FILE_TOOBIG']"
		[Register ("BASE_ERR_FILE_TOOBIG")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrFileToobig {
			get {
				// The property keeps TOOBIG as one word, Toobig, after the Java field
				// BASE_ERR_FILE_TOOBIG.
				const string __id = "BASE_ERR_FILE_TOOBIG.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_FIle_SIG']"
		[Register ("BASE_ERR_FIle_SIG")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BASEERRFIleSIG {
			get {
				// The Java field is BASE_ERR_FIle_SIG, with a lowercase "le". JNI names are case
				// sensitive, so the id keeps that exact spelling, and the property name
				// BASEERRFIleSIG follows it rather than the Pascal case of its neighbours.
				const string __id = "BASE_ERR_FIle_SIG.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/field[@name='BASE_ERR_FILE_TYPE']"
		[Register ("BASE_ERR_FILE_TYPE")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EBaseDevException? BaseErrFileType {
			get {
				// This is the last constant with a property. Any constant the Java enum declares
				// without a getter here is still reachable through ValueOf and Values.
				const string __id = "BASE_ERR_FILE_TYPE.Lcom/jalrera/dal/exceptions/EBaseDevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				const string __id = "getErrCodeFromBasement.()I";
				// getErrCodeFromBasement takes no arguments and returns int, matching "()I", so
				// null is passed for the argument pointer. The call dispatches virtually on the
				// Java object, so a constant with its own Java override of this getter answers
				// with it.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe string? ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/method[@name='getErrMsg' and count(parameter)=0]"
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// Calls getErrMsg() on this constant and gets back a local reference to a Java
				// string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and deletes the local
				// reference. A Java null becomes a .NET null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EBaseDevException;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EBaseDevException? ValueOf (string? name)
		{
			// Turns name into a Java string local reference. A null name becomes a zero handle,
			// for which the Java enum's valueOf throws NullPointerException.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// A single stack-allocated JNI argument carries the string handle into the static
				// call and stays valid until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf needs the exact declared name. "BASE_ERR_PARAM" returns the
				// constant that BaseErrParam also reads, while "base_err_param" makes Java throw
				// IllegalArgumentException, which reaches .NET as an exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EBaseDevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EBaseDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string reference whether the lookup succeeded or threw. Skipping this
				// would leave one local reference per call until the JNI frame ends.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EBaseDevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EBaseDevException;", "")]
		[return: global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EBaseDevException?[]? Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EBaseDevException;";
			// Java's values() returns a new array on every call, so each call here costs a JNI
			// call and an array copy.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray takes over the array's local reference and builds a managed array of
			// EBaseDevException wrappers, cast from the plain Array it returns. Writing into that
			// array has no effect on the Java enum.
			return (global::Com.Jalrera.Dal.Exceptions.EBaseDevException?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EBaseDevException));
		}

	}
}

/*
 * Gives .NET code access to the constants of a Java enum of the same name. Each static property
 * reads one constant through JNI. ErrCodeFromBasement and ErrMsg call Java getters on whichever
 * constant they are used on, and ValueOf and Values look constants up by name or list them all.
 * Every Java access goes through the single static _members table, keyed by strings that join a
 * Java member name with its JNI signature, so the class name and every id must match the Java side
 * exactly. Java results arrive as local references that the conversion helpers take over with
 * TransferLocalRef, so callers never free them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']"
	[global::Android.Runtime.RegisterAttribute("com/jalrera/dal/exceptions/EAT88SC1608DevException", DoNotGenerateAcw = true)]
	public sealed partial class EAT88SC1608DevException : global::Java.Lang.Enum
	{


		/// <summary>
		/// The JNI class handle for com/jalrera/dal/exceptions/EAT88SC1608DevException, read from the
		/// shared peer members so every caller sees the same class reference. The binding runtime
		/// uses it to resolve members and check instance types, so it must track _members and not
		/// be cached separately.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Only the runtime reaches this constructor, when GetObject or GetArray below need a
		/// managed wrapper for a Java constant. The transfer value says whether the wrapper takes
		/// over the reference it is given. The suppressions only quiet trimming and AOT analysis of
		/// that reflective construction path and change no behaviour.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "jnienv.GetObject returns the beginning of the type hierarchy. " +
			                "This is okay, because this type could not have been constructed to begin with.")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "See reason for IL2026 suppression.")]
		internal EAT88SC1608DevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{


		}


		/// <summary>
		/// Static readonly, so it is set once when the type is first used and shared by every
		/// member here. The string is the JNI class name with slashes, and typeof ties it to this
		/// managed type, which ThresholdType reports back.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/jalrera/dal/exceptions/EAT88SC1608DevException", typeof (EAT88SC1608DevException));

		/// <summary>
		/// Points every JniPeerMembers-based call made through the base class at this Java class
		/// rather than at the table of java.lang.Enum.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Returns the same JNI class handle as class_ref. The binding runtime uses this pair of
		/// threshold members to tell which Java class a call on this wrapper belongs to, and
		/// because the class is sealed no managed subclass can change it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern",
			Justification = "Trimmer doesn't support constructor reflection lookups. " +
			                "https://github.com/mono/linker/issues/3113")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Reports the managed type stored in _members, here EAT88SC1608DevException itself, which
		/// the runtime matches against an instance's actual type.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057:UnrecognizeReflectionPattern",
			Justification = "https://github.com/mono/linker/issues/988 - ThresholdType preserved by " +
			                "https://github.com/xamarin/xamarin-android/blob/20a4eef65e397d0842144837e889a246465d74d0/src/Xamarin.Android.Build.Tasks/Linker/CustomSteps/UnconditionalSubstitutionStep.cs#L31")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='CONN_ERROR']"
		[Register ("CONN_ERROR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? ConnError {
			get {
				// The id joins the Java field name and its JNI type descriptor with a dot:
				// "CONN_ERROR" names the field, and the part after the dot says the field holds
				// this enum class. A change to either on the Java side only shows up when this
				// getter runs, not at build time.
				const string __id = "CONN_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				// Reads the static field on every access and keeps nothing, so each read costs a
				// JNI call and yields a fresh local reference.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// With TransferLocalRef, GetObject becomes the owner of that local reference and
				// returns the wrapper for the Java constant. A zero handle gives null, which is
				// why the property type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='ERROR_DISABLED']"
		[Register ("ERROR_DISABLED")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? ErrorDisabled {
			get {
				// JNI field names are case sensitive, so the field half of this id must be spelled
				// exactly "ERROR_DISABLED" as on the Java class.
				const string __id = "ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='DEVICES_ERR_UNEXPECTED']"
		[Register ("DEVICES_ERR_UNEXPECTED")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? DevicesErrUnexpected {
			get {
				// EBaseDevException declares a constant with this same field name, but the two are
				// different objects of different Java enum classes. Code that maps one to the
				// other has to go by name or code, not by identity.
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='ERR_INVALID_ARGUMENT']"
		[Register ("ERR_INVALID_ARGUMENT")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? ErrInvalidArgument {
			get {
				// Example: ValueOf("ERR_INVALID_ARGUMENT") returns a wrapper for the same Java
				// constant this getter reads, because Java's valueOf matches the declared field
				// name exactly.
				const string __id = "ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='NO_SUPPORT_ERROR']"
		[Register ("NO_SUPPORT_ERROR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? NoSupportError {
			get {
				// Java enum constants are static final fields, so the value read here does not
				// change between calls and can be held in a local instead of being re-read inside
				// a loop.
				const string __id = "NO_SUPPORT_ERROR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT8SC1608_CARD_NOEXIST']"
		[Register ("AT8SC1608_CARD_NOEXIST")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At8sc1608CardNoexist {
			get {
				// The field half of this id is "AT8SC1608_CARD_NOEXIST", with a single 8 after AT,
				// unlike the AT88SC1608_ constants around it. The property name follows that
				// spelling, so a search for the AT88SC1608 prefix will not find it.
				const string __id = "AT8SC1608_CARD_NOEXIST.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_RESET_ERR']"
		[Register ("AT88SC1608_RESET_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608ResetErr {
			get {
				// A field name that the loaded Java class does not declare fails during the id
				// lookup rather than producing null.
				const string __id = "AT88SC1608_RESET_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_CARD_NOACTIVED']"
		[Register ("AT88SC1608_CARD_NOACTIVED")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608CardNoactived {
			get {
				const string __id = "AT88SC1608_CARD_NOACTIVED.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the reference in __rm to GetObject, so __rm must not be
				// disposed or deleted after this line, or the reference would be freed twice.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_SC_INDEX_ERR']"
		[Register ("AT88SC1608_SC_INDEX_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608ScIndexErr {
			get {
				// The wrapper returned may be a peer the runtime already holds for this Java
				// object rather than a new instance.
				const string __id = "AT88SC1608_SC_INDEX_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_ADDR_ROLL_ERR']"
		[Register ("AT88SC1608_ADDR_ROLL_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608AddrRollErr {
			get {
				// Java's values() lists constants in declaration order, so this constant sits in
				// Values() at the index of its Java ordinal, whatever the order of the getters
				// here.
				const string __id = "AT88SC1608_ADDR_ROLL_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_CHANNEL_ERR']"
		[Register ("AT88SC1608_CHANNEL_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608ChannelErr {
			get {
				// Check the nullable result before reading ErrCodeFromBasement or ErrMsg on it,
				// because those members need a live Java instance.
				const string __id = "AT88SC1608_CHANNEL_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_WR_NACK']"
		[Register ("AT88SC1608_WR_NACK")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608WrNack {
			get {
				// The Register name maps the property for the binding tools, while this const
				// string is what the JNI field lookup actually uses, so the two must stay in step.
				const string __id = "AT88SC1608_WR_NACK.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_AUTHEN_ERR']"
		[Register ("AT88SC1608_AUTHEN_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608AuthenErr {
			get {
				// Each getter carries its own copy of the id. When one is copied to add a
				// constant, both the Register name and the field half of the id must change.
				const string __id = "AT88SC1608_AUTHEN_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_VER_SC_ERR']"
		[Register ("AT88SC1608_VER_SC_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608VerScErr {
			get {
				// The descriptor half of the id fixes the field's type. If the Java field were
				// declared with another type, the lookup would fail even though the name matches.
				const string __id = "AT88SC1608_VER_SC_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/field[@name='AT88SC1608_POLL_ANSWER_ERR']"
		[Register ("AT88SC1608_POLL_ANSWER_ERR")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? At88sc1608PollAnswerErr {
			get {
				// This is the last constant with a property. Any constant the Java enum declares
				// without a getter here can still be reached through ValueOf and Values.
				const string __id = "AT88SC1608_POLL_ANSWER_ERR.Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int ErrCodeFromBasement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
			[Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// "()I" means no arguments and an int result, which is why null is passed for the
				// argument pointer. InvokeAbstractInt32Method dispatches virtually on the Java
				// object, so a constant whose Java body overrides getErrCodeFromBasement answers
				// with that override.
				const string __id = "getErrCodeFromBasement.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe string? ErrMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/method[@name='getErrMsg' and count(parameter)=0]"
			[Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// Calls getErrMsg() virtually on this constant and gets back a local reference to
				// a java.lang.String.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString copies the characters into a .NET string and, because of
				// TransferLocalRef, releases the local reference. A Java null comes back as null,
				// hence string?.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;", "")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException? ValueOf (string? name)
		{
			// NewString makes a Java string local reference from name. A null name becomes a zero
			// handle, which the Java enum's valueOf rejects with a NullPointerException.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One JNI argument slot on the stack holds the string handle. stackalloc memory
				// lives until the method returns, so it stays valid for the call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's valueOf needs the exact declared constant name. ValueOf("CONN_ERROR")
				// gives the same constant as ConnError, while "conn_error" or an unknown name
				// makes Java throw IllegalArgumentException, which reaches the caller as a managed
				// exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether valueOf returned or threw, so the string's local reference is freed
				// in both cases. JNI local references are limited per frame, so a loop of failing
				// lookups would otherwise pile them up.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/enum-class[@name='EAT88SC1608DevException']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;", "")]
		[return: global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2026",
			Justification = "Enumerating the values of an enum is safe, as one can manually specify DynamicallyAccessedMemberTypes.PublicFields.")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException?[]? Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EAT88SC1608DevException;";
			// Java's values() builds a new array of all constants on each call, so every call here
			// costs a JNI call plus an array copy.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray takes over the array's local reference and builds a managed array whose
			// elements are wrappers of this enum type. The cast is needed because GetArray returns
			// a plain Array, and writing into the result does not change the Java enum.
			return (global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EAT88SC1608DevException));
		}

	}
}

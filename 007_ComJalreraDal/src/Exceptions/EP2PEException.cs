/*
 * Exposes a Java enum of error kinds to managed code through JNI. Each constant is a static
 * property that looks up the Java static field of the same name through the shared _members table
 * on every read, then wraps the returned reference in a managed EP2PEException peer. The instance
 * properties ErrCodeFromBasement and ErrMsg call Java getters on whichever constant they are read
 * from. ValueOf and Values go through the Java enum's static lookup methods. The properties and
 * methods rely on _members, which is built when the type is first touched, so no setup call is
 * needed before use.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EP2PEException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EP2PEException", DoNotGenerateAcw=true)]
	public sealed class EP2PEException : global::Java.Lang.Enum {

		/// <summary>
		/// The Register name matches the Java field name. The key passed to GetObjectValue is that
		/// name, a dot, and then the field's JNI type descriptor, which here is the enum class
		/// itself.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException DevicesErrConnect {
			// GetObjectValue reads the static field through JNI and returns a local reference.
			// TransferLocalRef hands that reference to GetObject, which takes over releasing it,
			// so the caller must not delete it. Nothing is cached here, so each read repeats the
			// JNI lookup; keep the result in a local if it is used in a loop.
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// This follows the same pattern as DevicesErrConnect. Only the string key decides which
		/// Java constant comes back, not the property name, so a mismatch in the key shows up as a
		/// JNI lookup failure at run time rather than at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException DevicesErrInvalidArgument {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException DevicesErrNoPermission {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException DevicesErrNoSupport {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException DevicesErrUnexpected {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Constants with the P2PE_TA prefix form their own group. The prefix is part of the Java
		/// field name and must appear exactly in the key string.
		/// </summary>
		[global::Android.Runtime.Register ("P2PE_TA_ERR_INVALID_CARD_DATA_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peTaErrInvalidCardDataLen {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_TA_ERR_INVALID_CARD_DATA_LEN.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_TA_ERR_INVALID_PUB_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peTaErrInvalidPubKey {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_TA_ERR_INVALID_PUB_KEY.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// From here to P2peVpErrShouldInitContext, the constants share the P2PE_VP prefix. Their
		/// alphabetical listing here says nothing about their ordinal position on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("P2PE_VP_ERR_BUFFER_TOO_SMALL")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrBufferTooSmall {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_BUFFER_TOO_SMALL.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_FILE_AUTHENTICATE_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrFileAuthenticateFail {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_FILE_AUTHENTICATE_FAIL.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_FILE_NOT_EXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrFileNotExist {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_FILE_NOT_EXIST.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_FILE_RW_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrFileRwError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_FILE_RW_ERROR.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INTERNAL_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInternalError {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INTERNAL_ERROR.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_BIN_EXCEPTIONS")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidBinExceptions {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_BIN_EXCEPTIONS.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_BIN_TABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidBinTable {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_BIN_TABLE.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_CARD_DATA")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidCardData {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_CARD_DATA.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_DATA_TYPE")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidDataType {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_DATA_TYPE.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_ENCRYPT_FLAG")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidEncryptFlag {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_ENCRYPT_FLAG.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_IDENTITY_DATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidIdentityDate {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_IDENTITY_DATE.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_IDENTITY_STRING")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidIdentityString {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_IDENTITY_STRING.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidKey {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_KEY.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_KEY_INDEX")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidKeyIndex {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_KEY_INDEX.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_PARAMS_DATA")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidParamsData {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_PARAMS_DATA.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_INVALID_WORK_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrInvalidWorkMode {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_INVALID_WORK_MODE.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_KEY_NOT_EXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrKeyNotExist {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_KEY_NOT_EXIST.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_NULL_ARG")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrNullArg {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_NULL_ARG.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_PAN_INPUT_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrPanInputCancel {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_PAN_INPUT_CANCEL.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_PAN_TIME_OUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrPanTimeOut {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_PAN_TIME_OUT.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_READ_TRACK_DATA")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrReadTrackData {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_READ_TRACK_DATA.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("P2PE_VP_ERR_SHOULD_INIT_CONTEXT")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException P2peVpErrShouldInitContext {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("P2PE_VP_ERR_SHOULD_INIT_CONTEXT.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// RPC_BUSY is the only constant here without a DEVICES or P2PE prefix, and it is read the
		/// same way as the others.
		/// </summary>
		[global::Android.Runtime.Register ("RPC_BUSY")]
		public static global::Com.Jalrera.Dal.Exceptions.EP2PEException RpcBusy {
			get { return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticFields.GetObjectValue ("RPC_BUSY.Lcom/jalrera/dal/exceptions/EP2PEException;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// This is the raw JNI handle of the Java class, taken from the peer type that _members
		/// holds. The handle belongs to _members, so callers may pass it to JNI calls but must not
		/// delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members lets the Java.Lang.Object base resolve fields and methods
		/// against this Java class instead of java.lang.Enum. The attributes hide the property from
		/// IntelliSense by default and from the debugger's variable view.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypeNamesInParameters", Justification = "Required to locate members on base Type when implementing.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This tells the base peer machinery which Java class this wrapper binds to. It returns
		/// the same handle as class_ref.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed counterpart of ThresholdClass: the EP2PEException type recorded in
		/// _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1908:AvoidTypeNamesInParameters", Justification = "Required to locate members on base Type when implementing.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The static initializer builds this before any static member is first used, so the
		/// properties above can rely on it even though it is declared below them. The JNI class
		/// name uses slashes rather than dots, as JNI requires, and it must match the Java class
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EP2PEException", typeof (EP2PEException));

		/// <summary>
		/// The runtime uses this when it wraps an existing Java object, such as the constants
		/// fetched above. The transfer argument says whether the wrapper takes over javaReference.
		/// There is no public constructor, because the constants exist only on the Java side.
		/// </summary>
		internal EP2PEException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EP2PEException']/method[@name='getErrCodeFromBasement' and count(parameter)=0]"
		public unsafe int ErrCodeFromBasement {
			// The Register attribute ties this getter to the Java method name and the JNI
			// signature ()I, which means no parameters and an int result.
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "")]
			get {
				// The Abstract invoke form dispatches virtually on the Java object, so if a
				// constant's Java class overrides the getter, that override runs. The null
				// argument list matches the zero parameters.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getErrCodeFromBasement.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EP2PEException']/method[@name='getErrMsg' and count(parameter)=0]"
		public unsafe string ErrMsg {
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
				// The Java String comes back as a local reference. GetString copies it into a
				// managed string, and because of TransferLocalRef it also releases that reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getErrMsg.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EP2PEException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EP2PEException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EP2PEException ValueOf (string name)
		{
			// NewString creates a Java string through a local reference that this method owns,
			// which is why the finally block deletes it.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// This reserves one JNI argument slot on the stack, enough for the single String
				// parameter. stackalloc is why the method is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf matches the exact, case-sensitive constant name. For
				// example, "RPC_BUSY" yields RpcBusy, while "RpcBusy" or "rpc_busy" makes the Java
				// side throw IllegalArgumentException, which is raised in the caller.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EP2PEException;", __args);
				// The ! only silences the nullable warning. A valueOf call that does not throw
				// returns one of the enum's constants.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This runs whether or not valueOf threw, so the local reference to the name is
				// released on every path. Without it, repeated calls within one native frame would
				// keep filling the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EP2PEException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EP2PEException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EP2PEException [] Values ()
		{
			// Java's values() returns a fresh array in ordinal order, which need not match the
			// order of the properties above. GetArray copies it into a managed array of wrappers
			// and releases the array's local reference, so changing the returned array does not
			// affect later calls.
			return JNIEnv.GetArray<global::Com.Jalrera.Dal.Exceptions.EP2PEException> (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EP2PEException;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

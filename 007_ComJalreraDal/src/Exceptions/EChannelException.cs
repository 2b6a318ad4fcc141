/*
 * Exposes a Java enum of channel and device error kinds to .NET by wrapping its Java class through
 * JNI. Every member goes through the shared static _members table. The static properties read one
 * enum constant each from a Java static field. ErrCodeFromBasement and ErrMsg call Java getters on
 * a single constant. ValueOf and Values call the enum's static lookup methods. No constant is
 * cached on the managed side, so each access crosses into the Java VM and wraps what comes back,
 * and the Java class must be loadable when _members is first used.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/EChannelException", DoNotGenerateAcw=true)]
	public sealed partial class EChannelException : global::Java.Lang.Enum {

		/// <summary>
		/// Register ties this property to the Java static field CHANNEL_ERR_BASE_IN_PLACE. The same
		/// pattern repeats for every constant below: the Java name appears both in the attribute
		/// and in the lookup string, and both must match the Java constant.
		/// </summary>
		[global::Android.Runtime.Register ("CHANNEL_ERR_BASE_IN_PLACE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrBaseInPlace {
			get {
				// The lookup key is the field name, a dot, then the field's JNI type signature.
				// Renaming or retyping the Java field without changing this string makes the
				// lookup fail when the property is read. The field is read afresh on every access.
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_BASE_IN_PLACE.Lcom/jalrera/dal/exceptions/EChannelException;");
				// TransferLocalRef hands the local JNI reference from the field read over to the
				// wrapper lookup, which releases it. No separate DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_CLOSE_USBHOST")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrCloseUsbhost {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_CLOSE_USBHOST.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_DISABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrDisable {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_DISABLE.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_ENABLE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrEnable {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_ENABLE.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_ETH_LINK")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrEthLink {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_ETH_LINK.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_EXTERNAL_POWER")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrExternalPower {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_EXTERNAL_POWER.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_FINGERPRINT_IN_USE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrFingerprintInUse {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_FINGERPRINT_IN_USE.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_INVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrInvalid {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_INVALID.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_NOT_READY")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrNotReady {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_NOT_READY.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_OPEN_USBHOST_DRIVER_NODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrOpenUsbhostDriverNode {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_OPEN_USBHOST_DRIVER_NODE.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("CHANNEL_ERR_WRITE_USBHOST_DRIVER_NODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException ChannelErrWriteUsbhostDriverNode {
			get {
				var __v = _members.StaticFields.GetObjectValue ("CHANNEL_ERR_WRITE_USBHOST_DRIVER_NODE.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// These DEVICES_ERR_ constants share their Java names with constants of the other error
		/// enums in this namespace, but they are fields of this Java class. A value from one enum
		/// type never equals a value from another.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrConnect {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrNoPermission {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrNoSupport {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NULL_POINT")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrNullPoint {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NULL_POINT.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EChannelException DevicesErrUnexpected {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EChannelException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives the raw JNI class handle held by _members, for code in this assembly that needs
		/// the jclass directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// JniPeerMembers, ThresholdClass and ThresholdType report this binding's member table,
		/// Java class and managed type to the Java.Lang.Object base. The base uses them when
		/// resolving and invoking members for instances of this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java enum constant. The transfer mode says whether the incoming
		/// reference is taken over and released here or left to the caller. Because the constructor
		/// is internal, callers outside this assembly get instances only from the static
		/// properties, ValueOf or Values.
		/// </summary>
		internal EChannelException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int ErrCodeFromBasement {
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "")]
			get {
			const string __id = "getErrCodeFromBasement.()I";
				try {
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe string ErrMsg {
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "")]
			get {
			const string __id = "getErrMsg.()Ljava/lang/String;";
				try {
					// Converts the returned Java string to a .NET string and releases its local
					// reference in one step. The trailing ! only suppresses the nullable warning
					// and performs no runtime check.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EChannelException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EChannelException ValueOf (string name)
		{
			// Makes a Java copy of name whose local reference this method owns. Matching is by
			// exact constant name: "CHANNEL_ERR_DISABLE" returns the ChannelErrDisable constant.
			// "ChannelErrDisable" matches nothing, so Java's valueOf throws
			// IllegalArgumentException, which reaches the caller as a managed Java exception.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EChannelException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EChannelException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Local references pile up until they are released. Skipping this delete, which
				// also runs when valueOf throws, would leave one Java string per call behind.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='EChannelException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EChannelException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EChannelException[] Values ()
		{
			// Java's values() returns a new array of every constant in Java declaration order,
			// which need not match the order of the properties above. GetArray copies it into a
			// managed array of wrappers and releases the Java array reference.
			return (global::Com.Jalrera.Dal.Exceptions.EChannelException[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/EChannelException;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EChannelException));
		}

		/// <summary>
		/// Built once, when the type is initialized, from the JNI class name and the managed type.
		/// Every field and method access in this class resolves through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/EChannelException", typeof (EChannelException));
	}
}

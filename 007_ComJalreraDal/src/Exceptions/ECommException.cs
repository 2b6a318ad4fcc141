/*
 * Wraps the Java enum of communication error kinds so .NET code can read its constants, look them
 * up by name, and ask each constant for its error code and message. All members go through the
 * static _members table. Constant properties read Java static fields, the two instance properties
 * invoke Java getters on the constant, and ValueOf and Values call the enum's static methods. Each
 * access crosses JNI and wraps the result, so constants are not cached in managed code.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ECommException", DoNotGenerateAcw=true)]
	public sealed partial class ECommException : global::Java.Lang.Enum {

		/// <summary>
		/// Each constant property mirrors the one Java static field named in its Register
		/// attribute. Because that field holds a fixed enum constant, reading the property twice
		/// yields wrappers for the same Java object.
		/// </summary>
		[global::Android.Runtime.Register ("COMM_ERR_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrCancel {
			get {
				// The key joins the field name and the JNI type signature with a dot. It must
				// match the Java class exactly, or the lookup fails at the moment the property is
				// read.
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_CANCEL.Lcom/jalrera/dal/exceptions/ECommException;");
				// Ownership of the local reference moves into GetObject, which returns an
				// ECommException wrapper and frees the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrConnect {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_CONNECT.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_DISCONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrDisconnect {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_DISCONNECT.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_HTTP_GET")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrHttpGet {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_HTTP_GET.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_HTTP_POST")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrHttpPost {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_HTTP_POST.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_KEY_MANAGEMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrKeyManagement {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_KEY_MANAGEMENT.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_RECV")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrRecv {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_RECV.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("COMM_ERR_SEND")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException CommErrSend {
			get {
				var __v = _members.StaticFields.GetObjectValue ("COMM_ERR_SEND.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// From here the names repeat those in EChannelException, but these fields are read from
		/// the ECommException Java class. So ECommException.DevicesErrConnect and
		/// EChannelException.DevicesErrConnect are distinct objects of different types.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrConnect {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrNoPermission {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrNoSupport {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NULL_POINT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrNullPoint {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NULL_POINT.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.ECommException DevicesErrUnexpected {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/ECommException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI class handle for this enum, taken from _members and exposed inside the assembly
		/// for direct JNI calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides let the Java.Lang.Object base find this type's member table, Java class
		/// and managed type.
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
		/// Callers get instances from the static properties, ValueOf or Values. This constructor
		/// wraps a JNI reference under the given ownership mode.
		/// </summary>
		internal ECommException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int ErrCodeFromBasement {
			// The id pairs the method name with its JNI signature, so changing the Java return
			// type breaks this lookup. The call is dispatched virtually on this constant.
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
					// GetString turns the returned jstring into a .NET string and deletes its
					// local reference.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ECommException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.ECommException ValueOf (string name)
		{
			// Trace for name "COMM_ERR_RECV": it becomes a jstring, goes into the one-slot
			// argument buffer, and valueOf returns the COMM_ERR_RECV constant, which is wrapped as
			// the same object CommErrRecv yields. A name absent from the enum makes Java throw
			// IllegalArgumentException instead.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ECommException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECommException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so the Java copy of name never keeps a local
				// reference alive.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECommException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/ECommException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.ECommException[] Values ()
		{
			// Each call builds a fresh managed array from the array that Java's values() returns.
			// Callers may change their copy without affecting later calls.
			return (global::Com.Jalrera.Dal.Exceptions.ECommException[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/ECommException;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.ECommException));
		}

		/// <summary>
		/// Static member table for this enum's Java class. It is created when the type is first
		/// initialized and shared by every member above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/ECommException", typeof (ECommException));
	}
}

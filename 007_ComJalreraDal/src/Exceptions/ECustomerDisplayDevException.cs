/*
 * Binds the Java enum of customer display device errors for .NET, exposing five constants as
 * properties, a per-constant error code and message, and lookup by name or as a full list. Every
 * call goes through the static _members table and crosses JNI, wrapping Java results in managed
 * objects without caching them.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Exceptions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECustomerDisplayDevException']"
	[global::Android.Runtime.Register ("com/jalrera/dal/exceptions/ECustomerDisplayDevException", DoNotGenerateAcw=true)]
	public sealed partial class ECustomerDisplayDevException : global::Java.Lang.Enum {

		/// <summary>
		/// As in the other enums, the Register name and the field key string must both match the
		/// Java constant.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException DevicesErrConnect {
			get {
				// The field key is the name plus the JNI signature, and the static field is read
				// again on every access.
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// DEVICES_ERR_INVALID_ARGUMENT has no counterpart in the other two error enums in this
		/// namespace, and this enum binds no DEVICES_ERR_NULL_POINT.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException DevicesErrInvalidArgument {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException DevicesErrNoPermission {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException DevicesErrNoSupport {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException DevicesErrUnexpected {
			get {
				var __v = _members.StaticFields.GetObjectValue ("DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle for code in this assembly that calls into the Java class directly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides give the base Java.Lang.Object the member table, class handle and
		/// managed type of this binding.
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
		/// Wraps a JNI reference to an existing constant. The transfer mode decides who releases
		/// that reference.
		/// </summary>
		internal ECustomerDisplayDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int ErrCodeFromBasement {
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "")]
			get {
			const string __id = "getErrCodeFromBasement.()I";
				try {
					// Virtual call on this constant, and the Java int is returned as is.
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
					// Converts and frees the returned jstring. The ! adds no runtime check.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECustomerDisplayDevException']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException ValueOf (string name)
		{
			// Lookup is case-sensitive: "DEVICES_ERR_NO_SUPPORT" resolves to the
			// DevicesErrNoSupport constant, while "devices_err_no_support" makes Java's valueOf
			// throw IllegalArgumentException.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java copy of name on both the normal and the throwing path, so
				// repeated lookups do not build up local references.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.exceptions']/class[@name='ECustomerDisplayDevException']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException[] Values ()
		{
			// Copies the Java values() array, which is in Java declaration order, into a new
			// managed array, and releases the Java array's local reference.
			return (global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/exceptions/ECustomerDisplayDevException;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.ECustomerDisplayDevException));
		}

		/// <summary>
		/// Member table for this enum's Java class. It is built on first use of the type and used
		/// by every member above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/exceptions/ECustomerDisplayDevException", typeof (ECustomerDisplayDevException));
	}
}

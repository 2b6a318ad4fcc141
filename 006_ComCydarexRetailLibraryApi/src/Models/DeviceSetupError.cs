/*
 * Lets C# code use a Java enum of device setup errors as a sealed class over Java.Lang.Enum. All
 * Java access goes through the static _members table, keyed by the JNI class name. The four
 * constant properties each read one Java static field by "name.signature" id and wrap it. ValueOf
 * turns a name into a constant, and Values returns the full set as a managed array. The internal
 * constructor only wraps references that already exist, so every instance comes from Java.
 */
using System;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='DeviceSetupError']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/DeviceSetupError", DoNotGenerateAcw=true)]
	public sealed partial class DeviceSetupError : global::Java.Lang.Enum {
		/// <summary>
		/// Supplies this enum's JNI class handle in place of the one on Java.Lang.Enum; the handle
		/// comes from the peer type that _members resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Paired with ThresholdType. Together they tell the base class which Java class and
		/// managed type this binding stands for.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Base-class code uses this table, so its field and method lookups target the
		/// DeviceSetupError class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java DeviceSetupError it already holds. transfer decides
		/// who owns javaReference afterwards.
		/// </summary>
		internal DeviceSetupError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the JNI class name used by every lookup below. A wrong name here would break every
		/// member at its first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/DeviceSetupError", typeof (DeviceSetupError));

		[Register ("ANDROID_DEBUG_BRIDGE_ENABLED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError AndroidDebugBridgeEnabled {
			get {
				// The id joins the Java field name and its JNI type with a dot; both parts must
				// match the Java class exactly.
				const string __id = "ANDROID_DEBUG_BRIDGE_ENABLED.Lcom/cydarex/retail/library/api/models/DeviceSetupError;";

				// GetObject takes over the local reference returned by the field read, so this
				// getter frees nothing itself.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEVELOPER_MENU_ENABLED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError DeveloperMenuEnabled {
			get {
				const string __id = "DEVELOPER_MENU_ENABLED.Lcom/cydarex/retail/library/api/models/DeviceSetupError;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("LOCAL_TIME_INVALID")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError LocalTimeInvalid {
			get {
				const string __id = "LOCAL_TIME_INVALID.Lcom/cydarex/retail/library/api/models/DeviceSetupError;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NFC_DISABLED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError NfcDisabled {
			get {
				// Same lookup as the other constants, for the NFC_DISABLED field.
				const string __id = "NFC_DISABLED.Lcom/cydarex/retail/library/api/models/DeviceSetupError;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='DeviceSetupError']/method[@name='valueOf'][@static='true']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/DeviceSetupError;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError? ValueOf (string? p0)
		{
			// The Java copy of the name is a local reference owned here; the finally block deletes
			// it whatever valueOf does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// As with every Java enum, valueOf rejects a name that matches no constant by
				// throwing on the Java side. That exception, not null, is what the caller sees.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/DeviceSetupError;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='DeviceSetupError']/method[@name='values'][@static='true']"
		[Register ("values", "()[Lcom/cydarex/retail/library/api/models/DeviceSetupError;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError[]? Values ()
		{
			// The null argument list matches the empty parameter list in the values() signature.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cydarex/retail/library/api/models/DeviceSetupError;", null);
			// Copies the constants from the Java array into a managed DeviceSetupError[] and
			// releases the array's local reference.
			return (global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError));
		}
	}
}

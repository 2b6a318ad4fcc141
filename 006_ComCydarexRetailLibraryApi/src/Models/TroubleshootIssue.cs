/*
 * Wraps a Java enum so managed code can read its constants, parse a constant name and list every
 * value through JNI. One shared JniPeerMembers table resolves the Java class and serves each
 * static field and method lookup, using a key made of the member name plus its JNI signature. Each
 * constant getter reads its Java static field on every access and wraps the returned local
 * reference, while ValueOf and Values call the enum's own static methods. Managed code cannot
 * create new constants, because the only constructor is internal and adopts a Java reference that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

/// <java-name>
/// com/cydarex/retail/library/api/models/TroubleshootIssue
/// </java-name>
[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TroubleshootIssue", DoNotGenerateAcw=true)]
public sealed partial class TroubleshootIssue : global::Java.Lang.Enum {

	/// <summary>
	/// Single lookup table keyed by the Java class path; every member below resolves through it, so
	/// this path must match the Java class exactly or no member can be found at runtime.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootIssue", typeof (TroubleshootIssue));

	/// <summary>
	/// Hides the inherited class_ref with this enum's own Java class handle, taken from the shared
	/// table instead of a separate lookup.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returns the shared table, so the runtime and the members below resolve against the same Java
	/// class.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't currently support Java-implemented interface default methods.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType both read from _members, which keeps the Java class handle
	/// and its managed type in agreement.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference; transfer says whether this wrapper takes over that
	/// reference, so TransferLocalRef hands the local reference to the wrapper and the caller must
	/// not delete it.
	/// </summary>
	internal TroubleshootIssue (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Looks up a constant by its exact Java name, such as "NETWORK" for Network; Java's
	/// Enum.valueOf throws when the name matches no constant, so this is not a lenient parser.
	/// </summary>
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootIssue;", "")]
	public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue? ValueOf (string? p0)
	{
		// The managed string becomes a new JNI local reference owned by this method; the finally
		// block deletes it even if the Java call throws.
		IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		try {
			// One stack-allocated argument slot, matching the single String parameter in the
			// signature below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// The key is the method name, a dot, then the JNI signature; a mistake in this string
			// only shows up when the call runs.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootIssue;", __args);
			// TransferLocalRef lets the wrapper take over the returned local reference, so the
			// result needs no separate delete.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	/// <summary>
	/// Calls the enum's static values method, which returns constants in Java declaration order;
	/// that order need not match the order of the properties below.
	/// </summary>
	[global::Android.Runtime.Register ("values", "()[Lcom/cydarex/retail/library/api/models/TroubleshootIssue;", "")]
	public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?[] Values ()
	{
		// GetArray copies the Java array into a managed array of the type given as its third
		// argument and frees the array's local reference, so editing the result changes nothing on
		// the Java side.
		return (global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cydarex/retail/library/api/models/TroubleshootIssue;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue));
	}

	/// <summary>
	/// Each constant getter reads its Java static field on every access rather than caching it. The
	/// ! holds because a Java enum constant field is set once the class is initialized.
	/// </summary>
	[global::Android.Runtime.Register ("APP_VERSION")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue AppVersion {
		get {
			// The field key is the field name, a dot, then the field's type descriptor; the name
			// must equal the Register attribute's name above.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("APP_VERSION.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Same pattern as AppVersion, reading the DEVICE_COMPATIBILITY field.
	/// </summary>
	[global::Android.Runtime.Register ("DEVICE_COMPATIBILITY")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue DeviceCompatibility {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("DEVICE_COMPATIBILITY.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Same pattern, reading the DEVICE_SECURITY field.
	/// </summary>
	[global::Android.Runtime.Register ("DEVICE_SECURITY")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue DeviceSecurity {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("DEVICE_SECURITY.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("LOCAL_TIME")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue LocalTime {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("LOCAL_TIME.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Same pattern, reading the NETWORK field; ValueOf("NETWORK") reaches the same Java constant
	/// through valueOf.
	/// </summary>
	[global::Android.Runtime.Register ("NETWORK")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue Network {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("NETWORK.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("NFC_PROCESSING")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue NfcProcessing {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("NFC_PROCESSING.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Same pattern, reading the RESULT_SENDING_FAILED field.
	/// </summary>
	[global::Android.Runtime.Register ("RESULT_SENDING_FAILED")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue ResultSendingFailed {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("RESULT_SENDING_FAILED.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("SERVICES")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue Services {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("SERVICES.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// The final constant follows the same pattern; a constant added on the Java side needs its own
	/// getter like this one before managed code can name it, though Values would already return it.
	/// </summary>
	[global::Android.Runtime.Register ("TERMINAL")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue Terminal {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> (_members.StaticFields.GetObjectValue ("TERMINAL.Lcom/cydarex/retail/library/api/models/TroubleshootIssue;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}

/*
 * Exposes five constants of a Java screen-orientation enum to .NET, along with the enum's valueOf
 * and values lookups. Each constant property reads its Java static field over JNI on every access
 * and wraps the result. Nothing here creates a Java instance; the internal constructor only wraps
 * references the runtime receives. All lookups go through _members, so the upper-case field names
 * such as SENSOR_PORTRAIT, and the type descriptors in the strings, must match the Java enum.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

[global::Android.Runtime.Register("com/cydarex/retail/library/api/models/ScreenOrientation", DoNotGenerateAcw=true)]
public sealed class ScreenOrientation : global::Java.Lang.Enum {
	/// <summary>
	/// Shared by the five field reads and the two static methods, and bound to the Java class by
	/// the JNI name given here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/ScreenOrientation", typeof (ScreenOrientation));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/field[@name='LANDSCAPE']"
	[Register ("LANDSCAPE")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation Landscape {
		get {
			// Reads LANDSCAPE by name and type descriptor and wraps the local reference, which
			// GetObject takes over. The other four properties differ only in the field name.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation> (_members.StaticFields.GetObjectValue ("LANDSCAPE.Lcom/cydarex/retail/library/api/models/ScreenOrientation;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/field[@name='NOT_SPECIFIED']"
	[Register ("NOT_SPECIFIED")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation NotSpecified {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/cydarex/retail/library/api/models/ScreenOrientation;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/field[@name='PORTRAIT']"
	[Register ("PORTRAIT")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation Portrait {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation> (_members.StaticFields.GetObjectValue ("PORTRAIT.Lcom/cydarex/retail/library/api/models/ScreenOrientation;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/field[@name='SENSOR_LANDSCAPE']"
	[Register ("SENSOR_LANDSCAPE")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation SensorLandscape {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation> (_members.StaticFields.GetObjectValue ("SENSOR_LANDSCAPE.Lcom/cydarex/retail/library/api/models/ScreenOrientation;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/field[@name='SENSOR_PORTRAIT']"
	[Register ("SENSOR_PORTRAIT")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation SensorPortrait {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation> (_members.StaticFields.GetObjectValue ("SENSOR_PORTRAIT.Lcom/cydarex/retail/library/api/models/ScreenOrientation;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
	                                                          Justification = "Trimming doesn't currently support Type.GetType(string, bool) but this usage is safe.")]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode",
	                                                          Justification = "Trimming doesn't currently support Type.GetType(string, bool) but this usage is safe.")]
	protected override global::System.Type ThresholdType {
		// Together with ThresholdClass, gives the Java.Lang.Object base this binding's managed
		// type and Java class.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Lets the runtime wrap a reference to one of the Java constants, as GetObject does for the
	/// properties and ValueOf. There is no public constructor, so values only come from Java.
	/// </summary>
	internal ScreenOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/ScreenOrientation;", "")]
	public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation ValueOf (string? p0)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/ScreenOrientation;";
		// Creates a Java string local reference for the name; the finally block deletes it whether
		// valueOf returns or throws.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Matching uses the Java constant name exactly. ValueOf("SENSOR_LANDSCAPE") gives the
			// same constant as SensorLandscape, but the .NET name "SensorLandscape" has no match,
			// and the Java exception reaches the caller.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ScreenOrientation']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/cydarex/retail/library/api/models/ScreenOrientation;", "")]
	public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation[] Values ()
	{
		const string __id = "values.()[Lcom/cydarex/retail/library/api/models/ScreenOrientation;";
		// values takes no arguments, so null is passed as the argument array. Java returns a new
		// array on each call.
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// GetArray takes over the array reference and returns a managed array of wrappers, in the
		// order Java declares the constants.
		return (global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.ScreenOrientation));
	}

}

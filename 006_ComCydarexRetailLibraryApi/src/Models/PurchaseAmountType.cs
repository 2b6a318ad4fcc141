/*
 * Exposes four constants of a Java enum (CASH_OUT, PURCHASE, SURCHARGE and TIP) to .NET, along
 * with the enum's valueOf and values lookups. No Java instance is created from .NET. Each constant
 * property reads the matching Java static field over JNI on every access and wraps the result, and
 * the internal constructor lets the runtime wrap references it receives. Field and method lookups
 * share _members, which is keyed by the class's JNI name, so the field names and signatures in the
 * strings must match the Java enum exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

[global::Android.Runtime.Register("com/cydarex/retail/library/api/models/PurchaseAmountType", DoNotGenerateAcw=true)]
public sealed class PurchaseAmountType : global::Java.Lang.Enum {
	/// <summary>
	/// Shared lookup table for this enum's static fields and static methods; every member below
	/// resolves through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PurchaseAmountType", typeof (PurchaseAmountType));

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmountType']/field[@name='CASH_OUT']"
	[Register ("CASH_OUT")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType CashOut {
		get {
			// Reads the static field by name and type descriptor, then wraps the local reference
			// with GetObject, which takes it over. Purchase, Surcharge and Tip use the same
			// pattern with their own field names.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (_members.StaticFields.GetObjectValue ("CASH_OUT.Lcom/cydarex/retail/library/api/models/PurchaseAmountType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmountType']/field[@name='PURCHASE']"
	[Register ("PURCHASE")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType Purchase {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (_members.StaticFields.GetObjectValue ("PURCHASE.Lcom/cydarex/retail/library/api/models/PurchaseAmountType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmountType']/field[@name='SURCHARGE']"
	[Register ("SURCHARGE")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType Surcharge {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (_members.StaticFields.GetObjectValue ("SURCHARGE.Lcom/cydarex/retail/library/api/models/PurchaseAmountType;").Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmountType']/field[@name='TIP']"
	[Register ("TIP")]
	public static global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType Tip {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (_members.StaticFields.GetObjectValue ("TIP.Lcom/cydarex/retail/library/api/models/PurchaseAmountType;").Handle, JniHandleOwnership.TransferLocalRef);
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
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Lets GetObject wrap a Java reference to one of the constants, as the properties and ValueOf
	/// do. There is no public constructor, so values come only from Java.
	/// </summary>
	internal PurchaseAmountType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmountType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/PurchaseAmountType;", "")]
	public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType ValueOf (string? p0)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/PurchaseAmountType;";
		// The .NET string becomes a new Java string local reference. The finally block deletes it
		// once valueOf has returned or thrown.
		IntPtr native_p0 = JNIEnv.NewString (p0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			// Java enum valueOf matches the constant name exactly. ValueOf("TIP") yields the same
			// constant as Tip, while "Tip" or "tip" has no match, and the Java exception comes
			// back to the caller.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmountType']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lcom/cydarex/retail/library/api/models/PurchaseAmountType;", "")]
	public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType[] Values ()
	{
		const string __id = "values.()[Lcom/cydarex/retail/library/api/models/PurchaseAmountType;";
		// Static call with no arguments, so null stands for the argument array. Java's values
		// returns a new array on each call.
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// GetArray takes over the array's local reference and builds a managed array holding one
		// wrapper per Java element, in the enum's declared order.
		return (global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType));
	}

}

/*
 * Wraps a Java object that holds an amount kind (a PurchaseAmountType) and a 64-bit value, so .NET
 * code can create one and read it over JNI. Every member goes through the shared _members table,
 * which finds Java methods by the name-and-signature strings written in each call, so those
 * strings must match the Java class exactly. Creating an instance allocates the Java object and
 * binds this wrapper to it. Reads call the Java getters without virtual dispatch and wrap the
 * local references they return, taking each one over as it is wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

[global::Android.Runtime.Register("com/cydarex/retail/library/api/models/PurchaseAmount", DoNotGenerateAcw=true)]
public sealed class PurchaseAmount : global::Java.Lang.Object {
	/// <summary>
	/// Binds this type to the Java class by its JNI name. The constructor, both getters, the
	/// component methods and Copy all resolve their method IDs through this one instance, so
	/// renaming the Java class breaks every member.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PurchaseAmount", typeof (PurchaseAmount));

	internal static new IntPtr class_ref {
		get {
			// Raw handle of the Java class reference that _members already holds, for code that
			// needs the class itself rather than an instance.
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
	/// Wraps a Java reference that already exists without running any Java constructor. The
	/// transfer argument says whether this wrapper takes over that reference, as the getters here
	/// do with TransferLocalRef.
	/// </summary>
	internal PurchaseAmount (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/cydarex/retail/library/api/models/PurchaseAmountType;J)V", "")]
	public unsafe PurchaseAmount (global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType? p0, long p1)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call passes a zero handle, so Handle is non-zero only if a Java instance is
		// already attached to this object. Returning in that case avoids building a second Java
		// object.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null amount kind is sent as a zero handle, which Java receives as null. The J slot
			// in the signature takes the long as it is.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/cydarex/retail/library/api/models/PurchaseAmountType;J)V", GetType (), __args);
			// This wrapper takes over the reference from StartCreateInstance before
			// FinishCreateInstance is called, so Finish sees this object with a live handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/cydarex/retail/library/api/models/PurchaseAmountType;J)V", this, __args);
		} finally {
			// Keeps p0's wrapper reachable until the JNI calls have used its handle. Without this,
			// the collector could release the Java reference while Java still uses it.
			global::System.GC.KeepAlive (p0);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmount']/method[@name='getType' and count(parameter)=0]"
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType Type {
		[Register ("getType", "()Lcom/cydarex/retail/library/api/models/PurchaseAmountType;", "")]
		get {
			const string __id = "getType.()Lcom/cydarex/retail/library/api/models/PurchaseAmountType;";
			// Calls the getter without virtual dispatch. GetObject wraps the returned local
			// reference and takes it over, so the caller has nothing to free.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmount']/method[@name='getValue' and count(parameter)=0]"
	public unsafe long Value {
		[Register ("getValue", "()J", "")]
		get {
			const string __id = "getValue.()J";
			// The Java long is 64 bits wide, as is a .NET long, so the value arrives with no
			// narrowing or conversion.
			return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmount']/method[@name='component1' and count(parameter)=0]"
	[Register ("component1", "()Lcom/cydarex/retail/library/api/models/PurchaseAmountType;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType Component1 ()
	{
		const string __id = "component1.()Lcom/cydarex/retail/library/api/models/PurchaseAmountType;";
		// Calls the Java component1 method through the same call path and wrapping as the Type
		// getter.
		return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmount']/method[@name='component2' and count(parameter)=0]"
	[Register ("component2", "()J", "")]
	public unsafe long Component2 ()
	{
		const string __id = "component2.()J";
		// Calls the Java component2 method through the same Int64 path as the Value getter.
		return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PurchaseAmount']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='com.cydarex.retail.library.api.models.PurchaseAmountType'] and parameter[2][@type='long']]"
	[Register ("copy", "(Lcom/cydarex/retail/library/api/models/PurchaseAmountType;J)Lcom/cydarex/retail/library/api/models/PurchaseAmount;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmount Copy (global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmountType type, long value)
	{
		const string __id = "copy.(Lcom/cydarex/retail/library/api/models/PurchaseAmountType;J)Lcom/cydarex/retail/library/api/models/PurchaseAmount;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null type goes over as a Java null. The result is wrapped as a new PurchaseAmount,
			// which takes over the returned local reference.
			__args [0] = new JniArgumentValue (type == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			__args [1] = new JniArgumentValue (value);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PurchaseAmount> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps type's wrapper alive through the call, for the same reason as in the
			// constructor.
			global::System.GC.KeepAlive (type);
		}
	}

}

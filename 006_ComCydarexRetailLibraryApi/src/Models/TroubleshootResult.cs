/*
 * Wraps a Java value class that holds a Date, two strings and a set of TroubleshootIssue
 * constants, all reached through JNI. The public constructor converts its managed arguments into
 * JNI references, creates the Java object and binds it to this wrapper. The getters, componentN
 * methods and Copy each make a fresh Java call and convert the result back. Every call resolves
 * through one JniPeerMembers table keyed by name plus JNI signature, and because the class is
 * sealed, methods are called nonvirtually. Nothing is cached on the managed side, so every
 * property read crosses into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

/// <java-name>
/// com/cydarex/retail/library/api/models/TroubleshootResult
/// </java-name>
[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TroubleshootResult", DoNotGenerateAcw=true)]
public sealed partial class TroubleshootResult : global::Java.Lang.Object {

	/// <summary>
	/// Shared lookup table for the Java class; the constructor and every method below resolve their
	/// JNI method IDs through it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootResult", typeof (TroubleshootResult));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// This override and the ones after it all return data from _members, so the runtime sees the
	/// same Java class as the calls below.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026", Justification = "Trimming doesn't currently support Java-implemented interface default methods.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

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
	/// Adopts a Java reference created elsewhere, such as the object Copy receives through
	/// GetObject; transfer decides whether this wrapper takes ownership of it.
	/// </summary>
	internal TroubleshootResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Creates a new Java object from four managed values. Copy takes the same four types in the
	/// same order. The base call passes IntPtr.Zero, so no Java object is bound until SetHandle
	/// runs below.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(Ljava/util/Date;Ljava/lang/String;Ljava/util/Set;Ljava/lang/String;)V", "")]
	public unsafe TroubleshootResult (global::Java.Util.Date? p0, string? p1, global::System.Collections.Generic.ICollection<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?>? p2, string? p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already set when the runtime builds this wrapper for an existing Java
		// object; creating another object here would bind the wrapper to a second Java object.
		if (Handle != IntPtr.Zero)
			return;

		// The two strings and the collection each become JNI local references owned by this
		// constructor and deleted in finally. The collection is converted to a Java Set because
		// the Java constructor takes a Set.
		IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		IntPtr native_p2 = global::Android.Runtime.JavaSet<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?>.ToLocalJniHandle (p2);
		IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null Date is sent as a null reference; otherwise its own handle is borrowed, which
			// is why p0 needs KeepAlive but no DeleteLocalRef.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			__args [3] = new JniArgumentValue (native_p3);
			// Passing GetType lets the table decide how construction is split between
			// StartCreateInstance and FinishCreateInstance. SetHandle must run between the two, so
			// this wrapper owns the new reference before FinishCreateInstance sees the instance.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Date;Ljava/lang/String;Ljava/util/Set;Ljava/lang/String;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Date;Ljava/lang/String;Ljava/util/Set;Ljava/lang/String;)V", this, __args);
		} finally {
			// Only the three references created above are deleted here; the Date handle belongs to
			// its own wrapper.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			// KeepAlive keeps the managed wrappers reachable until after the Java call, so p0
			// cannot be finalized and release its borrowed handle while Java is still using it; p2
			// is kept alive the same way.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p2);
		}
	}

	/// <summary>
	/// Each read calls getIssues and wraps the returned Java Set, so the result is a wrapper over
	/// the Java set rather than a managed copy. A nonvirtual call is valid because the class is
	/// sealed and no managed subclass can override the getter.
	/// </summary>
	public unsafe global::System.Collections.Generic.ICollection<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> Issues {
		[global::Android.Runtime.Register ("getIssues", "()Ljava/util/Set;", "")]
		get {
			const string __id = "getIssues.()Ljava/util/Set;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaSet<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// GetString copies the Java string into a managed string and frees the local reference; a null
	/// Java string gives null.
	/// </summary>
	public unsafe string? ResolutionMessage {
		[global::Android.Runtime.Register ("getResolutionMessage", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getResolutionMessage.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Returns a wrapper for the Java Date that getTimestamp returns, or null when Java returns
	/// null.
	/// </summary>
	public unsafe global::Java.Util.Date? Timestamp {
		[global::Android.Runtime.Register ("getTimestamp", "()Ljava/util/Date;", "")]
		get {
			const string __id = "getTimestamp.()Ljava/util/Date;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Converts the value the same way as ResolutionMessage, but through getTroubleshootId.
	/// </summary>
	public unsafe string? TroubleshootId {
		[global::Android.Runtime.Register ("getTroubleshootId", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getTroubleshootId.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// The return types of the four componentN methods follow the constructor's parameter order:
	/// Date, String, Set, String. Each one is a separate Java call, just like the properties.
	/// </summary>
	[global::Android.Runtime.Register ("component1", "()Ljava/util/Date;", "")]
	public unsafe global::Java.Util.Date? Component1 ()
	{
		const string __id = "component1.()Ljava/util/Date;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Returns the first String in parameter order, converted the same way as the string getters.
	/// </summary>
	[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe string? Component2 ()
	{
		const string __id = "component2.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Returns a wrapper over a Java Set, just as the Issues property does.
	/// </summary>
	[global::Android.Runtime.Register ("component3", "()Ljava/util/Set;", "")]
	public unsafe global::System.Collections.Generic.ICollection<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue> Component3 ()
	{
		const string __id = "component3.()Ljava/util/Set;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Android.Runtime.JavaSet<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Returns the second String in parameter order.
	/// </summary>
	[global::Android.Runtime.Register ("component4", "()Ljava/lang/String;", "")]
	public unsafe string? Component4 ()
	{
		const string __id = "component4.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Asks Java for a new TroubleshootResult built from the four given values; this wrapper is not
	/// changed. All four arguments must be supplied, because this binding has no form that fills in
	/// missing values from the current object.
	/// </summary>
	[global::Android.Runtime.Register ("copy", "(Ljava/util/Date;Ljava/lang/String;Ljava/util/Set;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootResult;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootResult? Copy (global::Java.Util.Date? timestamp, string? troubleshootId, global::System.Collections.Generic.ICollection<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?>? issues, string? resolutionMessage)
	{
		const string __id = "copy.(Ljava/util/Date;Ljava/lang/String;Ljava/util/Set;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootResult;";

		// Uses the same conversions and cleanup as the constructor: the strings and the set become
		// local references freed in finally, and the Date handle is borrowed.
		IntPtr native_troubleshootId = global::Android.Runtime.JNIEnv.NewString (troubleshootId);
		IntPtr native_issues = global::Android.Runtime.JavaSet<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootIssue?>.ToLocalJniHandle (issues);
		IntPtr native_resolutionMessage = global::Android.Runtime.JNIEnv.NewString (resolutionMessage);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (timestamp == null ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
			__args [1] = new JniArgumentValue (native_troubleshootId);
			__args [2] = new JniArgumentValue (native_issues);
			__args [3] = new JniArgumentValue (native_resolutionMessage);
			// A nonvirtual call on this instance, which needs a live handle; the result arrives as
			// a local reference that GetObject takes over.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_troubleshootId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_issues);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_resolutionMessage);
			global::System.GC.KeepAlive (timestamp);
			global::System.GC.KeepAlive (issues);
		}
	}
}

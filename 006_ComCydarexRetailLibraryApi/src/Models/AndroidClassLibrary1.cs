/*
 * Three sealed wrappers let C# code use Java transaction-processing error objects, one wrapper
 * each for the nested Java classes TerminalError, TimedOut and UnknownError, and each implements
 * ITransactionProcessingError. The three differ only in the Java class they bind and in the type
 * their Copy returns. Each wrapper holds a JNI handle to its Java instance. Each property read,
 * positional component call and Copy goes through JNI to the Java method named in its Register
 * attribute. Java strings come back as .NET strings and receipt objects as
 * FailedTransactionReceiptData peers. Method lookups in every class go through one static _members
 * table for that class, and a wrapper is made either in C#, which builds the Java object, or by
 * the runtime wrapping an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']"
[global::Android.Runtime.Register("com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalError", DoNotGenerateAcw = true)]
public sealed partial class TransactionProcessingErrorTerminalError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError
{
	/// <summary>
	/// JNI handle of the Java class object for TransactionProcessingError$TerminalError, read from
	/// the shared _members table; the new modifier hides an inherited class_ref, so code in this
	/// type sees this Java class and not the base one.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands the Java.Lang.Object base this class's member table, so base operations on this
	/// instance resolve against the TerminalError Java class rather than a more general one.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Gives the same handle as class_ref; together with ThresholdType it names the exact Java
	/// class and managed type that this peer binds, the reference point the Java.Lang.Object base
	/// uses for this instance.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// The managed type stored in _members, which is
	/// typeof(TransactionProcessingErrorTerminalError) as passed when the table was built.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps a Java object that already exists, with transfer saying whether this peer takes over
	/// the given reference; GetObject relies on this (IntPtr, JniHandleOwnership) signature when
	/// Copy returns a TerminalError that has no managed peer yet.
	/// </summary>
	internal TransactionProcessingErrorTerminalError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/constructor[@name='TransactionProcessingError.TerminalError' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cydarex.retail.library.api.models.FailedTransactionReceiptData']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", "")]
	public unsafe TransactionProcessingErrorTerminalError (string? p0, string? p1, string? p2, global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? p3)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call starts the peer with no Java object; if Handle is already set, this peer
		// is bound to a Java instance, and building another would replace it, so the constructor
		// returns early.
		if (Handle != IntPtr.Zero)
			return;

		// Each string argument becomes a JNI local reference to a new java.lang.String; the three
		// references are owned by this constructor and are released in the finally block whether
		// or not construction succeeds.
		var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		var native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
		try {
			// Four argument slots on the stack, filled in the order of the JNI constructor
			// signature: p0, p1 and p2 as strings, then p3 as the receipt object.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			// A null p3 is passed as a zero handle, which Java receives as null; otherwise the
			// wrapper's existing handle is passed without creating a new reference.
			__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The runtime type of this is passed so the Java object is created for the actual
			// managed type; the call returns a local reference to the new object.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", ((object) this).GetType (), __args);
			// SetHandle takes ownership of that local reference before FinishCreateInstance runs,
			// so the second step sees a peer already tied to its Java object; with
			// TransferLocalRef the reference is consumed here and must not be deleted again.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature string and arguments as the start
			// call; the signature must match the Java constructor exactly or the lookup fails at
			// run time.
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", this, __args);
		} finally {
			// Once the call has returned, the string references are no longer needed here, so they
			// are deleted to keep the JNI local reference table from filling when many errors are
			// built on one thread.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			// Keeps the p3 wrapper reachable until after the JNI calls, so a collection cannot
			// finalize it and release the handle sitting in the fourth argument slot while Java
			// may still be reading it.
			global::System.GC.KeepAlive (p3);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='getAuthorisationResponse' and count(parameter)=0]"
	public unsafe string? AuthorisationResponse {
		// Nothing is cached on the managed side: each read calls getAuthorisationResponse over JNI
		// and yields a freshly converted .NET string.
		[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
			// The id joins the Java method name and its JNI signature with a dot; _members uses
			// this key to find the method, so both parts must match the Java class.
			const string __id = "getAuthorisationResponse.()Ljava/lang/String;";
			// Invoked nonvirtually, so the method declared on TerminalError itself runs; null is
			// passed for the arguments because the signature takes none.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// GetString turns the returned local reference into a .NET string and, with
			// TransferLocalRef, releases that reference; a null Java result gives null, which is
			// why the property is nullable.
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='getAuthorisationResponseDetails' and count(parameter)=0]"
	public unsafe string? AuthorisationResponseDetails {
		// Same path as AuthorisationResponse, calling getAuthorisationResponseDetails instead,
		// with the reference released in the same way.
		[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
			const string __id = "getAuthorisationResponseDetails.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='getErrorCode' and count(parameter)=0]"
	public unsafe string? ErrorCode {
		// Reads the error code through getErrorCode on every access; conversion and reference
		// handling follow AuthorisationResponse.
		[global::Android.Runtime.Register ("getErrorCode", "()Ljava/lang/String;", "")] get {
			const string __id = "getErrorCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='getReceiptData' and count(parameter)=0]"
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? ReceiptData {
		// GetObject reuses the managed peer already registered for the returned Java object when
		// there is one and otherwise wraps it as a new FailedTransactionReceiptData; in both cases
		// TransferLocalRef consumes the local reference, and a Java null gives null.
		[global::Android.Runtime.Register ("getReceiptData", "()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")] get {
			const string __id = "getReceiptData.()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
	public unsafe string? Component1 ()
	{
		// component1 through component4 are positional accessors whose types follow Copy's
		// parameter order (three strings, then the receipt); this one returns the first string,
		// read like the properties above.
		const string __id = "component1.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='component2' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe string? Component2 ()
	{
		// Second positional accessor: a string fetched and converted the same way as Component1.
		const string __id = "component2.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='component3' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
	public unsafe string? Component3 ()
	{
		// Third positional accessor, the last of the three string values.
		const string __id = "component3.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='component4' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component4", "()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? Component4 ()
	{
		// Fourth positional accessor, returning the receipt object through GetObject exactly as
		// ReceiptData does.
		const string __id = "component4.()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TerminalError']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cydarex.retail.library.api.models.FailedTransactionReceiptData']]"
	[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingError$TerminalError;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTerminalError Copy (string? errorCode, string? authorisationResponse, string? authorisationResponseDetails, global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? receiptData)
	{
		// Asks this Java object for a new TerminalError built from the four arguments; this
		// instance is only the receiver, and the result comes back as a separate managed peer.
		IntPtr native_errorCode = global::Android.Runtime.JNIEnv.NewString (errorCode);
		IntPtr native_authorisationResponse = global::Android.Runtime.JNIEnv.NewString (authorisationResponse);
		IntPtr native_authorisationResponseDetails = global::Android.Runtime.JNIEnv.NewString (authorisationResponseDetails);
		try {
			// Slots follow the Java copy signature: errorCode, authorisationResponse,
			// authorisationResponseDetails, then receiptData.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_errorCode);
			__args [1] = new JniArgumentValue (native_authorisationResponse);
			__args [2] = new JniArgumentValue (native_authorisationResponseDetails);
			// A null receiptData is sent as a zero handle, so Java gets null for the receipt;
			// otherwise the wrapper's own handle is passed.
			__args [3] = new JniArgumentValue ((receiptData is null) ? IntPtr.Zero : ((global::Java.Lang.Object) receiptData).Handle);
			// The id includes the return type TransactionProcessingError$TerminalError, so it
			// differs from the copy ids of the other two classes even though their parameter lists
			// match.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingError$TerminalError;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// If no peer exists yet for the returned reference, GetObject builds one through the
			// internal (IntPtr, JniHandleOwnership) constructor, and TransferLocalRef hands it
			// that reference.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTerminalError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Runs even when the Java call throws, so none of the three string references leaks.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorCode);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponse);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponseDetails);
			// Keeps receiptData reachable until the call is done, so its handle in the last slot
			// stays valid throughout.
			global::System.GC.KeepAlive (receiptData);
		}
	}

	/// <summary>
	/// One table per class, built at type initialisation from the JNI name of the nested Java
	/// class, where $ marks nesting, and the managed type; every lookup above goes through it, so a
	/// wrong name makes each call fail when the class or method cannot be found.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members =
	    new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$TerminalError", typeof (TransactionProcessingErrorTerminalError));
}

// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']"
[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$TimedOut", DoNotGenerateAcw = true)]
public sealed partial class TransactionProcessingErrorTimedOut : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError
{

	/// <summary>
	/// Handle of the Java class TransactionProcessingError$TimedOut from this class's own _members
	/// table; like the TerminalError version, it hides the inherited class_ref.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Lets the Java.Lang.Object base find this class's member table, so base operations resolve
	/// against TimedOut.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Same handle as class_ref, naming the Java class this peer binds.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Gives typeof(TransactionProcessingErrorTimedOut), the type passed when _members was built.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Entry point for wrapping an existing Java TimedOut object, used by GetObject in Copy;
	/// transfer decides who owns the passed reference.
	/// </summary>
	internal TransactionProcessingErrorTimedOut (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/constructor[@name='TransactionProcessingError.TimedOut' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cydarex.retail.library.api.models.FailedTransactionReceiptData']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", "")]
	public unsafe TransactionProcessingErrorTimedOut (string? p0, string? p1, string? p2, global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? p3)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Stops early when the peer already has a Java object, so a second instance is not created
		// over it.
		if (Handle != IntPtr.Zero)
			return;

		// Three local string references, owned here until the finally block deletes them.
		var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		var native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
		try {
			// Stack slots in JNI signature order: p0, p1, p2, then the receipt.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			// A zero handle stands for a null p3; otherwise p3's existing handle is passed.
			__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// Creation starts for the actual runtime type of this and returns a local reference to
			// the new Java object.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", ((object) this).GetType (), __args);
			// The handle must be set before FinishCreateInstance so that step works on a bound
			// peer; TransferLocalRef consumes the reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the identical signature and arguments used to start it.
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", this, __args);
		} finally {
			// The strings are dropped once the Java constructor has run, so repeated construction
			// does not fill the local reference table.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			// p3 stays reachable until the call is over, keeping its handle in the argument slots
			// valid.
			global::System.GC.KeepAlive (p3);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='getAuthorisationResponse' and count(parameter)=0]"
	public unsafe string? AuthorisationResponse {
		// A JNI call on every read, with no caching on the managed side.
		[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
			// Method name and JNI signature joined by a dot, the key _members looks up.
			const string __id = "getAuthorisationResponse.()Ljava/lang/String;";
			// Nonvirtual call on TimedOut's own getter, with no arguments.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the result to a .NET string and frees the local reference; a Java null
			// gives null.
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='getAuthorisationResponseDetails' and count(parameter)=0]"
	public unsafe string? AuthorisationResponseDetails {
		// Same path as AuthorisationResponse, calling getAuthorisationResponseDetails instead.
		[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
			const string __id = "getAuthorisationResponseDetails.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='getErrorCode' and count(parameter)=0]"
	public unsafe string? ErrorCode {
		// getErrorCode, read and converted like the other string getters.
		[global::Android.Runtime.Register ("getErrorCode", "()Ljava/lang/String;", "")] get {
			const string __id = "getErrorCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='getReceiptData' and count(parameter)=0]"
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? ReceiptData {
		// GetObject returns the registered FailedTransactionReceiptData peer for the Java object
		// if one exists, or a new wrapper, and consumes the local reference.
		[global::Android.Runtime.Register ("getReceiptData", "()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")] get {
			const string __id = "getReceiptData.()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
	public unsafe string? Component1 ()
	{
		// First positional accessor, a string, in the same order as Copy's parameters.
		const string __id = "component1.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='component2' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe string? Component2 ()
	{
		// Second positional accessor, a string.
		const string __id = "component2.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='component3' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
	public unsafe string? Component3 ()
	{
		// Third positional accessor, the last string value.
		const string __id = "component3.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='component4' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component4", "()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? Component4 ()
	{
		// Fourth positional accessor, the receipt, fetched like ReceiptData.
		const string __id = "component4.()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.TimedOut']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cydarex.retail.library.api.models.FailedTransactionReceiptData']]"
	[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingError$TimedOut;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTimedOut Copy (string? errorCode, string? authorisationResponse, string? authorisationResponseDetails, global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? receiptData)
	{
		// The three strings become local references owned by Copy until its finally block.
		IntPtr native_errorCode = global::Android.Runtime.JNIEnv.NewString (errorCode);
		IntPtr native_authorisationResponse = global::Android.Runtime.JNIEnv.NewString (authorisationResponse);
		IntPtr native_authorisationResponseDetails = global::Android.Runtime.JNIEnv.NewString (authorisationResponseDetails);
		try {
			// Slots follow copy's JNI signature: errorCode, authorisationResponse,
			// authorisationResponseDetails, receiptData.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_errorCode);
			__args [1] = new JniArgumentValue (native_authorisationResponse);
			__args [2] = new JniArgumentValue (native_authorisationResponseDetails);
			// A null receiptData is passed as a zero handle.
			__args [3] = new JniArgumentValue ((receiptData is null) ? IntPtr.Zero : ((global::Java.Lang.Object) receiptData).Handle);
			// The return type in the id is TimedOut, which tells this lookup apart from the copy
			// methods of the sibling classes.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingError$TimedOut;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Wraps the new Java object as a TimedOut peer, building it through the internal
			// constructor when none exists yet.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorTimedOut> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Cleanup runs whether the call returns or throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorCode);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponse);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponseDetails);
			// Holds receiptData alive across the call.
			global::System.GC.KeepAlive (receiptData);
		}
	}

	/// <summary>
	/// The per-class lookup table for TransactionProcessingError$TimedOut; its JNI name and managed
	/// type must match the real classes, or every member above fails at run time.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members =
	    new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$TimedOut", typeof (TransactionProcessingErrorTimedOut));
}

// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']"
[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError$UnknownError", DoNotGenerateAcw = true)]
public sealed partial class TransactionProcessingErrorUnknownError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITransactionProcessingError
{

	/// <summary>
	/// Handle of the Java class TransactionProcessingError$UnknownError from this class's own
	/// table, hiding the inherited class_ref.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Points the Java.Lang.Object base at the UnknownError member table.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// The same handle as class_ref, naming the Java class this peer binds.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// typeof(TransactionProcessingErrorUnknownError), as recorded in _members.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break the application.", Justification = "Trimming is not enabled for this assembly.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "Trimming and AOT is not enabled for this assembly.")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Wraps an existing Java UnknownError reference; GetObject uses it when Copy returns an object
	/// with no peer yet.
	/// </summary>
	internal TransactionProcessingErrorUnknownError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/constructor[@name='TransactionProcessingError.UnknownError' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cydarex.retail.library.api.models.FailedTransactionReceiptData']]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", "")]
	public unsafe TransactionProcessingErrorUnknownError (string? p0, string? p1, string? p2, global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? p3)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when a Java object is already bound, so no second instance is made.
		if (Handle != IntPtr.Zero)
			return;

		// Local string references owned by this constructor until the finally block.
		var native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
		var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
		var native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
		try {
			// Arguments in signature order: three strings, then the receipt.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			// A null p3 becomes a zero handle, which Java reads as null.
			__args [3] = new JniArgumentValue ((p3 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// Starts creation for the actual runtime type and returns a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", ((object) this).GetType (), __args);
			// Binds the peer to its new Java object before construction is finished; the local
			// reference is consumed.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Ends construction with the same signature and arguments as the start call.
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)V", this, __args);
		} finally {
			// Releases the string references whether construction succeeded or threw.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			// Keeps p3 reachable through the calls.
			global::System.GC.KeepAlive (p3);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='getAuthorisationResponse' and count(parameter)=0]"
	public unsafe string? AuthorisationResponse {
		// Calls getAuthorisationResponse over JNI on every read.
		[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")] get {
			// Name and signature key for the method lookup in _members.
			const string __id = "getAuthorisationResponse.()Ljava/lang/String;";
			// Nonvirtual call with no arguments.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// The string is converted and its local reference freed; a Java null yields null.
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='getAuthorisationResponseDetails' and count(parameter)=0]"
	public unsafe string? AuthorisationResponseDetails {
		// getAuthorisationResponseDetails, handled exactly like the getter above.
		[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")] get {
			const string __id = "getAuthorisationResponseDetails.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='getErrorCode' and count(parameter)=0]"
	public unsafe string? ErrorCode {
		// getErrorCode, read and converted the same way.
		[global::Android.Runtime.Register ("getErrorCode", "()Ljava/lang/String;", "")] get {
			const string __id = "getErrorCode.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='getReceiptData' and count(parameter)=0]"
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? ReceiptData {
		// Reuses the registered receipt peer or wraps a new one, consuming the local reference.
		[global::Android.Runtime.Register ("getReceiptData", "()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")] get {
			const string __id = "getReceiptData.()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='component1' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
	public unsafe string? Component1 ()
	{
		// First positional accessor, a string.
		const string __id = "component1.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='component2' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe string? Component2 ()
	{
		// Second positional accessor, a string.
		const string __id = "component2.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='component3' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component3", "()Ljava/lang/String;", "")]
	public unsafe string? Component3 ()
	{
		// Third positional accessor, a string.
		const string __id = "component3.()Ljava/lang/String;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='component4' and count(parameter)=0]"
	[global::Android.Runtime.Register ("component4", "()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? Component4 ()
	{
		// Fourth positional accessor, the receipt object.
		const string __id = "component4.()Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;";
		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingError.UnknownError']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.cydarex.retail.library.api.models.FailedTransactionReceiptData']]"
	[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingError$UnknownError;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorUnknownError Copy (string? errorCode, string? authorisationResponse, string? authorisationResponseDetails, global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? receiptData)
	{
		// Local string references held until the finally block below.
		IntPtr native_errorCode = global::Android.Runtime.JNIEnv.NewString (errorCode);
		IntPtr native_authorisationResponse = global::Android.Runtime.JNIEnv.NewString (authorisationResponse);
		IntPtr native_authorisationResponseDetails = global::Android.Runtime.JNIEnv.NewString (authorisationResponseDetails);
		try {
			// Slots in copy's parameter order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_errorCode);
			__args [1] = new JniArgumentValue (native_authorisationResponse);
			__args [2] = new JniArgumentValue (native_authorisationResponseDetails);
			// A null receiptData maps to a zero handle.
			__args [3] = new JniArgumentValue ((receiptData is null) ? IntPtr.Zero : ((global::Java.Lang.Object) receiptData).Handle);
			// The id names UnknownError as the return type, which separates it from the sibling
			// copy lookups.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingError$UnknownError;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Wraps the result as an UnknownError peer.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingErrorUnknownError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Frees the strings whether the call returned or threw.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorCode);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponse);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponseDetails);
			// Keeps receiptData alive until the call is done.
			global::System.GC.KeepAlive (receiptData);
		}
	}

	/// <summary>
	/// Lookup table for TransactionProcessingError$UnknownError, built once at type initialisation
	/// and used by every member of this class.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members =
	    new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError$UnknownError", typeof (TransactionProcessingErrorUnknownError));
}

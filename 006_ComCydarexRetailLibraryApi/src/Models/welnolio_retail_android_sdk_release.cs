/*
 * Exposes Java transaction result and error objects to .NET as JNI peers. Two invoker classes wrap
 * Java objects known only through the TransactionProcessingError or TransactionProcessingResult
 * interface. Each checks on construction that the object implements the interface and keeps a
 * global reference to the object's own class. Three sealed classes wrap the Approved,
 * ApprovedWithSignature and NotApproved results. Each either adopts an existing Java reference or
 * builds a new Java instance from two strings and a receipt object, then forwards its getters,
 * component methods and copy to the Java methods of the same name. Every call finds its Java
 * method through a static peer-members table keyed by the JNI class name, and turns the returned
 * local references into managed values.
 */
namespace Com.Cydarex.Retail.Library.Api.Models {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/interface[@abstract='true' and @visibility='public'][@name='TransactionProcessingError']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingError", DoNotGenerateAcw=true)]
	internal class ITransactionProcessingErrorInvoker : global::Java.Lang.Object, ITransactionProcessingError {

		/// <summary>
		/// Per-instance global reference to the wrapped object's actual Java class. The constructor
		/// sets it and Dispose releases it; zero means none is held. It is distinct from
		/// java_class_ref, which is the interface class itself.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's Java class, resolved through _members. It is static so that
		/// Validate can use it before any instance exists.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the static table that maps Java method names and signatures to method IDs
			// for this peer type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Answers with the runtime class captured in the constructor, not the interface class,
			// and with zero once Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, which here is the invoker type itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Delegates to Java.Lang.Object.GetObject, which can return an existing managed peer for
		/// the handle instead of a new invoker. The transfer value states whether the caller's
		/// reference is taken over or left with the caller.
		/// </summary>
		public static ITransactionProcessingError? GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITransactionProcessingError> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument of the base constructor call, so the check happens before any peer
		/// state is set. If the handle points to an object whose class does not implement the
		/// interface, IsInstanceOf is false and the exception message names the real class, as
		/// reported by GetClassNameFromInstance.
		/// </summary>
		static global::System.IntPtr Validate (global::System.IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.cydarex.retail.library.api.models.TransactionProcessingError'.");
			return handle;
		}

		/// <summary>
		/// The class reference is released before the base disposes the object handle. Because the
		/// field is zeroed after the check, a second Dispose call skips DeleteGlobalRef and does
		/// not free the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The order matters. Validate rejects a foreign handle first, the base constructor then
		/// takes the handle according to transfer, and only after that is Handle usable for
		/// GetObjectClass.
		/// </summary>
		public ITransactionProcessingErrorInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// The handle is read back through Handle rather than the raw argument because,
			// depending on transfer, the base may have swapped the incoming local reference for
			// its own.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// GetObjectClass yields a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so it outlives the constructor, and the
			// local copy is deleted at once so it does not take up a slot in the local reference
			// table.
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built once per type from the JNI class name. Every lookup in this class, including
		/// java_class_ref, goes through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingError", typeof (ITransactionProcessingErrorInvoker));
	}
}
namespace Com.Cydarex.Retail.Library.Api.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.Approved']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingResult$Approved", DoNotGenerateAcw=true)]
	public sealed class TransactionProcessingResultApproved : global::Java.Lang.Object, ITransactionProcessingResult {

		/// <summary>
		/// Static handle of the Java Approved class. Unlike the invokers, the sealed result classes
		/// need no per-instance class reference because their Java class is fixed.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Returns the same fixed class as class_ref, since no managed subclass of this sealed
			// type can exist.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java object, for example the reference that GetObject wraps in Copy
		/// or ReceiptData, without calling any Java constructor. The transfer value decides whether
		/// the reference is taken over or duplicated.
		/// </summary>
		internal TransactionProcessingResultApproved (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.Approved']/constructor[@name='TransactionProcessingResult.Approved' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.cydarex.retail.library.api.models.ProcessedTransactionReceiptData']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)V", "")]
		public unsafe TransactionProcessingResultApproved (string? p0, string? p1, global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? p2)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: two java.lang.String parameters and one
			// ProcessedTransactionReceiptData, returning void. The same string is the key under
			// which the constructor ID is looked up.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)V";

			// The base was given a zero handle, so a non-zero Handle here means a Java object is
			// already attached, and no second one is built.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Both strings become local Java references. The finally block deletes them once the
			// constructor call has completed or thrown.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Three argument slots on the stack, filled in the order of the JNI signature.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A null receipt is passed as a zero handle, which Java receives as null.
				// Otherwise only the wrapper's raw handle is passed, which is why p2 is kept alive
				// below.
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Creation happens in two stages. StartCreateInstance allocates the Java object
				// for this managed type, SetHandle binds that reference to this wrapper and takes
				// ownership of the local reference, and FinishCreateInstance then runs the Java
				// constructor with the arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local string references are no longer needed after the call. Deleting them
				// does not affect any copy the Java object kept.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// p2 must stay reachable until the Java call is over, because only its raw handle
				// was in the argument block. Without this, the wrapper could be collected and its
				// reference released while the call is still in progress.
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Calls the Java getter without virtual dispatch. The returned local reference is
		/// converted to a .NET string and released, and a Java null gives null.
		/// </summary>
		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")]
			get {
				// The id joins the Java method name and its JNI signature with a dot, and _members
				// looks up the method ID under this key.
				const string __id = "getAuthorisationResponse.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAuthorisationResponseDetails.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the returned reference as ProcessedTransactionReceiptData, reusing an existing
		/// managed peer for the same Java object where one exists. A Java null gives null.
		/// </summary>
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? ReceiptData {
			[global::Android.Runtime.Register ("getReceiptData", "()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;", "")]
			get {
				const string __id = "getReceiptData.()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns whatever the Java component1 method returns, converted from a Java string.
		/// Nothing on the managed side ties it to the properties above.
		/// </summary>
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same pattern for component2: no arguments, and a String result that is converted and
		/// then released.
		/// </summary>
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// component3 yields the receipt type and is wrapped the same way as ReceiptData.
		/// </summary>
		[global::Android.Runtime.Register ("component3", "()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? Component3 ()
		{
			const string __id = "component3.()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.Approved']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[1][@name='authorisationResponse'] and parameter[2][@type='java.lang.String'] and parameter[2][@name='authorisationResponseDetails'] and parameter[3][@type='com.cydarex.retail.library.api.models.ProcessedTransactionReceiptData'] and parameter[3][@name='receiptData']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingResult$Approved;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultApproved? Copy (string? authorisationResponse, string? authorisationResponseDetails, global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? receiptData)
		{
			// The return type in the signature is the Approved class itself, so the result is
			// wrapped as TransactionProcessingResultApproved and not as the interface.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingResult$Approved;";
			global::System.IntPtr native_authorisationResponse = global::Android.Runtime.JNIEnv.NewString (authorisationResponse);
			global::System.IntPtr native_authorisationResponseDetails = global::Android.Runtime.JNIEnv.NewString (authorisationResponseDetails);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_authorisationResponse);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_authorisationResponseDetails);
				// A null receiptData reaches Java as a zero handle, that is, as null.
				__args [2] = new global::Java.Interop.JniArgumentValue ((receiptData == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) receiptData).Handle);
				// Unlike the constructor, this invokes an instance method on the existing object
				// and receives a separate object reference in return.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to GetObject, which becomes
				// responsible for it, so nothing is left for this method to release.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultApproved> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released whether the call returned or threw. receiptData is kept reachable until
				// this point for the same reason as p2 in the constructor.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponse);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponseDetails);
				global::System.GC.KeepAlive (receiptData);
			}
		}

		/// <summary>
		/// Keyed on the nested class name with its dollar separator. It must match the Java class
		/// exactly, or no constructor or method lookup in this class can succeed.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingResult$Approved", typeof (TransactionProcessingResultApproved));
	}
}
namespace Com.Cydarex.Retail.Library.Api.Models {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/interface[@abstract='true' and @visibility='public'][@name='TransactionProcessingResult']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingResult", DoNotGenerateAcw=true)]
	internal class ITransactionProcessingResultInvoker : global::Java.Lang.Object, ITransactionProcessingResult {

		/// <summary>
		/// Global reference to the wrapped result object's own class. This can differ from one
		/// instance to the next, because the interface may have more than one implementing class.
		/// </summary>
		global::System.IntPtr class_ref;

		/// <summary>
		/// The interface class, looked up through _members. Only Validate uses it.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Zero after Dispose; otherwise the class captured when this invoker was built.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Delegates to Java.Lang.Object.GetObject with the interface type. The transfer value
		/// states whether the given reference is taken over.
		/// </summary>
		public static ITransactionProcessingResult? GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITransactionProcessingResult> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle before the base constructor touches it. When the handle does not
		/// implement the interface, it throws InvalidCastException naming both the actual Java
		/// class and TransactionProcessingResult.
		/// </summary>
		static global::System.IntPtr Validate (global::System.IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.cydarex.retail.library.api.models.TransactionProcessingResult'.");
			return handle;
		}

		/// <summary>
		/// Same release order as the error invoker: the class reference goes first, then the base
		/// disposes the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransactionProcessingResultInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			: base (Validate (handle), transfer)
		{
			// Handle is used here, not the incoming argument, because the base may already have
			// replaced a transferred local reference.
			global::System.IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local class reference is dropped once the global one exists, so repeated
			// construction does not pile up local references.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Registered under the interface's JNI name. java_class_ref therefore resolves to the
		/// interface, not to any implementing class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingResult", typeof (ITransactionProcessingResultInvoker));
	}
}
namespace Com.Cydarex.Retail.Library.Api.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.ApprovedWithSignature']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingResult$ApprovedWithSignature", DoNotGenerateAcw=true)]
	public sealed class TransactionProcessingResultApprovedWithSignature : global::Java.Lang.Object, ITransactionProcessingResult {

		/// <summary>
		/// Handle of the Java TransactionProcessingResult$ApprovedWithSignature class. The members
		/// follow the Approved wrapper, with only the class name and the return type of Copy
		/// differing.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference according to transfer, without calling any Java
		/// constructor.
		/// </summary>
		internal TransactionProcessingResultApprovedWithSignature (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.ApprovedWithSignature']/constructor[@name='TransactionProcessingResult.ApprovedWithSignature' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.cydarex.retail.library.api.models.ProcessedTransactionReceiptData']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)V", "")]
		public unsafe TransactionProcessingResultApprovedWithSignature (string? p0, string? p1, global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? p2)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The constructor ID is resolved against this class's _members. The same signature
			// string used in the other result classes therefore finds this class's own
			// constructor.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)V";

			// Skips construction when a Java object is already bound to this wrapper.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A null p2 becomes a zero handle; otherwise the wrapper's raw handle is passed.
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// GetType tells the runtime which managed type the new Java object belongs to. For
				// this sealed class it is always TransactionProcessingResultApprovedWithSignature.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs even if StartCreateInstance or FinishCreateInstance throws, so the string
				// references are not left in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the receipt wrapper, and with it the handle passed in __args, alive until
				// the Java constructor has returned.
				global::System.GC.KeepAlive (p2);
			}
		}

		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAuthorisationResponse.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString delete the local reference after copying the
				// characters, so repeated reads do not accumulate local references.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAuthorisationResponseDetails.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? ReceiptData {
			[global::Android.Runtime.Register ("getReceiptData", "()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;", "")]
			get {
				const string __id = "getReceiptData.()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns null when the Java getter returns null; otherwise returns a managed
				// receipt peer for the Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the Java string returned by component1 and then releases it.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component3", "()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? Component3 ()
		{
			const string __id = "component3.()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps the component3 result like ReceiptData, taking ownership of the returned local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingResult$ApprovedWithSignature;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultApprovedWithSignature? Copy (string? authorisationResponse, string? authorisationResponseDetails, global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? receiptData)
		{
			// This signature returns TransactionProcessingResult$ApprovedWithSignature, which
			// matches the managed return type used for wrapping below.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingResult$ApprovedWithSignature;";
			global::System.IntPtr native_authorisationResponse = global::Android.Runtime.JNIEnv.NewString (authorisationResponse);
			global::System.IntPtr native_authorisationResponseDetails = global::Android.Runtime.JNIEnv.NewString (authorisationResponseDetails);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_authorisationResponse);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_authorisationResponseDetails);
				__args [2] = new global::Java.Interop.JniArgumentValue ((receiptData == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) receiptData).Handle);
				// Passes the three arguments to the Java copy method on this object and receives a
				// new reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject takes over the returned local reference and produces the
				// ApprovedWithSignature wrapper, or null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultApprovedWithSignature> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponse);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponseDetails);
				// Holds receiptData until the call is over, because only its raw handle reached
				// Java.
				global::System.GC.KeepAlive (receiptData);
			}
		}

		/// <summary>
		/// Built once from the nested class name. All method IDs for this type are looked up
		/// through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingResult$ApprovedWithSignature", typeof (TransactionProcessingResultApprovedWithSignature));
	}
}
namespace Com.Cydarex.Retail.Library.Api.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.NotApproved']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionProcessingResult$NotApproved", DoNotGenerateAcw=true)]
	public sealed class TransactionProcessingResultNotApproved : global::Java.Lang.Object, ITransactionProcessingResult {

		/// <summary>
		/// Handle of the Java TransactionProcessingResult$NotApproved class, shared by every
		/// instance of this wrapper.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing NotApproved reference, for example one returned by Copy, without
		/// creating a new Java object.
		/// </summary>
		internal TransactionProcessingResultNotApproved (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TransactionProcessingResult.NotApproved']/constructor[@name='TransactionProcessingResult.NotApproved' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.cydarex.retail.library.api.models.ProcessedTransactionReceiptData']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)V", "")]
		public unsafe TransactionProcessingResultNotApproved (string? p0, string? p1, global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? p2)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same constructor signature as the other result classes, resolved here against the
			// NotApproved class.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)V";

			// A handle already present means the object is bound, so the constructor returns
			// without allocating.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			global::System.IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// A null receipt is sent as a zero handle, which Java receives as null.
				__args [2] = new global::Java.Interop.JniArgumentValue ((p2 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Allocation, binding with SetHandle, and the Java constructor call follow the
				// same three-stage order as in the Approved wrapper. Binding must come before
				// FinishCreateInstance, because that call passes this object as the target.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// The receipt wrapper stays reachable until the Java constructor has finished
				// using its handle.
				global::System.GC.KeepAlive (p2);
			}
		}

		public unsafe string? AuthorisationResponse {
			[global::Android.Runtime.Register ("getAuthorisationResponse", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAuthorisationResponse.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// A Java null comes back as a zero handle and gives a .NET null. Otherwise the
				// characters are copied and the local reference is freed.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? AuthorisationResponseDetails {
			[global::Android.Runtime.Register ("getAuthorisationResponseDetails", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAuthorisationResponseDetails.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? ReceiptData {
			[global::Android.Runtime.Register ("getReceiptData", "()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;", "")]
			get {
				const string __id = "getReceiptData.()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Yields the receipt object wrapped as a managed peer, or null.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Result of the Java component1 method, converted to a .NET string.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Result of the Java component2 method, converted the same way.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component3", "()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? Component3 ()
		{
			const string __id = "component3.()Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Result of the Java component3 method, wrapped as a receipt peer.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingResult$NotApproved;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultNotApproved? Copy (string? authorisationResponse, string? authorisationResponseDetails, global::Com.Cydarex.Retail.Library.Api.Models.ProcessedTransactionReceiptData? receiptData)
		{
			// This signature names NotApproved as the return type, so the copy is wrapped as
			// TransactionProcessingResultNotApproved.
			const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Lcom/cydarex/retail/library/api/models/ProcessedTransactionReceiptData;)Lcom/cydarex/retail/library/api/models/TransactionProcessingResult$NotApproved;";
			global::System.IntPtr native_authorisationResponse = global::Android.Runtime.JNIEnv.NewString (authorisationResponse);
			global::System.IntPtr native_authorisationResponseDetails = global::Android.Runtime.JNIEnv.NewString (authorisationResponseDetails);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_authorisationResponse);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_authorisationResponseDetails);
				// As in the constructor, a null receiptData is passed as a zero handle.
				__args [2] = new global::Java.Interop.JniArgumentValue ((receiptData == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) receiptData).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed to GetObject, so this method frees
				// nothing on success.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionProcessingResultNotApproved> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both string references are freed whether the copy call succeeded or threw, and
				// receiptData is kept alive until then.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponse);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authorisationResponseDetails);
				global::System.GC.KeepAlive (receiptData);
			}
		}

		/// <summary>
		/// Keyed on TransactionProcessingResult$NotApproved. Every Java call made by this wrapper
		/// is resolved through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionProcessingResult$NotApproved", typeof (TransactionProcessingResultNotApproved));
	}
}

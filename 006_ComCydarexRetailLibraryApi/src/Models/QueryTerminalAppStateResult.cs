/*
 * Wraps a Java result object made of a provisioned-state value, four strings and a list of
 * DeviceSetupError items. It lets .NET code build one, read its parts and get a changed copy over
 * JNI. The constructor and Copy marshal the same six values in the same order: the strings become
 * Java string local references, the list becomes a Java list reference, and the state object is
 * passed by its existing handle. Each reader calls a Java getter without virtual dispatch and
 * converts the returned local reference into a .NET string, a wrapped object or a list wrapper,
 * taking the reference over as it goes. All calls share _members, whose name-and-signature strings
 * must match the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models;

[global::Android.Runtime.Register("com/cydarex/retail/library/api/models/QueryTerminalAppStateResult", DoNotGenerateAcw=true)]
public sealed class QueryTerminalAppStateResult : global::Java.Lang.Object {
	/// <summary>
	/// Lookup table keyed by the Java class name. The constructor, every getter, the component
	/// methods and Copy all use it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/QueryTerminalAppStateResult", typeof (QueryTerminalAppStateResult));

	internal static new IntPtr class_ref {
		get {
			// Handle of the Java class for this type, taken from _members rather than looked up
			// again.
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
	/// Lets an existing Java reference of this class, such as the one Copy returns, be wrapped
	/// without running a Java constructor. The transfer argument tells whether the wrapper takes
	/// over the reference.
	/// </summary>
	internal QueryTerminalAppStateResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", "")]
	public unsafe QueryTerminalAppStateResult (global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState? p0, string? p1, string? p2, string? p3, string? p4, global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>? p5)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is already non-zero only when a Java instance is attached to this object, so no
		// second one is built.
		if (Handle != IntPtr.Zero)
			return;

		// Java copies of the four strings are made up front so their local references can all be
		// freed together in finally. Copy uses the same signature and names these slots
		// libraryVersion, terminalAppVersion, terminalProcessorVersion and emvLibraryVersion, in
		// that order.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		IntPtr native_p2 = JNIEnv.NewString (p2);
		IntPtr native_p3 = JNIEnv.NewString (p3);
		IntPtr native_p4 = JNIEnv.NewString (p4);
		// The .NET list is turned into a Java list local reference for the java/util/List slot;
		// the finally block deletes it.
		IntPtr native_p5 = global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.ToLocalJniHandle (p5);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// The state is declared as an interface but is sent by its Java handle. A non-null
			// value must therefore be a Java.Lang.Object, or the cast throws; null is sent as a
			// Java null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (native_p2);
			__args [3] = new JniArgumentValue (native_p3);
			__args [4] = new JniArgumentValue (native_p4);
			__args [5] = new JniArgumentValue (native_p5);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", GetType (), __args);
			// The wrapper takes over the new object's reference before FinishCreateInstance is
			// called with the same arguments.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", this, __args);
		} finally {
			// Deleting the five local references here keeps them from piling up in the thread's
			// JNI local reference table when many results are built. Deleting a local reference
			// does not free an object that Java still holds elsewhere.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p5);
			// p0 and p5 stay reachable until after the JNI calls. Their handles were read before
			// the calls, and the Java objects could otherwise be released while Java still uses
			// them.
			global::System.GC.KeepAlive (p0);
			global::System.GC.KeepAlive (p5);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='getDeviceSetupErrors' and count(parameter)=0]"
	public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> DeviceSetupErrors {
		[Register ("getDeviceSetupErrors", "()Ljava/util/List;", "")]
		get {
			const string __id = "getDeviceSetupErrors.()Ljava/util/List;";
			// FromJniHandle takes over the returned list reference and hands it back as an IList
			// of DeviceSetupError through JavaList.
			return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='getEmvLibraryVersion' and count(parameter)=0]"
	public unsafe string? EmvLibraryVersion {
		[Register ("getEmvLibraryVersion", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getEmvLibraryVersion.()Ljava/lang/String;";
			// GetString turns the returned Java string into a .NET string and takes over its local
			// reference. The other string getters and Component2 to Component5 follow the same
			// path.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='getLibraryVersion' and count(parameter)=0]"
	public unsafe string? LibraryVersion {
		[Register ("getLibraryVersion", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getLibraryVersion.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='getProvisionedState' and count(parameter)=0]"
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState? ProvisionedState {
		[Register ("getProvisionedState", "()Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;", "")]
		get {
			const string __id = "getProvisionedState.()Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;";
			// The result is wrapped as the ITerminalAppProvisionedState interface, the same type
			// the constructor and Copy accept.
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='getTerminalAppVersion' and count(parameter)=0]"
	public unsafe string? TerminalAppVersion {
		[Register ("getTerminalAppVersion", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getTerminalAppVersion.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='getTerminalProcessorVersion' and count(parameter)=0]"
	public unsafe string? TerminalProcessorVersion {
		[Register ("getTerminalProcessorVersion", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getTerminalProcessorVersion.()Ljava/lang/String;";
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='component1' and count(parameter)=0]"
	[Register ("component1", "()Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState? Component1 ()
	{
		const string __id = "component1.()Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;";
		// Calls component1 with the same return signature and conversion as the ProvisionedState
		// getter.
		return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='component2' and count(parameter)=0]"
	[Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe string? Component2 ()
	{
		const string __id = "component2.()Ljava/lang/String;";
		// Component2 to Component5 each call their own Java method by name. They all share the
		// ()Ljava/lang/String; signature, so only the name decides which string comes back.
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='component3' and count(parameter)=0]"
	[Register ("component3", "()Ljava/lang/String;", "")]
	public unsafe string? Component3 ()
	{
		const string __id = "component3.()Ljava/lang/String;";
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='component4' and count(parameter)=0]"
	[Register ("component4", "()Ljava/lang/String;", "")]
	public unsafe string? Component4 ()
	{
		const string __id = "component4.()Ljava/lang/String;";
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='component5' and count(parameter)=0]"
	[Register ("component5", "()Ljava/lang/String;", "")]
	public unsafe string? Component5 ()
	{
		const string __id = "component5.()Ljava/lang/String;";
		return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='component6' and count(parameter)=0]"
	[Register ("component6", "()Ljava/util/List;", "")]
	public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError> Component6 ()
	{
		const string __id = "component6.()Ljava/util/List;";
		// Calls component6 and wraps the returned list the same way DeviceSetupErrors does.
		return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateResult']/method[@name='copy' and count(parameter)=6 and parameter[1][@type='com.cydarex.retail.library.api.models.TerminalAppProvisionedState'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.util.List']]"
	[Register ("copy", "(Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateResult;", "")]
	public unsafe global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateResult? Copy (global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState? provisionedState, string? libraryVersion, string? terminalAppVersion, string? terminalProcessorVersion, string? emvLibraryVersion, global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>? deviceSetupErrors)
	{
		const string __id = "copy.(Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateResult;";
		// Same marshalling as the constructor, in the same order: four string references and then
		// the list, each deleted in finally.
		IntPtr native_libraryVersion = JNIEnv.NewString (libraryVersion);
		IntPtr native_terminalAppVersion = JNIEnv.NewString (terminalAppVersion);
		IntPtr native_terminalProcessorVersion = JNIEnv.NewString (terminalProcessorVersion);
		IntPtr native_emvLibraryVersion = JNIEnv.NewString (emvLibraryVersion);
		IntPtr native_deviceSetupErrors = global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.ToLocalJniHandle (deviceSetupErrors);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// A state that is not a Java.Lang.Object makes this cast throw before any JNI call;
			// null goes over as a Java null.
			__args [0] = new JniArgumentValue (provisionedState == null ? IntPtr.Zero : ((global::Java.Lang.Object) provisionedState).Handle);
			__args [1] = new JniArgumentValue (native_libraryVersion);
			__args [2] = new JniArgumentValue (native_terminalAppVersion);
			__args [3] = new JniArgumentValue (native_terminalProcessorVersion);
			__args [4] = new JniArgumentValue (native_emvLibraryVersion);
			__args [5] = new JniArgumentValue (native_deviceSetupErrors);
			// Runs Java copy on this instance without virtual dispatch. The returned object is
			// wrapped as a separate QueryTerminalAppStateResult, and nothing here changes this
			// wrapper's own handle.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_libraryVersion);
			JNIEnv.DeleteLocalRef (native_terminalAppVersion);
			JNIEnv.DeleteLocalRef (native_terminalProcessorVersion);
			JNIEnv.DeleteLocalRef (native_emvLibraryVersion);
			JNIEnv.DeleteLocalRef (native_deviceSetupErrors);
			// Keeps the state and list wrappers alive until the call has finished with the handles
			// taken from them.
			global::System.GC.KeepAlive (provisionedState);
			global::System.GC.KeepAlive (deviceSetupErrors);
		}
	}

}

/*
 * Wraps a family of Java error classes as managed .NET classes that reach their Java objects
 * through JNI. Each class implements the empty marker interface ITroubleshootError and keeps a
 * static JniPeerMembers that finds its Java class, fields and methods by their JNI names. Most
 * variants expose one shared Java object through a static Instance property that reads the Java
 * INSTANCE field. ServiceOutage and UnknownError instead build a new Java object from a string and
 * offer getters and Copy, which call Java non-virtually and turn the returned local references
 * into .NET strings or wrappers. ITroubleshootErrorInvoker wraps Java objects known only by the
 * interface: it checks their class first and holds a global class reference until it is disposed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.NetworkError']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$NetworkError", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorNetworkError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// JNI class handle of the bound Java class, borrowed from _members, which resolves and
		/// keeps it; every class in this namespace exposes its own the same way.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and the editor. Returning this class's own _members makes
		/// inherited Java.Lang.Object members resolve their IDs against this Java class rather than
		/// a base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base runtime which Java class and managed type
		/// this binding stands for. Both are fixed per class here, whereas
		/// ITroubleshootErrorInvoker reports each object's own runtime class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over, copies or leaves alone the given JNI reference.
		/// </summary>
		internal TroubleshootErrorNetworkError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads the static Java INSTANCE field again on every get. GetObject maps the returned
		/// local reference to a managed wrapper and takes ownership of it through TransferLocalRef,
		/// so the caller has nothing to release. The type is nullable because the field value can
		/// be null.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorNetworkError? Instance {
			get {
				// The lookup key is the field name, a dot, then the field's JNI type descriptor. A
				// mismatch with the Java side surfaces only at run time, when the field is first
				// resolved.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorNetworkError> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$NetworkError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The static initializer finishes before any member above first reads _members.
		/// XAPeerMembers ties the JNI class name to this managed type and caches the field and
		/// method IDs looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$NetworkError", typeof (TroubleshootErrorNetworkError));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.NotProvisioned']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$NotProvisioned", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorNotProvisioned : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// Same JNI plumbing as TroubleshootErrorNetworkError, bound to the NotProvisioned Java
		/// class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TroubleshootErrorNotProvisioned (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared object from the Java INSTANCE field, read and wrapped afresh on each get, as in
		/// the NetworkError class.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorNotProvisioned? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorNotProvisioned> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$NotProvisioned;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI name and managed type must name the same class, or member lookups through _members
		/// fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$NotProvisioned", typeof (TroubleshootErrorNotProvisioned));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.ServiceOutage']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$ServiceOutage", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorServiceOutage : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {
		/// <summary>
		/// Handle of the ServiceOutage Java class. Unlike the singleton variants, this class is
		/// built through a constructor and carries a message.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing ServiceOutage Java object; the Java.Lang.Object.GetObject calls in
		/// Copy and elsewhere reach this constructor.
		/// </summary>
		internal TroubleshootErrorServiceOutage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.ServiceOutage']/constructor[@name='TroubleshootError.ServiceOutage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TroubleshootErrorServiceOutage (string? outageMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this peer is already bound to a Java object, so no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the .NET string into a Java string local reference for the single constructor
			// argument; the finally block frees it whether or not construction succeeds.
			var native_outageMessage = JNIEnv.NewString (outageMessage);
			try {
				// One stack slot, matching the one String parameter in the descriptor
				// "(Ljava/lang/String;)V", which describes a String-taking constructor returning
				// void.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_outageMessage);
				// StartCreateInstance allocates the Java object for the runtime type of this.
				// SetHandle then binds that reference to this peer, taking over the local
				// reference, before FinishCreateInstance runs the Java constructor with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the argument's local reference; left alone, it would hold a slot in the
				// limited JNI local table until the native frame returns.
				JNIEnv.DeleteLocalRef (native_outageMessage);
			}
		}

		/// <summary>
		/// Declared after the constructor, yet static initialization still completes before the
		/// constructor's first use of _members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$ServiceOutage", typeof (TroubleshootErrorServiceOutage));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.ServiceOutage']/method[@name='getOutageMessage' and count(parameter)=0]"
		public unsafe string? OutageMessage {
			// Calls Java getOutageMessage non-virtually with no arguments. GetString copies the
			// result into a .NET string and frees the local reference because of TransferLocalRef.
			[Register ("getOutageMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOutageMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.ServiceOutage']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Calls Java component1 non-virtually and converts and frees its String result in the
			// same way as OutageMessage.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.ServiceOutage']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootError$ServiceOutage;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorServiceOutage? Copy (string? outageMessage)
		{
			// Passes outageMessage to Java copy and wraps the ServiceOutage reference it returns.
			// The wrapper owns that reference, while the argument's own local reference is freed
			// in finally.
			const string __id = "copy.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootError$ServiceOutage;";
			var native_outageMessage = JNIEnv.NewString (outageMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_outageMessage);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorServiceOutage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the result is wrapped, so only the argument string is released, never
				// the returned object.
				JNIEnv.DeleteLocalRef (native_outageMessage);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.TerminalAppNotFound']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$TerminalAppNotFound", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorTerminalAppNotFound : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// Class handle for TerminalAppNotFound; like NetworkError, this class has no public
		/// constructor and is reached through Instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TroubleshootErrorTerminalAppNotFound (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and wraps the shared TerminalAppNotFound object on each get.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTerminalAppNotFound? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTerminalAppNotFound> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$TerminalAppNotFound;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java class and IDs for TerminalAppNotFound.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$TerminalAppNotFound", typeof (TroubleshootErrorTerminalAppNotFound));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.TerminalAppVersionNotSupported']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$TerminalAppVersionNotSupported", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorTerminalAppVersionNotSupported : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// Class handle for TerminalAppVersionNotSupported, borrowed from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TroubleshootErrorTerminalAppVersionNotSupported (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and wraps the shared TerminalAppVersionNotSupported object on each get. The field
		/// descriptor inside the key must name this same class.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTerminalAppVersionNotSupported? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTerminalAppVersionNotSupported> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$TerminalAppVersionNotSupported;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java class and IDs for TerminalAppVersionNotSupported.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$TerminalAppVersionNotSupported", typeof (TroubleshootErrorTerminalAppVersionNotSupported));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.TroubleshootBackgrounded']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$TroubleshootBackgrounded", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorTroubleshootBackgrounded : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// Class handle for TroubleshootBackgrounded, borrowed from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TroubleshootErrorTroubleshootBackgrounded (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and wraps the shared TroubleshootBackgrounded object on each get.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTroubleshootBackgrounded? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTroubleshootBackgrounded> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$TroubleshootBackgrounded;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java class and IDs for TroubleshootBackgrounded.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$TroubleshootBackgrounded", typeof (TroubleshootErrorTroubleshootBackgrounded));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.TroubleshootUnsupportedDemo']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$TroubleshootUnsupportedDemo", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorTroubleshootUnsupportedDemo : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// Class handle for TroubleshootUnsupportedDemo, borrowed from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TroubleshootErrorTroubleshootUnsupportedDemo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and wraps the shared TroubleshootUnsupportedDemo object on each get.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTroubleshootUnsupportedDemo? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorTroubleshootUnsupportedDemo> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$TroubleshootUnsupportedDemo;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java class and IDs for TroubleshootUnsupportedDemo.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$TroubleshootUnsupportedDemo", typeof (TroubleshootErrorTroubleshootUnsupportedDemo));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.UnknownError']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$UnknownError", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorUnknownError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {
		/// <summary>
		/// Class handle for UnknownError, which, like ServiceOutage, is built from a string and not
		/// read from INSTANCE.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing UnknownError Java object, for example the one returned by Copy.
		/// </summary>
		internal TroubleshootErrorUnknownError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.UnknownError']/constructor[@name='TroubleshootError.UnknownError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TroubleshootErrorUnknownError (string? errorCode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when this peer already has a Java object bound.
			if (Handle != IntPtr.Zero)
				return;

			// The error code becomes a Java string local reference, freed in finally once
			// construction ends or fails.
			var native_errorCode = JNIEnv.NewString (errorCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_errorCode);
				// The same Start, SetHandle, Finish order as in the ServiceOutage constructor; the
				// handle is bound to this peer before the Java constructor body runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees only the argument string; the new object's reference now belongs to this
				// peer.
				JNIEnv.DeleteLocalRef (native_errorCode);
			}
		}

		/// <summary>
		/// JNI name and managed type for UnknownError, cached for the members below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$UnknownError", typeof (TroubleshootErrorUnknownError));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.UnknownError']/method[@name='getErrorCode' and count(parameter)=0]"
		public unsafe string? ErrorCode {
			// Calls Java getErrorCode non-virtually and copies the String result into .NET,
			// releasing the local reference.
			[Register ("getErrorCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getErrorCode.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.UnknownError']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Calls Java component1 non-virtually, converted and freed in the same way as
			// ErrorCode.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.UnknownError']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootError$UnknownError;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUnknownError? Copy (string? errorCode)
		{
			// Passes errorCode to Java copy and wraps the returned UnknownError reference, which
			// the wrapper takes over.
			const string __id = "copy.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TroubleshootError$UnknownError;";
			var native_errorCode = JNIEnv.NewString (errorCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_errorCode);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUnknownError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument's local reference is freed even if the call or the wrapping throws.
				JNIEnv.DeleteLocalRef (native_errorCode);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TroubleshootError.UserCancelled']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError$UserCancelled", DoNotGenerateAcw=true)]
	public sealed class TroubleshootErrorUserCancelled : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITroubleshootError {

		/// <summary>
		/// Class handle for UserCancelled, borrowed from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal TroubleshootErrorUserCancelled (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and wraps the shared UserCancelled object on each get.
		/// </summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUserCancelled? Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TroubleshootErrorUserCancelled> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/TroubleshootError$UserCancelled;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the Java class and IDs for UserCancelled.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError$UserCancelled", typeof (TroubleshootErrorUserCancelled));
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/interface[@name='TroubleshootError']"
	[Register ("com/cydarex/retail/library/api/models/TroubleshootError", "", "Com.Cydarex.Retail.Library.Api.Models.ITroubleshootErrorInvoker")]
	public interface ITroubleshootError : IJavaObject {

	}

	/// <summary>
	/// Wraps Java objects typed only as TroubleshootError when no closer managed binding is chosen.
	/// The Register attribute on ITroubleshootError names this invoker type for that purpose.
	/// </summary>
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TroubleshootError", DoNotGenerateAcw=true)]
	internal class ITroubleshootErrorInvoker : global::Java.Lang.Object, ITroubleshootError {
		/// <summary>
		/// Global reference to this object's own runtime class, created in the constructor and
		/// deleted in Dispose; it stays zero before creation and after disposal.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Static handle of the TroubleshootError interface class, used by Validate for the
		/// instance-of test.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden plumbing; base members resolve through the interface's _members.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the object's concrete Java class from class_ref, not the interface class, so the
		/// value is zero once disposed.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed invoker type that _members was created with.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a JNI handle to an ITroubleshootError; GetObject picks the managed wrapper and
		/// applies transfer to the handle.
		/// </summary>
		public static ITroubleshootError? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITroubleshootError> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor keeps the handle. A Java object that is not a
		/// TroubleshootError is refused with an InvalidCastException naming its actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.cydarex.retail.library.api.models.TroubleshootError"));
			// Passes the handle through unchanged when the check succeeds, so it can serve
			// directly as the base-constructor argument.
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only while it is set, then zeroes it, so a second
		/// Dispose does not delete it twice. The base then releases the object's own handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, so no handle is kept for an object
		/// of the wrong class.
		/// </summary>
		public ITroubleshootErrorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is valid only in the current JNI frame.
			// It is promoted to a global reference that lasts for the wrapper's lifetime, and the
			// local one is released right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Binds the interface's JNI name to the invoker type, which JNI lookups through _members
		/// then use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TroubleshootError", typeof (ITroubleshootErrorInvoker));
	}
}

/*
 * Exposes two Java model hierarchies to .NET: four sealed wrappers implement the empty
 * IQueryTerminalAppStateError marker and two implement ITerminalAppProvisionedState, so callers
 * tell the cases apart with type tests. Each wrapper sends its calls through one static
 * JniPeerMembers table per type, which caches the Java class and the method or field IDs named by
 * "name.signature" strings. Getters call the Java method nonvirtually and turn the returned local
 * reference into a .NET string or wrapper, releasing that reference as they go. Constructors and
 * Copy turn .NET arguments into JNI values and free them in finally blocks. Cases with no data are
 * read from a Java static INSTANCE field, and the internal invoker classes wrap Java objects known
 * only by interface, after an instance-of check.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.ServiceOutage']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$ServiceOutage", DoNotGenerateAcw=true)]
	public sealed class QueryTerminalAppStateErrorServiceOutage : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError {

		/// <summary>
		/// Handle of the Java class bound to this type, resolved and held by _members and shared by
		/// all instances. It is not a per-object reference, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base this type's peer table, so base members resolve their
		/// IDs against the ServiceOutage Java class instead of java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stands for. Both values come from the same _members table, so they always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, which here is
		/// QueryTerminalAppStateErrorServiceOutage itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added only to avoid JNI error for already-activated java object.
		// This is not actually invoked, but required because of `override` on constructor.
		#pragma warning disable 0169
		internal QueryTerminalAppStateErrorServiceOutage (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.ServiceOutage']/constructor[@name='QueryTerminalAppStateError.ServiceOutage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe QueryTerminalAppStateErrorServiceOutage (string? p0)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be attached by the time the base constructor returns.
			// Returning here keeps a second Java object from being allocated for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Copies p0 into a new Java string and returns a JNI local reference to it. The
			// finally block frees that reference even if construction throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One stack slot, because the JNI signature "(Ljava/lang/String;)V" has one
				// parameter. Slot count and order must match the signature exactly, or the Java
				// constructor reads the wrong values.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// First half of two-phase construction: creates the Java object for the managed
				// type returned by GetType() and hands back a local reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// Binds this wrapper to the new Java object before its construction is finished.
				// TransferLocalRef makes the wrapper take over the local reference, so it must not
				// be deleted separately.
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments that were passed to
				// StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java object keeps its own reference to the string if it needs one, so the
				// temporary local reference can go now. Skipping this would use up local reference
				// slots when many instances are built on one native frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.ServiceOutage']/field[@name='outageMessage']"
		public unsafe string OutageMessage {
			// Binds this getter to the Java method getOutageMessage with signature
			// ()Ljava/lang/String;.
			[global::Android.Runtime.Register ("getOutageMessage", "()Ljava/lang/String;", "")]
			get {
				// The method name and signature joined by a dot form the lookup key; _members
				// resolves the jmethodID on first use and reuses it afterwards.
				const string __id = "getOutageMessage.()Ljava/lang/String;";

				// Nonvirtual call, so the exact method declared on this Java class runs, whatever
				// the object's runtime class is.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Turns the Java string into a .NET string and frees its local reference. The
				// trailing ! tells callers the result is non-null without any runtime check.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.ServiceOutage']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Reads the same value through the Java component1 method, but is typed string? where
			// OutageMessage is typed string.
			const string __id = "component1.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// TransferLocalRef frees the returned local reference once its text has been copied
			// into the .NET string.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.ServiceOutage']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateError$ServiceOutage;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorServiceOutage? Copy (string? outageMessage)
		{
			// The new message is converted to a Java string local reference first, because Java
			// receives the argument only as a handle.
			IntPtr native_outageMessage = global::Android.Runtime.JNIEnv.NewString (outageMessage);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_outageMessage);
				const string __id = "copy.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateError$ServiceOutage;";

				// Calls the Java copy method on this instance, passing the one-element argument
				// array built above.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned object, reusing a managed peer if one is already registered
				// for it, and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorServiceOutage> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the argument string whether or not the copy call succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_outageMessage);
			}
		}

		/// <summary>
		/// Per-type cache of the Java class and member IDs behind every call above. Being static
		/// readonly, it is built once, before first use, wherever it sits in the class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$ServiceOutage", typeof (QueryTerminalAppStateErrorServiceOutage));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.TerminalAppNotFound']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppNotFound", DoNotGenerateAcw=true)]
	public sealed class QueryTerminalAppStateErrorTerminalAppNotFound : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.TerminalAppNotFound']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorTerminalAppNotFound Instance {
			// Each get reads the Java static field through JNI. Cache the result in a hot path, or
			// test the type with `is` instead of comparing against Instance.
			get {
				// Field name and JNI type descriptor joined by a dot, used as the cache key in
				// StaticFields.
				const string __id = "INSTANCE.Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppNotFound;";
				// Returns a local reference to the object stored in the Java static INSTANCE
				// field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wraps that object, or returns an already registered wrapper, and takes over the
				// local reference so none leaks.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorTerminalAppNotFound> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static class handle from _members; like the other wrappers' class_ref, it is shared and
		/// is not released by instances.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at this type's peer table rather than at java.lang.Object's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold values come from _members, so they describe the TerminalAppNotFound Java
		/// class and this managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type bound to the Java class in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added only to avoid JNI error for already-activated java object.
		// This is not actually invoked, but required because of `override` on constructor.
		#pragma warning disable 0169
		internal QueryTerminalAppStateErrorTerminalAppNotFound (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#pragma warning restore 0169

		/// <summary>
		/// Built once per type and keyed by the JNI class name. All static and instance lookups in
		/// this class go through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppNotFound", typeof (QueryTerminalAppStateErrorTerminalAppNotFound));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.TerminalAppVersionNotSupported']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppVersionNotSupported", DoNotGenerateAcw=true)]
	public sealed class QueryTerminalAppStateErrorTerminalAppVersionNotSupported : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.TerminalAppVersionNotSupported']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorTerminalAppVersionNotSupported Instance {
			// Like TerminalAppNotFound.Instance, this does one JNI static field read per access,
			// with no caching on the managed side.
			get {
				// Key combining the field name INSTANCE with its JNI type descriptor.
				const string __id = "INSTANCE.Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppVersionNotSupported;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// The local reference from the field read passes to the wrapper; GetObject
				// releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorTerminalAppVersionNotSupported> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared static class handle resolved through _members, not owned by any instance.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets base members look up IDs against the TerminalAppVersionNotSupported Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same source as JniPeerMembers, keeping class handle and peer table consistent.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type tied to this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added only to avoid JNI error for already-activated java object.
		// This is not actually invoked, but required because of `override` on constructor.
		#pragma warning disable 0169
		internal QueryTerminalAppStateErrorTerminalAppVersionNotSupported (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#pragma warning restore 0169

		/// <summary>
		/// Static per-type table; its Java class name must match the Register attribute on the
		/// class, or lookups would use the wrong class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$TerminalAppVersionNotSupported", typeof (QueryTerminalAppStateErrorTerminalAppVersionNotSupported));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.UnknownError']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$UnknownError", DoNotGenerateAcw=true)]
	public sealed class QueryTerminalAppStateErrorUnknownError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError {

		/// <summary>
		/// Static class handle of the UnknownError Java class, shared across instances.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Directs base-class lookups to the UnknownError Java class through _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the class handle from the shared _members table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type bound in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added only to avoid JNI error for already-activated java object.
		// This is not actually invoked, but required because of `override` on constructor.
		#pragma warning disable 0169
		internal QueryTerminalAppStateErrorUnknownError (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.UnknownError']/constructor[@name='QueryTerminalAppStateError.UnknownError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe QueryTerminalAppStateErrorUnknownError (string? p0)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already attached, so each wrapper has
			// exactly one Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Local reference to a Java copy of p0, freed in the finally block below.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One slot for the single String parameter in "(Ljava/lang/String;)V".
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				// Starts creating the Java object for the runtime managed type and gets back its
				// local reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// Attaches the new Java object to this wrapper, which takes over the local
				// reference.
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Finishes construction using the same signature and argument array as the start
				// call.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs on success and on exception, so the argument string is always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.UnknownError']/field[@name='errorCode']"
		public unsafe string ErrorCode {
			// Binds this getter to the Java method getErrorCode.
			[global::Android.Runtime.Register ("getErrorCode", "()Ljava/lang/String;", "")]
			get {
				// Key naming the method and its JNI signature; resolved once and cached by
				// _members.
				const string __id = "getErrorCode.()Ljava/lang/String;";

				// Nonvirtual call to getErrorCode as declared on this Java class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Copies the text into a .NET string and frees the local reference; the ! marks
				// the result non-null for callers without checking it.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.UnknownError']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// Returns the same field through component1, typed string? unlike ErrorCode.
			const string __id = "component1.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Copies the text and releases the returned local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='QueryTerminalAppStateError.UnknownError']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateError$UnknownError;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorUnknownError? Copy (string? errorCode)
		{
			// The replacement code becomes a Java string local reference, freed in finally.
			IntPtr native_errorCode = global::Android.Runtime.JNIEnv.NewString (errorCode);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_errorCode);
				// Signature names the String argument and the UnknownError return type; both must
				// match the Java method.
				const string __id = "copy.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/QueryTerminalAppStateError$UnknownError;";

				// Calls copy on this instance with the one prepared argument.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object, reusing a registered peer if there is one, and
				// takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.QueryTerminalAppStateErrorUnknownError> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string even if copy throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_errorCode);
			}
		}

		/// <summary>
		/// Static per-type peer table for UnknownError, created once before first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError$UnknownError", typeof (QueryTerminalAppStateErrorUnknownError));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/interface[@name='QueryTerminalAppStateError']"
	[Register ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError", DoNotGenerateAcw=true)]
	public interface IQueryTerminalAppStateError : IJavaObject {
	}

	/// <summary>
	/// Internal wrapper for Java objects that the runtime knows only as
	/// IQueryTerminalAppStateError. Unlike the sealed classes, it holds a per-instance class
	/// reference that it must release itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError", DoNotGenerateAcw=true)]
	internal class IQueryTerminalAppStateErrorInvoker : global::Java.Lang.Object, IQueryTerminalAppStateError {

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor, released in Dispose, and zero afterwards.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's Java class, used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the interface's peer table, shared by every invoker of this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the sealed classes, this reports the wrapped object's own runtime class, which
		/// may be a concrete class implementing the interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type from _members, which is this invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Creates a new instance of the <see cref="T:Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError" /> interface, for the specified <c>JNIEnv</c> handle.</summary>
		/// <param name="handle">The handle to the <c>JNIEnv</c> instance.</param>
		/// <param name="transfer">Controls whether the supplied instance handle should be disposed of after this instance is created.</param>
		/// <returns>Returns a new instance of <see cref="T:Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError" />.</returns>
		public static IQueryTerminalAppStateError GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Delegates to the runtime's generic GetObject, which picks or reuses the managed
			// wrapper for the handle and applies the transfer mode.
			return global::Java.Lang.Object.GetObject<Com.Cydarex.Retail.Library.Api.Models.IQueryTerminalAppStateError> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a mismatched handle throws before any
		/// wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException naming the object's real Java class when it does not
			// implement the interface; a java.lang.String handle, for example, would fail here.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.cydarex.retail.library.api.models.QueryTerminalAppStateError"));
			// A passing handle is returned unchanged and goes on to the base constructor.
			return handle;
		}

		/// <summary>
		/// Global references are not freed by garbage collection, so the per-instance class
		/// reference has to be deleted here.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check followed by zeroing the field lets Dispose run more than once without
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class releases the object handle itself after the class reference is gone.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) runs before the base constructor, so only handles whose objects
		/// implement the interface become invokers.
		/// </summary>
		public IQueryTerminalAppStateErrorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Asks JNI for the object's runtime class, which comes back as a local reference.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// Promotes it to a global reference so it stays valid after the current native frame
			// ends; Dispose releases it.
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The global reference now keeps the class, so the temporary local reference is
			// dropped at once.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Peer table for the interface's Java class; java_class_ref and JniPeerMembers both read
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/QueryTerminalAppStateError", typeof (IQueryTerminalAppStateErrorInvoker));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.NotProvisioned']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState$NotProvisioned", DoNotGenerateAcw=true)]
	public sealed class TerminalAppProvisionedStateNotProvisioned : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.NotProvisioned']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TerminalAppProvisionedStateNotProvisioned Instance {
			// Reads the Java static INSTANCE field on every access; there is no managed-side
			// cache.
			get {
				// Field name plus JNI type descriptor, the key StaticFields caches the field ID
				// under.
				const string __id = "INSTANCE.Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState$NotProvisioned;";
				// Returns a local reference to the object in the static field.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Wraps the object or reuses its registered wrapper, and frees the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TerminalAppProvisionedStateNotProvisioned> (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static class handle from _members, shared and not released by instances.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base class resolve IDs against the NotProvisioned Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle from the same table as JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type bound in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added only to avoid JNI error for already-activated java object.
		// This is not actually invoked, but required because of `override` on constructor.
		#pragma warning disable 0169
		internal TerminalAppProvisionedStateNotProvisioned (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#pragma warning restore 0169

		/// <summary>
		/// Built once per type; its JNI class name matches the class's Register attribute.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState$NotProvisioned", typeof (TerminalAppProvisionedStateNotProvisioned));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState$Provisioned", DoNotGenerateAcw=true)]
	public sealed class TerminalAppProvisionedStateProvisioned : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState {

		/// <summary>
		/// Shared static handle of the Provisioned Java class.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points base-class lookups at this type's peer table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle drawn from _members, consistent with JniPeerMembers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type bound in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added only to avoid JNI error for already-activated java object.
		// This is not actually invoked, but required because of `override` on constructor.
		#pragma warning disable 0169
		internal TerminalAppProvisionedStateProvisioned (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']/constructor[@name='TerminalAppProvisionedState.Provisioned' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Date;Ljava/lang/String;)V", "")]
		public unsafe TerminalAppProvisionedStateProvisioned (global::Java.Util.Date? p0, string? p1)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer already exists, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Only the string needs a new local reference; the Date is already a Java object and
			// is passed by its existing handle.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Two slots, in the order of "(Ljava/util/Date;Ljava/lang/String;)V": the date
				// first, then the string.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null date becomes IntPtr.Zero, which Java receives as null. A non-null date
				// passes its handle directly, with no new reference to free.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_p1);
				// Starts creating the Java object with both arguments and returns its local
				// reference.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Date;Ljava/lang/String;)V", GetType (), __args);
				// Binds this wrapper to the new Java object and takes over the local reference.
				SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Finishes construction with the same two-argument signature and array.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Date;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases only the string reference; the date's handle belongs to its own
				// wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the Date wrapper reachable until the JNI call is done, so its finalizer
				// cannot release the handle while the raw handle sits in the argument array.
				global::System.GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']/field[@name='expiry']"
		public unsafe global::Java.Util.Date? Expiry {
			// Binds this getter to the Java method getExpiry.
			[global::Android.Runtime.Register ("getExpiry", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getExpiry.()Ljava/util/Date;";

				// Nonvirtual call returning a local reference to a java.util.Date, or a null
				// reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Wraps the Date, reusing an existing wrapper where one is registered, and frees
				// the local reference; the property is typed nullable.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']/field[@name='installationId']"
		public unsafe string InstallationId {
			// Binds this getter to the Java method getInstallationId.
			[global::Android.Runtime.Register ("getInstallationId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getInstallationId.()Ljava/lang/String;";

				// Nonvirtual call to getInstallationId on this Java class.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Copies the text into a .NET string and frees the local reference; the ! marks it
				// non-null without any check.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component1 ()
		{
			// Same value as Expiry, read through the Java component1 method.
			const string __id = "component1.()Ljava/util/Date;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Wraps the returned Date and takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string? Component2 ()
		{
			// Same value as InstallationId, read through component2 but typed string?.
			const string __id = "component2.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Copies the text and releases the local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='TerminalAppProvisionedState.Provisioned']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("copy", "(Ljava/util/Date;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState$Provisioned;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TerminalAppProvisionedStateProvisioned? Copy (global::Java.Util.Date? expiry, string? installationId)
		{
			// Both values must be given. To vary one, pass the other's current value back, as in
			// p.Copy(p.Expiry, newId).
			IntPtr native_installationId = global::Android.Runtime.JNIEnv.NewString (installationId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null expiry is sent as IntPtr.Zero, a Java null; otherwise the Date's existing
				// handle is passed.
				__args [0] = new global::Java.Interop.JniArgumentValue ((expiry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) expiry).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_installationId);
				const string __id = "copy.(Ljava/util/Date;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TerminalAppProvisionedState$Provisioned;";

				// Calls copy on this instance with the date and string arguments in signature
				// order.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Provisioned object and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TerminalAppProvisionedStateProvisioned> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string argument whether or not copy succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_installationId);
				// Keeps expiry's wrapper alive past the call whose argument array held its raw
				// handle.
				global::System.GC.KeepAlive (expiry);
			}
		}

		/// <summary>
		/// Static per-type peer table caching the Provisioned class and member IDs used above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState$Provisioned", typeof (TerminalAppProvisionedStateProvisioned));
	}
}

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/interface[@name='TerminalAppProvisionedState']"
	[Android.Runtime.Register ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState", DoNotGenerateAcw=true)]
	public interface ITerminalAppProvisionedState : IJavaObject {
	}

	/// <summary>
	/// Internal wrapper for Java objects known only as ITerminalAppProvisionedState; it checks and
	/// holds the object's runtime class the same way the other invoker does.
	/// </summary>
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState", DoNotGenerateAcw=true)]
	internal class ITerminalAppProvisionedStateInvoker : global::Java.Lang.Object, ITerminalAppProvisionedState {

		/// <summary>
		/// Per-instance global reference to the wrapped object's runtime class, released in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Handle of the interface's Java class, used by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's own runtime class rather than the interface's class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type registered in _members, this invoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>Creates a new instance of the <see cref="T:Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState" /> interface, for the specified <c>JNIEnv</c> handle.</summary>
		/// <param name="handle">The handle to the <c>JNIEnv</c> instance.</param>
		/// <param name="transfer">Controls whether the supplied instance handle should be disposed of after this instance is created.</param>
		/// <returns>Returns a new instance of <see cref="T:Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState" />.</returns>
		public static ITerminalAppProvisionedState GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Delegates to the runtime, which chooses or reuses a wrapper and applies the transfer
			// mode.
			return global::Java.Lang.Object.GetObject<Com.Cydarex.Retail.Library.Api.Models.ITerminalAppProvisionedState> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base argument, so it runs before the wrapper takes the
		/// handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// An object that does not implement the interface raises InvalidCastException carrying
			// its real Java class name.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.cydarex.retail.library.api.models.TerminalAppProvisionedState"));
			// Handles that pass are returned unchanged for the base constructor.
			return handle;
		}

		/// <summary>
		/// Releases the global class reference, which garbage collection would never free.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion lets repeated Dispose calls skip the delete.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class then releases the object handle.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validation runs first, so only objects implementing the interface get an invoker.
		/// </summary>
		public ITerminalAppProvisionedStateInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Fetches the object's runtime class as a short-lived local reference.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			// Keeps the class as a global reference for the invoker's lifetime; Dispose deletes
			// it.
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Per-type table for the interface's Java class, shared by java_class_ref and
		/// JniPeerMembers.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TerminalAppProvisionedState", typeof (ITerminalAppProvisionedStateInvoker));
	}
}

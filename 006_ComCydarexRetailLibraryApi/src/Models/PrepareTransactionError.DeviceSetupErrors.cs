/*
 * Wraps the Java class PrepareTransactionError$DeviceSetupErrors, an IPrepareTransactionError
 * implementation that carries a list of DeviceSetupError values. Every member reaches Java through
 * the shared static _members table. The public constructor builds a new Java object from a managed
 * list, while DeviceSetupErrors, Component1 and Copy call Java methods by name and signature and
 * wrap the references they return. Arguments become JNI local references before each call and are
 * released in a finally block, and returned references go to wrappers with TransferLocalRef, so
 * the wrapper owns them. The internal constructor wraps a Java object that already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.DeviceSetupErrors']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/PrepareTransactionError$DeviceSetupErrors", DoNotGenerateAcw=true)]
	public sealed class PrepareTransactionErrorDeviceSetupErrors : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.DeviceSetupErrors']/constructor[@name='PrepareTransactionError.DeviceSetupErrors' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe PrepareTransactionErrorDeviceSetupErrors (global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already holds a Java handle keeps it; only a peer without a handle goes
			// on to create a Java object.
			if (Handle != IntPtr.Zero)
				return;


			// Turns the managed list into a JNI local reference to a Java list, which the finally
			// block must delete.
			var __p0 = JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.ToLocalJniHandle (p0);
			try {
				// One stack slot for the arguments, matching the single java.util.List parameter
				// in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// Creation is split into three steps. Start allocates the Java instance for this
				// managed type, SetHandle binds this peer to it and takes over the local
				// reference, and Finish runs the Java constructor with the arguments. The calls
				// must stay in this order, because Finish needs the handle already set.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the list reference made above is not left
				// behind.
				JNIEnv.DeleteLocalRef (__p0);
				// Keeps the caller's list reachable until the JNI call has finished with the
				// reference made from it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.DeviceSetupErrors']/property[@name='deviceSetupErrors']"
		public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>? DeviceSetupErrors {
			[Register ("getDeviceSetupErrors", "()Ljava/util/List;", "")]
			get {
				const string __id = "getDeviceSetupErrors.()Ljava/util/List;";
				try {
					// Calls the Java getter by name and signature. The returned local reference is
					// then owned by the JavaList wrapper through TransferLocalRef.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.DeviceSetupErrors']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>? Component1 ()
		{
			const string __id = "component1.()Ljava/util/List;";
			try {
				// Reads the list through the Java component1 method and wraps it the same way the
				// DeviceSetupErrors getter does.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}



		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.DeviceSetupErrors']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("copy", "(Ljava/util/List;)Lcom/cydarex/retail/library/api/models/PrepareTransactionError$DeviceSetupErrors;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorDeviceSetupErrors? Copy (global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>? deviceSetupErrors)
		{
			const string __id = "copy.(Ljava/util/List;)Lcom/cydarex/retail/library/api/models/PrepareTransactionError$DeviceSetupErrors;";
			// The new list is the only argument to the Java copy method, called on this instance;
			// its reference is released in the finally block.
			var __p0 = JavaList<global::Com.Cydarex.Retail.Library.Api.Models.DeviceSetupError>.ToLocalJniHandle (deviceSetupErrors);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference as a DeviceSetupErrors peer, which takes ownership
				// of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorDeviceSetupErrors> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
				GC.KeepAlive (deviceSetupErrors);
			}
		}

		/// <summary>
		/// Caches JNI lookups for this Java class by its JNI name; every constructor, getter and
		/// method above resolves its Java member through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PrepareTransactionError$DeviceSetupErrors", typeof (PrepareTransactionErrorDeviceSetupErrors));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		/// managed type this binding stands for; both come from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Gives other code in the assembly the handle of this Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object given by handle, and transfer decides whether this peer
		/// takes over that reference; GetObject, as used in Copy, creates peers through it.
		/// </summary>
		internal PrepareTransactionErrorDeviceSetupErrors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

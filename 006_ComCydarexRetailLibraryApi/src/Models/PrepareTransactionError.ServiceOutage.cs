/*
 * Wraps the Java class PrepareTransactionError$ServiceOutage, an IPrepareTransactionError
 * implementation that carries one string, the outage message. The public constructor turns the
 * managed string into a Java string and builds the Java object in a start, bind, finish sequence.
 * OutageMessage and Component1 read the string back, and Copy asks Java for a new instance with
 * another message. Each call goes through the shared _members table, and each Java string made for
 * an argument is deleted in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.ServiceOutage']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/PrepareTransactionError$ServiceOutage", DoNotGenerateAcw=true)]
	public sealed class PrepareTransactionErrorServiceOutage : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError {

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.ServiceOutage']/constructor[@name='PrepareTransactionError.ServiceOutage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe PrepareTransactionErrorServiceOutage (string? p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when this peer already has a Java handle, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;


			// Creates a JNI local reference to a Java string from p0; the finally block deletes it
			// again.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// Start allocates the object, SetHandle binds this peer and takes the local
				// reference, and Finish runs the Java constructor with the message. Finish needs
				// the handle set first, so the order matters.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the argument string even if construction throws.
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.ServiceOutage']/property[@name='outageMessage']"
		public unsafe string? OutageMessage {
			[Register ("getOutageMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getOutageMessage.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the returned Java string into a managed string and releases the
					// local reference through TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.ServiceOutage']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";

			try {
				// Reads the message through the Java component1 method and converts it the same
				// way as OutageMessage.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}



		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.ServiceOutage']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/PrepareTransactionError$ServiceOutage;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorServiceOutage? Copy (string? outageMessage)
		{
			const string __id = "copy.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/PrepareTransactionError$ServiceOutage;";
			// The new message is the only argument to the Java copy method; the result comes back
			// as a separate ServiceOutage peer.
			var __p0 = JNIEnv.NewString (outageMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorServiceOutage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string once the call is done, whether or not it threw.
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		/// <summary>
		/// JNI lookup table keyed by the Java class name, used by every call in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PrepareTransactionError$ServiceOutage", typeof (PrepareTransactionErrorServiceOutage));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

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

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object handle; the GetObject call in Copy creates peers this way.
		/// </summary>
		internal PrepareTransactionErrorServiceOutage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

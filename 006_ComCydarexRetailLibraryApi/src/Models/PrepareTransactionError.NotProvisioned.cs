/*
 * Wraps the Java class PrepareTransactionError$NotProvisioned, an IPrepareTransactionError
 * implementation with no fields. It can be obtained only through the static INSTANCE field.
 * Instance reads that field through the _members table on each access and wraps the reference it
 * gets back. The threshold properties and class_ref expose the class handle and managed type from
 * the same table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.NotProvisioned']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/PrepareTransactionError$NotProvisioned", DoNotGenerateAcw=true)]
	public sealed class PrepareTransactionErrorNotProvisioned : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.NotProvisioned']/property[@name='INSTANCE']"
		/// <summary>Property accessor for native Lcom/cydarex/retail/library/api/models/PrepareTransactionError$NotProvisioned; INSTANCE</summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorNotProvisioned? Instance {
			get {
				// The static field is looked up by name and type signature on every get;
				// TransferLocalRef makes the returned wrapper responsible for the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorNotProvisioned> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/PrepareTransactionError$NotProvisioned;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI member cache keyed by the Java class name; every member of this class reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PrepareTransactionError$NotProvisioned", typeof (PrepareTransactionErrorNotProvisioned));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Threshold properties report this binding's Java class and managed type, both taken from
		/// _members.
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
		/// Java class handle for internal callers.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Builds a peer around an existing Java reference; GetObject in Instance relies on this
		/// constructor.
		/// </summary>
		internal PrepareTransactionErrorNotProvisioned (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

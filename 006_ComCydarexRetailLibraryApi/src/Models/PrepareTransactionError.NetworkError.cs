/*
 * Wraps the Java class PrepareTransactionError$NetworkError, an IPrepareTransactionError
 * implementation with no data. The static INSTANCE field is the only way in, since there is no
 * public constructor. Instance reads that field over JNI and wraps the result. _members holds the
 * JNI lookups that the threshold properties and class_ref report.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.NetworkError']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/PrepareTransactionError$NetworkError", DoNotGenerateAcw=true)]
	public sealed class PrepareTransactionErrorNetworkError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.NetworkError']/property[@name='INSTANCE']"
		/// <summary>Property accessor for native Lcom/cydarex/retail/library/api/models/PrepareTransactionError$NetworkError; INSTANCE</summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorNetworkError? Instance {
			get {
				// Each get does a fresh JNI read of the static INSTANCE field and passes the local
				// reference to GetObject with TransferLocalRef, so the wrapper owns and releases
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorNetworkError> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/PrepareTransactionError$NetworkError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI lookup table for this Java class, shared by Instance, the threshold properties and
		/// class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PrepareTransactionError$NetworkError", typeof (PrepareTransactionErrorNetworkError));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle held by _members as this binding's class.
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
		/// Handle of this Java class for other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object handle, taking over or sharing the reference as transfer
		/// says; this is how GetObject in Instance builds the peer.
		/// </summary>
		internal PrepareTransactionErrorNetworkError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

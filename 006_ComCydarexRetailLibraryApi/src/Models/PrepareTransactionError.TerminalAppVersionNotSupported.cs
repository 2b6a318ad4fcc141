/*
 * Wraps the Java class PrepareTransactionError$TerminalAppVersionNotSupported, an
 * IPrepareTransactionError implementation with no fields. The static INSTANCE field is its only
 * entry point. Instance reads that field over JNI each time and wraps what comes back. _members
 * holds the JNI lookups that Instance, the threshold properties and class_ref all use, and the
 * internal constructor is what wrapping an existing Java reference goes through.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.TerminalAppVersionNotSupported']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/PrepareTransactionError$TerminalAppVersionNotSupported", DoNotGenerateAcw=true)]
	public sealed class PrepareTransactionErrorTerminalAppVersionNotSupported : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IPrepareTransactionError {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='PrepareTransactionError.TerminalAppVersionNotSupported']/property[@name='INSTANCE']"
		/// <summary>Property accessor for native Lcom/cydarex/retail/library/api/models/PrepareTransactionError$TerminalAppVersionNotSupported; INSTANCE</summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorTerminalAppVersionNotSupported? Instance {
			get {
				// A fresh JNI static field read happens on each get; TransferLocalRef hands the
				// local reference to the wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.PrepareTransactionErrorTerminalAppVersionNotSupported> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/PrepareTransactionError$TerminalAppVersionNotSupported;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI member cache for this Java class, looked up by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/PrepareTransactionError$TerminalAppVersionNotSupported", typeof (PrepareTransactionErrorTerminalAppVersionNotSupported));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type from _members.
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
		/// Class handle for internal callers, taken from the same cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference under the ownership rule in transfer; Instance reaches
		/// it through GetObject.
		/// </summary>
		internal PrepareTransactionErrorTerminalAppVersionNotSupported (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

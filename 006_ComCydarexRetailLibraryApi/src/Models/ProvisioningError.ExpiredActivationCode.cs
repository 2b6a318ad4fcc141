/*
 * Wraps the Java class ProvisioningError$ExpiredActivationCode, which implements
 * IProvisioningError rather than IPrepareTransactionError and carries no data. It has no public
 * constructor and is obtained through the static INSTANCE field, which Instance reads over JNI on
 * each access. The _members table serves that read and also the class handle and managed type
 * reported by the threshold properties and class_ref.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ProvisioningError.ExpiredActivationCode']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/ProvisioningError$ExpiredActivationCode", DoNotGenerateAcw=true)]
	public sealed class ProvisioningErrorExpiredActivationCode : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IProvisioningError {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='ProvisioningError.ExpiredActivationCode']/property[@name='INSTANCE']"
		/// <summary>Property accessor for native Lcom/cydarex/retail/library/api/models/ProvisioningError$ExpiredActivationCode; INSTANCE</summary>
		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorExpiredActivationCode? Instance {
			get {
				// Each get reads the static field anew and passes the local reference to GetObject
				// with TransferLocalRef, so the wrapper owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.ProvisioningErrorExpiredActivationCode> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/cydarex/retail/library/api/models/ProvisioningError$ExpiredActivationCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI lookup table for this Java class, named by its JNI path and shared by every member
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/ProvisioningError$ExpiredActivationCode", typeof (ProvisioningErrorExpiredActivationCode));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Reports the class handle from _members as this binding's Java class.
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
		/// Same class handle, exposed to other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference under the ownership rule in transfer; Instance's
		/// GetObject call goes through it.
		/// </summary>
		internal ProvisioningErrorExpiredActivationCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

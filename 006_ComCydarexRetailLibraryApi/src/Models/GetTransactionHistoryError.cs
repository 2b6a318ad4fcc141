/*
 * Lets C# code use the Java nested class NetworkError inside GetTransactionHistoryError as a
 * sealed class over Java.Lang.Object that implements IGetTransactionHistoryError. It has no public
 * constructor. The only shown way to get an instance is the Instance property, which reads the
 * Java static INSTANCE field through the shared _members table and wraps the result. The value can
 * then be passed wherever an IGetTransactionHistoryError is expected.
 */
using System;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='GetTransactionHistoryError.NetworkError']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/GetTransactionHistoryError$NetworkError", DoNotGenerateAcw=true)]
	public sealed partial class GetTransactionHistoryErrorNetworkError : global::Java.Lang.Object, global::Com.Cydarex.Retail.Library.Api.Models.IGetTransactionHistoryError {
		/// <summary>
		/// Returns the JNI class handle of the nested Java class, resolved from the name held by
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this binding's Java class and managed type for the
		/// Java.Lang.Object base.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer decides whether the wrapper owns
		/// it.
		/// </summary>
		internal GetTransactionHistoryErrorNetworkError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The "$" in the JNI name marks a nested Java class. The managed name joins the outer and
		/// inner names into one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/GetTransactionHistoryError$NetworkError", typeof (GetTransactionHistoryErrorNetworkError));

		[Register ("INSTANCE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorNetworkError Instance {
			get {
				// The field's type in the id also uses "$", so it must match the nested class name
				// exactly.
				const string __id = "INSTANCE.Lcom/cydarex/retail/library/api/models/GetTransactionHistoryError$NetworkError;";

				// Each read fetches the static field again. GetObject takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.GetTransactionHistoryErrorNetworkError> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

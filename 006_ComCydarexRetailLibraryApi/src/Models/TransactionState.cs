/*
 * Exposes the constants of a Java enum of transaction states to managed code as static properties,
 * along with the enum's valueOf and values methods. Each property reads the matching Java static
 * field through the shared _members table every time it is accessed, then wraps the result.
 * ValueOf and Values call the static Java methods of the same names and convert their results into
 * managed wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	/// <java-name>
	/// com/cydarex/retail/library/api/models/TransactionState
	/// </java-name>
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionState", DoNotGenerateAcw=true)]
	public sealed partial class TransactionState : global::Java.Lang.Enum {
		
		/// <java-name>
		/// APPROVED
		/// </java-name>
		[global::Android.Runtime.Register ("APPROVED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? Approved {
			get {
				// The field is looked up by its Java name and type signature, so the managed name
				// Approved plays no part in finding it.
				const string __id = "APPROVED.Lcom/cydarex/retail/library/api/models/TransactionState;";

				// A static field read needs no instance. It returns a local reference to the enum
				// constant.
				var __gd = _members.StaticFields.GetObjectValue (__id);
				// The constant is wrapped as TransactionState, and the wrapper takes ownership of
				// the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// CANCELLED
		/// </java-name>
		[global::Android.Runtime.Register ("CANCELLED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? Cancelled {
			get {
				// Like every constant here, this one is fetched over JNI on each access rather
				// than stored in a managed field.
				const string __id = "CANCELLED.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// CARD_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("CARD_ERROR")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? CardError {
			get {
				// The Java field name uses an underscore, CARD_ERROR, while the managed property
				// is named CardError, so the two names differ on purpose.
				const string __id = "CARD_ERROR.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// DECLINED
		/// </java-name>
		[global::Android.Runtime.Register ("DECLINED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? Declined {
			get {
				const string __id = "DECLINED.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// NETWORK_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("NETWORK_ERROR")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? NetworkError {
			get {
				// The lookup uses NETWORK_ERROR, the Java constant's exact name, not the managed
				// property name.
				const string __id = "NETWORK_ERROR.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// PROCESSING_ERROR
		/// </java-name>
		[global::Android.Runtime.Register ("PROCESSING_ERROR")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? ProcessingError {
			get {
				const string __id = "PROCESSING_ERROR.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// STARTED
		/// </java-name>
		[global::Android.Runtime.Register ("STARTED")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? Started {
			get {
				const string __id = "STARTED.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// TIMED_OUT
		/// </java-name>
		[global::Android.Runtime.Register ("TIMED_OUT")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? TimedOut {
			get {
				// As with the other constants, the Java name TIMED_OUT differs from the managed
				// property name TimedOut.
				const string __id = "TIMED_OUT.Lcom/cydarex/retail/library/api/models/TransactionState;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TransactionState;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? ValueOf (string p0)
		{
			// The name is passed to Java as a new local reference, which the finally block
			// deletes.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the exact constant name and throws when no constant
				// matches. For example, "TIMED_OUT" returns TimedOut, while the managed property
				// name "TimedOut" is rejected.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TransactionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference is released whether or not valueOf threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
		[global::Android.Runtime.Register ("values", "()[Lcom/cydarex/retail/library/api/models/TransactionState;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionState?[]? Values ()
		{
			const string __id = "values.()[Lcom/cydarex/retail/library/api/models/TransactionState;";
			try {
				// Java's values method returns a new array holding every constant in its Java
				// declaration order.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array is converted into a managed array of TransactionState wrappers.
				// The local reference is handed over with TransferLocalRef.
				return (global::Com.Cydarex.Retail.Library.Api.Models.TransactionState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.TransactionState));
			} finally {
			}
		}
		
		/// <summary>
		/// This static table maps the Java enum class to this managed type. It serves both the
		/// static field reads and the static method calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionState", typeof (TransactionState));

		/// <summary>
		/// This is the JNI handle of the Java enum class, taken from the peer members table.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These peer members are handed to the base type. They come from the eagerly created
		/// static field.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1018:PreferLazyInitialization", Justification = "Type initialization deadlock race condition (Bugzilla #37406)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1018:PreferLazyInitialization", Justification = "Type initialization deadlock race condition (Bugzilla #37406)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1018:PreferLazyInitialization", Justification = "Type initialization deadlock race condition (Bugzilla #37406)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java enum constant reference. The transfer argument tells the
		/// wrapper whether it takes over that reference.
		/// </summary>
		internal TransactionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

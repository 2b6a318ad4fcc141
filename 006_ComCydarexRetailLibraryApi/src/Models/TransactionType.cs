/*
 * Exposes the Java enum of transaction types, PURCHASE and REFUND, to managed code as static
 * properties, along with the valueOf and values methods. Every member reads from or calls into the
 * Java enum class through the shared _members table, and wraps each returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	/// <java-name>
	/// com/cydarex/retail/library/api/models/TransactionType
	/// </java-name>
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionType", DoNotGenerateAcw=true)]
	public sealed partial class TransactionType : global::Java.Lang.Enum {
		
		/// <java-name>
		/// PURCHASE
		/// </java-name>
		[global::Android.Runtime.Register ("PURCHASE")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? Purchase {
			get {
				// The Java field PURCHASE is looked up by its name and type signature.
				const string __id = "PURCHASE.Lcom/cydarex/retail/library/api/models/TransactionType;";

				// The constant is fetched as a static field on each access, so the managed side
				// keeps no copy of it.
				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <java-name>
		/// REFUND
		/// </java-name>
		[global::Android.Runtime.Register ("REFUND")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? Refund {
			get {
				// The REFUND constant is read the same way, under its Java name.
				const string __id = "REFUND.Lcom/cydarex/retail/library/api/models/TransactionType;";

				var __gd = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__gd.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TransactionType;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? ValueOf (string p0)
		{
			// The name string becomes a local reference that is freed in the finally block.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf expects the exact constant name, so "REFUND" is accepted and
				// "Refund" makes Java throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TransactionType;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
		[global::Android.Runtime.Register ("values", "()[Lcom/cydarex/retail/library/api/models/TransactionType;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionType?[]? Values ()
		{
			const string __id = "values.()[Lcom/cydarex/retail/library/api/models/TransactionType;";
			try {
				// Java's values method returns every constant in declaration order, in a new
				// array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array is converted into managed TransactionType wrappers, and ownership
				// of the local reference passes to that conversion.
				return (global::Com.Cydarex.Retail.Library.Api.Models.TransactionType[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.TransactionType));
			} finally {
			}
		}
		
		/// <summary>
		/// This static table maps the Java enum class to this type, and every member here uses it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionType", typeof (TransactionType));

		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// This wraps an existing Java enum constant reference. The transfer argument sets who owns
		/// that reference.
		/// </summary>
		internal TransactionType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

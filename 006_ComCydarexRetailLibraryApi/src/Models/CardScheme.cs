/*
 * Lets C# code use a Java enum of card schemes as a sealed class over Java.Lang.Enum. Every member
 * reaches Java through the one static _members table, which finds fields and methods by
 * "name.signature" strings in the JNI class it names. The five constant properties read Java
 * static fields, ValueOf turns a name into a constant, and Values lists the constants. Each result
 * is wrapped by GetObject or GetArray, which take over the local reference Java returned. Only
 * those paths create instances, because the one constructor is internal and wraps a reference that
 * already exists.
 */
using System;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='CardScheme']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/CardScheme", DoNotGenerateAcw=true)]
	public sealed partial class CardScheme : global::Java.Lang.Enum {
		/// <summary>
		/// Hides the base class_ref and returns this type's own JNI class handle, taken from the
		/// peer type that _members looked up by class name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base, which uses them when it decides how to dispatch calls.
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

		/// <summary>
		/// Hands the shared table to base-class code, so that its lookups run against this Java
		/// class and not Java.Lang.Enum.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. transfer says whether the wrapper takes over
		/// that reference or leaves it to the caller.
		/// </summary>
		internal CardScheme (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Static and shared by all members. The string ids below must match the Java names and JNI
		/// signatures exactly, because they are resolved through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/CardScheme", typeof (CardScheme));

		[Register ("AMERICAN_EXPRESS")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.CardScheme AmericanExpress {
			get {
				// The id is the field name, a dot, then the field's JNI type signature. If it
				// differs from the Java class, the first read fails.
				const string __id = "AMERICAN_EXPRESS.Lcom/cydarex/retail/library/api/models/CardScheme;";

				// Each read goes back to the Java static field. TransferLocalRef lets GetObject
				// take ownership of the local reference, so no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DISCOVER")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.CardScheme Discover {
			get {
				const string __id = "DISCOVER.Lcom/cydarex/retail/library/api/models/CardScheme;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("EFTPOS")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.CardScheme Eftpos {
			get {
				const string __id = "EFTPOS.Lcom/cydarex/retail/library/api/models/CardScheme;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("MASTERCARD")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.CardScheme Mastercard {
			get {
				const string __id = "MASTERCARD.Lcom/cydarex/retail/library/api/models/CardScheme;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("VISA")]
		public static global::Com.Cydarex.Retail.Library.Api.Models.CardScheme Visa {
			get {
				// Follows the same pattern as AmericanExpress; only the field name at the start of
				// the id changes.
				const string __id = "VISA.Lcom/cydarex/retail/library/api/models/CardScheme;";

				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='CardScheme']/method[@name='valueOf'][@static='true']"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/CardScheme;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.CardScheme? ValueOf (string? p0)
		{
			// Creates a Java string local reference for the name. The finally block frees it, even
			// when valueOf throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot, for the single String parameter of valueOf.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static Java valueOf. As with any Java enum, an unmatched name causes
				// IllegalArgumentException on the Java side, which reaches the caller as an
				// exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/CardScheme;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='CardScheme']/method[@name='values'][@static='true']"
		[Register ("values", "()[Lcom/cydarex/retail/library/api/models/CardScheme;", "")]
		public static unsafe global::Com.Cydarex.Retail.Library.Api.Models.CardScheme[]? Values ()
		{
			// Java's values() takes no arguments, so null is passed as the argument list. It
			// returns the constants in their Java declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cydarex/retail/library/api/models/CardScheme;", null);
			// GetArray converts the Java array into a managed CardScheme[]. TransferLocalRef means
			// the array reference is released and not left to the caller.
			return (global::Com.Cydarex.Retail.Library.Api.Models.CardScheme[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cydarex.Retail.Library.Api.Models.CardScheme));
		}
	}
}

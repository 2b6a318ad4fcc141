/*
 * Wraps a Java object that holds the data for a failed-transaction receipt: a list of
 * TransactionAmount, a currency, an entry mode, a start time, a UUID, a transaction type and a
 * string that the Copy method names receiptImage. The public constructor builds a new Java object
 * from those seven values. The internal one wraps a Java object that already exists. The property
 * getters and Component1 to Component7 each call a matching Java method and wrap what it returns.
 * Copy sends seven values to the Java copy method and wraps the object it returns. All calls use
 * the static _members table, whose string ids pair a Java method name with its JNI signature.
 */
using System;
using Android.Runtime;
using Com.Cydarex.Retail.Library.Api.Models;
using System.Collections.Generic;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']"
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/FailedTransactionReceiptData", DoNotGenerateAcw=true)]
	public sealed partial class FailedTransactionReceiptData : global::Java.Lang.Object {
		/// <summary>
		/// Gives this type's JNI class handle in place of the one on Java.Lang.Object. It is
		/// resolved from the class name held by _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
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
		/// Base-class code resolves members through this table, so its calls go to this Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by GetObject, for example for the result of Copy, to wrap a Java object that
		/// already exists. Unlike the public constructor, it creates no Java object.
		/// </summary>
		internal FailedTransactionReceiptData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared by every member below. Each string id is resolved against the JNI class named
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/FailedTransactionReceiptData", typeof (FailedTransactionReceiptData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/constructor[@name='FailedTransactionReceiptData' and count(parameter)=7 and parameter[1][@type='java.util.List&lt;com.cydarex.retail.library.api.models.TransactionAmount&gt;'] and parameter[2][@type='java.util.Currency'] and parameter[3][@type='com.cydarex.retail.library.api.models.TransactionEntryMode'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='java.util.UUID'] and parameter[6][@type='com.cydarex.retail.library.api.models.TransactionType'] and parameter[7][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/util/List;Ljava/util/Currency;Lcom/cydarex/retail/library/api/models/TransactionEntryMode;Ljava/util/Date;Ljava/util/UUID;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/lang/String;)V", "")]
		public unsafe FailedTransactionReceiptData (global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>? p0, global::Java.Util.Currency? p1, global::Com.Cydarex.Retail.Library.Api.Models.TransactionEntryMode? p2, global::Java.Util.Date? p3, global::Java.Util.UUID? p4, global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? p5, string? p6)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so this returns early only if the handle was
			// set some other way. Going on would create a second Java object for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// Produces a local JNI reference to a Java List for the amounts. This constructor owns
			// that reference and frees it in finally.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.ToLocalJniHandle (p0);
			// p6 sits in the same position as the receiptImage parameter of Copy. It reaches Java
			// as a new string reference.
			IntPtr native_p6 = JNIEnv.NewString (p6);
			try {
				// Seven stack slots, in the order of the JNI signature: List, Currency,
				// TransactionEntryMode, Date, UUID, TransactionType, String. Moving an argument to
				// another slot would hand Java the wrong type at that position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_p0);
				// A null argument reaches Java as a null reference. Otherwise the wrapper's own
				// handle is lent; it stays owned by the wrapper and is not freed here.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue (native_p6);
				// Allocates the Java object for this managed type; its constructor has not run
				// yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;Ljava/util/Currency;Lcom/cydarex/retail/library/api/models/TransactionEntryMode;Ljava/util/Date;Ljava/util/UUID;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/lang/String;)V", this.GetType (), __args);
				// The handle is set before FinishCreateInstance, so this wrapper is already bound
				// to the Java object when the Java constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// just allocated.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;Ljava/util/Currency;Lcom/cydarex/retail/library/api/models/TransactionEntryMode;Ljava/util/Date;Ljava/util/UUID;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees only the two references this constructor made. The handles of p1 to p5
				// belong to their wrappers.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p6);
				// Keeps each wrapper argument reachable until the Java calls return, so none is
				// collected while Java may still use its handle. p6 needs no KeepAlive because
				// Java got its own string reference.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
				GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Calls getAmounts each time it is read; the managed side caches nothing.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>? Amounts {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getAmounts' and count(parameter)=0]"
			[Register ("getAmounts", "()Ljava/util/List;", "")]
			get {
				// The method name and JNI signature joined by a dot. The signature part must match
				// the Java method exactly, or the lookup fails.
				const string __id = "getAmounts.()Ljava/util/List;";
			
				try {
					// Calls getAmounts on this object's Java class directly, without virtual
					// dispatch. The null argument list fits the empty parameter list.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Presents the returned Java list as IList<TransactionAmount>.
					// TransferLocalRef hands the reference to that wrapper.
					return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns a java.util.Currency wrapper, not a .NET type. A null Java result gives null.
		/// </summary>
		public unsafe global::Java.Util.Currency? Currency {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getCurrency' and count(parameter)=0]"
			[Register ("getCurrency", "()Ljava/util/Currency;", "")]
			get {
				const string __id = "getCurrency.()Ljava/util/Currency;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Currency> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls getEntryMode and wraps the enum constant it returns.
		/// </summary>
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionEntryMode? EntryMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getEntryMode' and count(parameter)=0]"
			[Register ("getEntryMode", "()Lcom/cydarex/retail/library/api/models/TransactionEntryMode;", "")]
			get {
				const string __id = "getEntryMode.()Lcom/cydarex/retail/library/api/models/TransactionEntryMode;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionEntryMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// GetString turns the returned Java string into a managed string and releases the local
		/// reference. A null Java string gives null.
		/// </summary>
		public unsafe string? ReceiptImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getReceiptImage' and count(parameter)=0]"
			[Register ("getReceiptImage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getReceiptImage.()Ljava/lang/String;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Unlike the other getters this uses GetString, not GetObject, because the
					// Java result is a String.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Stays a java.util.Date wrapper; nothing here turns it into a DateTime.
		/// </summary>
		public unsafe global::Java.Util.Date? StartTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getStartTime' and count(parameter)=0]"
			[Register ("getStartTime", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getStartTime.()Ljava/util/Date;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Stays a java.util.UUID wrapper; nothing here turns it into a System.Guid.
		/// </summary>
		public unsafe global::Java.Util.UUID? TransactionId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getTransactionId' and count(parameter)=0]"
			[Register ("getTransactionId", "()Ljava/util/UUID;", "")]
			get {
				const string __id = "getTransactionId.()Ljava/util/UUID;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls getTransactionType; the result is the Java enum constant, wrapped.
		/// </summary>
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? TransactionType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='getTransactionType' and count(parameter)=0]"
			[Register ("getTransactionType", "()Lcom/cydarex/retail/library/api/models/TransactionType;", "")]
			get {
				const string __id = "getTransactionType.()Lcom/cydarex/retail/library/api/models/TransactionType;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Component1 to Component7 call the Java methods component1 to component7. Each one's
		/// return type matches the constructor parameter in the same position: Component1 returns a
		/// List of TransactionAmount, Component7 a String.
		/// </summary>
		[Register ("component1", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>? Component1 ()
		{
			const string __id = "component1.()Ljava/util/List;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Second position, typed java.util.Currency, like the Currency property.
		/// </summary>
		[Register ("component2", "()Ljava/util/Currency;", "")]
		public unsafe global::Java.Util.Currency? Component2 ()
		{
			const string __id = "component2.()Ljava/util/Currency;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Currency> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Third position, typed TransactionEntryMode.
		/// </summary>
		[Register ("component3", "()Lcom/cydarex/retail/library/api/models/TransactionEntryMode;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionEntryMode? Component3 ()
		{
			const string __id = "component3.()Lcom/cydarex/retail/library/api/models/TransactionEntryMode;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionEntryMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Fourth position, typed java.util.Date.
		/// </summary>
		[Register ("component4", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component4 ()
		{
			const string __id = "component4.()Ljava/util/Date;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Fifth position, typed java.util.UUID.
		/// </summary>
		[Register ("component5", "()Ljava/util/UUID;", "")]
		public unsafe global::Java.Util.UUID? Component5 ()
		{
			const string __id = "component5.()Ljava/util/UUID;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Sixth position, typed TransactionType.
		/// </summary>
		[Register ("component6", "()Lcom/cydarex/retail/library/api/models/TransactionType;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? Component6 ()
		{
			const string __id = "component6.()Lcom/cydarex/retail/library/api/models/TransactionType;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Seventh position. It is read through GetString, like ReceiptImage.
		/// </summary>
		[Register ("component7", "()Ljava/lang/String;", "")]
		public unsafe string? Component7 ()
		{
			const string __id = "component7.()Ljava/lang/String;";
			
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cydarex.retail.library.api.models']/class[@name='FailedTransactionReceiptData']/method[@name='copy' and count(parameter)=7 and parameter[1][@type='java.util.List&lt;com.cydarex.retail.library.api.models.TransactionAmount&gt;'] and parameter[2][@type='java.util.Currency'] and parameter[3][@type='com.cydarex.retail.library.api.models.TransactionEntryMode'] and parameter[4][@type='java.util.Date'] and parameter[5][@type='java.util.UUID'] and parameter[6][@type='com.cydarex.retail.library.api.models.TransactionType'] and parameter[7][@type='java.lang.String']]"
		[Register ("copy", "(Ljava/util/List;Ljava/util/Currency;Lcom/cydarex/retail/library/api/models/TransactionEntryMode;Ljava/util/Date;Ljava/util/UUID;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData? Copy (global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>? amounts, global::Java.Util.Currency? currency, global::Com.Cydarex.Retail.Library.Api.Models.TransactionEntryMode? entryMode, global::Java.Util.Date? startTime, global::Java.Util.UUID? transactionId, global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? transactionType, string? receiptImage)
		{
			// Marshals arguments the same way as the public constructor. The list and the string
			// get new local references, freed in finally, and the other wrappers lend their
			// handles.
			IntPtr native_amounts = global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.ToLocalJniHandle (amounts);
			IntPtr native_receiptImage = JNIEnv.NewString (receiptImage);
			try {
				// The slot order follows the copy signature: amounts, currency, entryMode,
				// startTime, transactionId, transactionType, receiptImage. On this side all seven
				// are required, with no defaults.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_amounts);
				__args [1] = new JniArgumentValue (currency == null ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
				__args [2] = new JniArgumentValue (entryMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) entryMode).Handle);
				__args [3] = new JniArgumentValue (startTime == null ? IntPtr.Zero : ((global::Java.Lang.Object) startTime).Handle);
				__args [4] = new JniArgumentValue (transactionId == null ? IntPtr.Zero : ((global::Java.Lang.Object) transactionId).Handle);
				__args [5] = new JniArgumentValue (transactionType == null ? IntPtr.Zero : ((global::Java.Lang.Object) transactionType).Handle);
				__args [6] = new JniArgumentValue (native_receiptImage);
				// Calls copy on this object's Java class without virtual dispatch, passing all
				// seven values.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/util/List;Ljava/util/Currency;Lcom/cydarex/retail/library/api/models/TransactionEntryMode;Ljava/util/Date;Ljava/util/UUID;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/FailedTransactionReceiptData;", this, __args);
				// Wraps the Java object that copy returned. That wrapper owns the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.FailedTransactionReceiptData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the two references created above, even if copy threw.
				JNIEnv.DeleteLocalRef (native_amounts);
				JNIEnv.DeleteLocalRef (native_receiptImage);
				// Keeps the wrapper arguments alive until the Java call has returned. receiptImage
				// needs none, because Java received its own string.
				GC.KeepAlive (amounts);
				GC.KeepAlive (currency);
				GC.KeepAlive (entryMode);
				GC.KeepAlive (startTime);
				GC.KeepAlive (transactionId);
				GC.KeepAlive (transactionType);
			}
		}

	}
}

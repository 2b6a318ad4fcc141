/*
 * Wraps a Java transaction history record so managed code can create one, read its fields and make
 * an altered copy, with every operation carried out by calling into the Java object over JNI. The
 * constructor and Copy both turn managed arguments into JNI references, pass them in a fixed
 * eleven-slot order, and release the references they created once the call returns. Each property
 * and each ComponentN method calls one Java getter every time it is read, since no value is cached
 * on the managed side. All calls resolve their Java method through the shared static _members
 * table, keyed by method name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cydarex.Retail.Library.Api.Models {
	/// <summary>
	/// <para>Public data structure returned from the library when a transaction is queried. </para>
	/// </summary>
	/// <java-name>
	/// com/cydarex/retail/library/api/models/TransactionHistoryItem
	/// </java-name>
	[global::Android.Runtime.Register ("com/cydarex/retail/library/api/models/TransactionHistoryItem", DoNotGenerateAcw=true)]
	public sealed partial class TransactionHistoryItem : global::Java.Lang.Object {
		
		/// <summary>
		/// <para>Public constructor</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/util/List;Ljava/util/Currency;Ljava/util/Date;Lcom/cydarex/retail/library/api/models/TransactionState;Lcom/cydarex/retail/library/api/models/CardScheme;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TransactionHistoryItem (string p0, global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? p1, global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>? p2, global::Java.Util.Currency? p3, global::Java.Util.Date? p4, global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? p5, global::Com.Cydarex.Retail.Library.Api.Models.CardScheme? p6, string? p7, string? p8, string? p9, string? p10)
			: base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached by the time the base constructor returns, the
			// wrapper is bound to an existing Java object, so the constructor stops here instead
			// of creating a second one.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Each managed string becomes a new JNI local reference that this constructor owns and
			// must delete in the finally block. Locals are limited per native frame, so leaking
			// them across many constructions would eventually exhaust that table.
			global::System.IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The managed list is turned into a Java list local reference so the Java constructor
			// receives a java.util.List. This reference is also deleted in the finally block.
			global::System.IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.ToLocalJniHandle (p2);
			global::System.IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewString (p7);
			global::System.IntPtr native_p8 = global::Android.Runtime.JNIEnv.NewString (p8);
			global::System.IntPtr native_p9 = global::Android.Runtime.JNIEnv.NewString (p9);
			global::System.IntPtr native_p10 = global::Android.Runtime.JNIEnv.NewString (p10);
			try {
				// Slot order must match the JNI signature string exactly, going id, type, amounts,
				// currency, start time, state, card scheme, then the four strings. Swapping two
				// slots of the same Java type would pass values into the wrong fields without any
				// error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (native_p0);
				// Wrapped Java objects are passed by their existing handle, and a null managed
				// argument becomes a zero handle, which Java sees as null. These handles belong to
				// the argument wrappers, so they are not deleted here.
				__args [1] = new JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue ((p4 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue ((p5 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue ((p6 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (native_p8);
				__args [9] = new JniArgumentValue (native_p9);
				__args [10] = new JniArgumentValue (native_p10);
				// Creation is split into two steps. This first step allocates the Java instance
				// for the runtime type of this wrapper, which can differ from this class when a
				// managed subclass is involved.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/util/List;Ljava/util/Currency;Ljava/util/Date;Lcom/cydarex/retail/library/api/models/TransactionState;Lcom/cydarex/retail/library/api/models/CardScheme;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// The new reference is attached to this wrapper before the Java constructor runs,
				// with TransferLocalRef so the wrapper takes over the local reference rather than
				// leaving it to be deleted.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Only now is the Java constructor invoked with the eleven arguments, on the
				// object already bound to this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/util/List;Ljava/util/Currency;Ljava/util/Date;Lcom/cydarex/retail/library/api/models/TransactionState;Lcom/cydarex/retail/library/api/models/CardScheme;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the references created above from strings and the list are deleted. The
				// argument objects' own handles stay valid because their wrappers still own them.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p9);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p10);
				// Holding the wrapper arguments alive until the call finishes keeps the garbage
				// collector from finalizing them, and releasing their handles, while those raw
				// handles are still sitting in __args.
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p4);
				global::System.GC.KeepAlive (p5);
				global::System.GC.KeepAlive (p6);
			}
		}
		
		/// <summary>
		/// <para>List of amounts for the transaction.</para>
		/// </summary>
		/// <java-name>
		/// getAmounts
		/// </java-name>
		public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount> Amounts {
			[global::Android.Runtime.Register ("getAmounts", "()Ljava/util/List;", "")]
			get {
				const string __id = "getAmounts.()Ljava/util/List;";
				// The call is non-virtual, so it always runs this Java class's getAmounts
				// directly. The result arrives as a local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the list wrapper, so this
				// getter does not delete it itself.
				return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>The card schemas supported by the library (e.g. Visa, Mastercard etc.).</para>
		/// </summary>
		/// <java-name>
		/// getCardScheme
		/// </java-name>
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.CardScheme? CardScheme {
			[global::Android.Runtime.Register ("getCardScheme", "()Lcom/cydarex/retail/library/api/models/CardScheme;", "")]
			get {
				const string __id = "getCardScheme.()Lcom/cydarex/retail/library/api/models/CardScheme;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The enum constant comes back as a Java object and is wrapped as CardScheme. A
				// Java null yields a null result, which is why the property type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>The currency the transaction was carried out in.</para>
		/// </summary>
		/// <java-name>
		/// getCurrency
		/// </java-name>
		public unsafe global::Java.Util.Currency? Currency {
			[global::Android.Runtime.Register ("getCurrency", "()Ljava/util/Currency;", "")]
			get {
				const string __id = "getCurrency.()Ljava/util/Currency;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Each read makes a fresh JNI call, so reading a property twice crosses into Java
				// twice.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Currency> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Unique Transaction ID for querying transactions.</para>
		/// </summary>
		/// <java-name>
		/// getId
		/// </java-name>
		public unsafe string? Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The Java string is read into a managed string, and ownership of the local
				// reference passes to GetString along with it.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// getMaskedPan
		/// </java-name>
		public unsafe string? MaskedPan {
			[global::Android.Runtime.Register ("getMaskedPan", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMaskedPan.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Like every string getter here, this property's value depends only on what the
				// Java object returns, and it can be null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// getMetadata
		/// </java-name>
		public unsafe string? Metadata {
			[global::Android.Runtime.Register ("getMetadata", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMetadata.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// getReceiptImage
		/// </java-name>
		public unsafe string? ReceiptImage {
			[global::Android.Runtime.Register ("getReceiptImage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getReceiptImage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// getRrn
		/// </java-name>
		public unsafe string? Rrn {
			[global::Android.Runtime.Register ("getRrn", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRrn.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Holds the date/time the transaction was started.</para>
		/// </summary>
		/// <java-name>
		/// getStartTime
		/// </java-name>
		public unsafe global::Java.Util.Date? StartTime {
			[global::Android.Runtime.Register ("getStartTime", "()Ljava/util/Date;", "")]
			get {
				const string __id = "getStartTime.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The value is a Java Date wrapper rather than a .NET DateTime, so callers must
				// convert it themselves.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Holds the transaction state e.g. Declined, Approved, Network error etc. </para>
		/// </summary>
		/// <java-name>
		/// getState
		/// </java-name>
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? State {
			[global::Android.Runtime.Register ("getState", "()Lcom/cydarex/retail/library/api/models/TransactionState;", "")]
			get {
				const string __id = "getState.()Lcom/cydarex/retail/library/api/models/TransactionState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned value is one of the TransactionState constants, or null if the Java
				// field holds null.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// getType
		/// </java-name>
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? Type {
			[global::Android.Runtime.Register ("getType", "()Lcom/cydarex/retail/library/api/models/TransactionType;", "")]
			get {
				const string __id = "getType.()Lcom/cydarex/retail/library/api/models/TransactionType;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// The ComponentN methods return the same values as the properties, in constructor
		/// parameter order. Component1 is the id, 2 the type, 3 the amounts, 4 the currency, 5 the
		/// start time, 6 the state, 7 the card scheme, and 8 to 11 the strings passed as p7 to p10.
		/// </summary>
		[global::Android.Runtime.Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Component10 matches constructor slot 10, the value passed as p9, which Copy names
		/// metadata.
		/// </summary>
		[global::Android.Runtime.Register ("component10", "()Ljava/lang/String;", "")]
		public unsafe string? Component10 ()
		{
			const string __id = "component10.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Component11 matches the last constructor slot, the value Copy names receiptImage.
		/// </summary>
		[global::Android.Runtime.Register ("component11", "()Ljava/lang/String;", "")]
		public unsafe string? Component11 ()
		{
			const string __id = "component11.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component2", "()Lcom/cydarex/retail/library/api/models/TransactionType;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? Component2 ()
		{
			const string __id = "component2.()Lcom/cydarex/retail/library/api/models/TransactionType;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The amounts list comes back through the same conversion the Amounts property uses.
		/// </summary>
		[global::Android.Runtime.Register ("component3", "()Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount> Component3 ()
		{
			const string __id = "component3.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component4", "()Ljava/util/Currency;", "")]
		public unsafe global::Java.Util.Currency? Component4 ()
		{
			const string __id = "component4.()Ljava/util/Currency;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Currency> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component5", "()Ljava/util/Date;", "")]
		public unsafe global::Java.Util.Date? Component5 ()
		{
			const string __id = "component5.()Ljava/util/Date;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component6", "()Lcom/cydarex/retail/library/api/models/TransactionState;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? Component6 ()
		{
			const string __id = "component6.()Lcom/cydarex/retail/library/api/models/TransactionState;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component7", "()Lcom/cydarex/retail/library/api/models/CardScheme;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.CardScheme? Component7 ()
		{
			const string __id = "component7.()Lcom/cydarex/retail/library/api/models/CardScheme;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.CardScheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component8", "()Ljava/lang/String;", "")]
		public unsafe string? Component8 ()
		{
			const string __id = "component8.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("component9", "()Ljava/lang/String;", "")]
		public unsafe string? Component9 ()
		{
			const string __id = "component9.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Copy asks Java to build a new item from the eleven values given. Nothing falls back to
		/// this item's current values on the managed side, so to change one field a caller must
		/// pass every other field back in, for example the values read from the properties.
		/// </summary>
		[global::Android.Runtime.Register ("copy", "(Ljava/lang/String;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/util/List;Ljava/util/Currency;Ljava/util/Date;Lcom/cydarex/retail/library/api/models/TransactionState;Lcom/cydarex/retail/library/api/models/CardScheme;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TransactionHistoryItem;", "")]
		public unsafe global::Com.Cydarex.Retail.Library.Api.Models.TransactionHistoryItem? Copy (string id, global::Com.Cydarex.Retail.Library.Api.Models.TransactionType? type, global::System.Collections.Generic.IList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>? amounts, global::Java.Util.Currency? currency, global::Java.Util.Date? startTime, global::Com.Cydarex.Retail.Library.Api.Models.TransactionState? state, global::Com.Cydarex.Retail.Library.Api.Models.CardScheme? cardScheme, string? maskedPan, string? rrn, string? metadata, string? receiptImage)
		{
			// The same conversion as in the constructor is used here. Strings and the list become
			// local references that this method owns and deletes afterwards.
			global::System.IntPtr native_id = global::Android.Runtime.JNIEnv.NewString (id);
			global::System.IntPtr native_amounts = global::Android.Runtime.JavaList<global::Com.Cydarex.Retail.Library.Api.Models.TransactionAmount>.ToLocalJniHandle (amounts);
			global::System.IntPtr native_maskedPan = global::Android.Runtime.JNIEnv.NewString (maskedPan);
			global::System.IntPtr native_rrn = global::Android.Runtime.JNIEnv.NewString (rrn);
			global::System.IntPtr native_metadata = global::Android.Runtime.JNIEnv.NewString (metadata);
			global::System.IntPtr native_receiptImage = global::Android.Runtime.JNIEnv.NewString (receiptImage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (native_id);
				// Null managed wrappers are passed as Java null. No value from this instance is
				// substituted for them.
				__args [1] = new JniArgumentValue ((type == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new JniArgumentValue (native_amounts);
				__args [3] = new JniArgumentValue ((currency == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
				__args [4] = new JniArgumentValue ((startTime == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) startTime).Handle);
				__args [5] = new JniArgumentValue ((state == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [6] = new JniArgumentValue ((cardScheme == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) cardScheme).Handle);
				__args [7] = new JniArgumentValue (native_maskedPan);
				__args [8] = new JniArgumentValue (native_rrn);
				__args [9] = new JniArgumentValue (native_metadata);
				__args [10] = new JniArgumentValue (native_receiptImage);
				// The Java copy method is invoked on this instance, and the arguments follow the
				// same slot order as the constructor signature.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("copy.(Ljava/lang/String;Lcom/cydarex/retail/library/api/models/TransactionType;Ljava/util/List;Ljava/util/Currency;Ljava/util/Date;Lcom/cydarex/retail/library/api/models/TransactionState;Lcom/cydarex/retail/library/api/models/CardScheme;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/cydarex/retail/library/api/models/TransactionHistoryItem;", this, __args);
				// The new Java object is wrapped as a TransactionHistoryItem, and the wrapper
				// takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Cydarex.Retail.Library.Api.Models.TransactionHistoryItem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even if the Java call throws, so the local references made above are
				// released on every path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_amounts);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_maskedPan);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rrn);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_metadata);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_receiptImage);
				// The wrappers stay reachable until the native call is over, for the same reason
				// as in the constructor.
				global::System.GC.KeepAlive (type);
				global::System.GC.KeepAlive (amounts);
				global::System.GC.KeepAlive (currency);
				global::System.GC.KeepAlive (startTime);
				global::System.GC.KeepAlive (state);
				global::System.GC.KeepAlive (cardScheme);
			}
		}
		
		/// <summary>
		/// A single static table per class maps the Java class name to this type. Every method and
		/// property in the class looks up its JNI method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cydarex/retail/library/api/models/TransactionHistoryItem", typeof (TransactionHistoryItem));

		/// <summary>
		/// This is the JNI handle of the Java class object, exposed for use elsewhere in the
		/// assembly.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java object type reads these peer members through this override. They are
		/// returned directly from the eagerly created static field, not built lazily on first use.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1018:PreferLazyInitialization", Justification = "Type initialization deadlock race condition (Bugzilla #37406)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		/// <summary>
		/// This reports this class's Java class handle to the base type as the boundary class for
		/// its member dispatch.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1018:PreferLazyInitialization", Justification = "Type initialization deadlock race condition (Bugzilla #37406)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type paired with ThresholdClass, and it is taken from the same peer
		/// members table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1018:PreferLazyInitialization", Justification = "Type initialization deadlock race condition (Bugzilla #37406)")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java object reference without creating a new Java object. The
		/// transfer argument tells the wrapper whether it takes over that reference or leaves it
		/// with the caller.
		/// </summary>
		internal TransactionHistoryItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

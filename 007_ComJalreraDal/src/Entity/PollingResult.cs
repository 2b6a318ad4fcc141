/*
 * Exposes a Java object from com.jalrera.dal.entity to managed code: a signed-byte CID and card
 * type, an operation-type and reader-type enum, three track strings and two byte arrays, each
 * readable and writable. Every managed accessor marshals its argument to JNI, invokes the Java
 * method through the shared _members table by name and signature, and converts the result back.
 * For each Java method there is also a static n_ callback plus a Get...Handler that lazily builds
 * and caches its delegate in a cb_ field, which lets Java calls reach overrides in managed
 * subclasses. The nested EOperationType wraps a Java enum whose constants, valueOf and values are
 * read through its own member table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Jalrera.Dal.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']"
	[Register ("com/jalrera/dal/entity/PollingResult", DoNotGenerateAcw=true)]
	public class PollingResult : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI callback delegates, one per Java getter or setter; each stays null until its
		/// Get...Handler is first asked for it and is then reused for every later registration.
		/// </summary>
		static Delegate? cb_getCID;
		static Delegate? cb_setCID_B;
		static Delegate? cb_getCardType;
		static Delegate? cb_setCardType_B;
		static Delegate? cb_getOperationType;
		static Delegate? cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_;
		static Delegate? cb_getReaderType;
		static Delegate? cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_;
		static Delegate? cb_getTrack1;
		static Delegate? cb_setTrack1_Ljava_lang_String_;
		static Delegate? cb_getTrack2;
		static Delegate? cb_setTrack2_Ljava_lang_String_;
		static Delegate? cb_getTrack3;
		static Delegate? cb_setTrack3_Ljava_lang_String_;
		static Delegate? cb_getOther;
		static Delegate? cb_getSerialInfo;
		static Delegate? cb_setOther_arrayB;
		static Delegate? cb_setSerialInfo_arrayB;
		/// <summary>
		/// Same handle as ThresholdClass: the JNI class reference of
		/// com/jalrera/dal/entity/PollingResult.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands Java.Lang.Object the static member table, so base-class lookups and the virtual or
		/// non-virtual dispatch choice use this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1520:Use C# type syntax instead of Java type syntax", Justification="Required to properly support Java inheritance overrides")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type this wrapper
		/// stands for; an instance whose runtime type differs is treated as a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer decides whether this peer takes over the
		/// incoming reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected PollingResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/constructor[@name='PollingResult' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PollingResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creating a Java object when this peer already has a handle, such as when the
			// Java side created the instance first; otherwise one peer would end up with two Java
			// objects.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() rather than typeof(PollingResult) lets a managed subclass be created as
			// its own Java class, through the same no-argument ()V constructor.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The new object arrives as a local reference; TransferLocalRef makes this peer take
			// ownership of it instead of leaving it to the JNI frame.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Second half of creation; it runs only after SetHandle, so the peer is already tied
			// to the Java object when construction completes.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Connector named in getCID's Register attribute; builds the n_GetCID delegate on the
		/// first call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetCIDHandler ()
		{
			if (cb_getCID == null)
				cb_getCID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCID);
			return cb_getCID;
		}

		/// <summary>
		/// Entry point used when Java dispatches getCID to a managed subclass: finds the existing
		/// managed peer for the Java this (DoNotTransfer, since that reference belongs to the JNI
		/// call) and returns its CID, which may be an override.
		/// </summary>
		static sbyte n_GetCID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CID;
		}

		static Delegate GetSetCID_BHandler ()
		{
			if (cb_setCID_B == null)
				cb_setCID_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCID_B);
			return cb_setCID_B;
		}

		/// <summary>
		/// The Java byte arrives as sbyte with no widening and is stored through the managed CID
		/// setter, so an override sees it.
		/// </summary>
		static void n_SetCID_B (IntPtr jnienv, IntPtr native__this, sbyte cID)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CID = (sbyte) cID;
		}

		/// <summary>
		/// Java byte is signed, so CID is sbyte: a Java value of -56 reads back as -56, and casting
		/// it to byte gives 200 (256 - 56).
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe sbyte CID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getCID' and count(parameter)=0]"
			[Register ("getCID", "()B", "GetGetCIDHandler")]
			get {
			const string __id = "getCID.()B";
				// On a plain PollingResult this is a virtual Java call; on a managed subclass the
				// call goes non-virtually to this class's getCID, so an override calling base.CID
				// does not re-enter n_GetCID.
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setCID' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setCID", "(B)V", "GetSetCID_BHandler")]
			set {
				const string __id = "setCID.(B)V";
				// One JNI argument slot on the stack; the sbyte is passed as a Java byte.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

		}

		/// <summary>
		/// Same lazy caching as the CID connectors, for getCardType.
		/// </summary>
		static Delegate GetGetCardTypeHandler ()
		{
			if (cb_getCardType == null)
				cb_getCardType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetCardType);
			return cb_getCardType;
		}

		/// <summary>
		/// Java-to-managed bridge for getCardType; returns the peer's possibly overridden CardType.
		/// </summary>
		static sbyte n_GetCardType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CardType;
		}

		static Delegate GetSetCardType_BHandler ()
		{
			if (cb_setCardType_B == null)
				cb_setCardType_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetCardType_B);
			return cb_setCardType_B;
		}

		/// <summary>
		/// Bridge for setCardType; the incoming Java byte is written through the managed CardType
		/// setter.
		/// </summary>
		static void n_SetCardType_B (IntPtr jnienv, IntPtr native__this, sbyte cardType)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CardType = (sbyte) cardType;
		}

		/// <summary>
		/// Same signed-byte marshalling as CID: any value from -128 to 127 round-trips unchanged.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe sbyte CardType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getCardType' and count(parameter)=0]"
			[Register ("getCardType", "()B", "GetGetCardTypeHandler")]
			get {
			const string __id = "getCardType.()B";
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setCardType' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setCardType", "(B)V", "GetSetCardType_BHandler")]
			set {
				const string __id = "setCardType.(B)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

		}

		/// <summary>
		/// Connector for getOperationType; its delegate returns an IntPtr because Java expects an
		/// object reference back.
		/// </summary>
		static Delegate GetGetOperationTypeHandler ()
		{
			if (cb_getOperationType == null)
				cb_getOperationType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOperationType);
			return cb_getOperationType;
		}

		static IntPtr n_GetOperationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a new local reference to the enum's Java object, or zero
			// for a null property; the JNI frame releases it when the native call returns.
			return JNIEnv.ToLocalJniHandle (__this.OperationType);
		}

		static Delegate GetSetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_Handler ()
		{
			if (cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_ == null)
				cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_);
			return cb_setOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_;
		}

		static void n_SetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operationType)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Maps the Java enum reference to its managed wrapper without taking ownership; a null
			// Java argument yields null, which is passed on to the setter.
			global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType? operationType = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (native_operationType, JniHandleOwnership.DoNotTransfer);
			__this.OperationType = operationType;
		}

		/// <summary>
		/// Null when the Java getter returns null; otherwise a wrapper around one of the Java enum
		/// constants, such as EOperationType.Ok.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType? OperationType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getOperationType' and count(parameter)=0]"
			[Register ("getOperationType", "()Lcom/jalrera/dal/entity/PollingResult$EOperationType;", "GetGetOperationTypeHandler")]
			get {
			const string __id = "getOperationType.()Lcom/jalrera/dal/entity/PollingResult$EOperationType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper lookup own and release the local reference the
				// call returned, so none accumulates per read.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setOperationType' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.PollingResult.EOperationType']]"
			[Register ("setOperationType", "(Lcom/jalrera/dal/entity/PollingResult$EOperationType;)V", "GetSetOperationType_Lcom_jalrera_dal_entity_PollingResult_EOperationType_Handler")]
			set {
				const string __id = "setOperationType.(Lcom/jalrera/dal/entity/PollingResult$EOperationType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null is sent as a null Java reference; otherwise the wrapper's own handle is
					// passed and no new reference is created.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper reachable until the JNI call has finished, so a collection
					// cannot release its handle while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazy connector for getReaderType, following the same caching rule as the other cb_
		/// fields.
		/// </summary>
		static Delegate GetGetReaderTypeHandler ()
		{
			if (cb_getReaderType == null)
				cb_getReaderType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReaderType);
			return cb_getReaderType;
		}

		static IntPtr n_GetReaderType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// EReaderType is a top-level enum in the same Java package, not nested here; it goes
			// back to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.ReaderType);
		}

		static Delegate GetSetReaderType_Lcom_jalrera_dal_entity_EReaderType_Handler ()
		{
			if (cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_ == null)
				cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReaderType_Lcom_jalrera_dal_entity_EReaderType_);
			return cb_setReaderType_Lcom_jalrera_dal_entity_EReaderType_;
		}

		static void n_SetReaderType_Lcom_jalrera_dal_entity_EReaderType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_readerType)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java reader type arrives as null and is stored as such.
			global::Com.Jalrera.Dal.Entity.EReaderType? readerType = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (native_readerType, JniHandleOwnership.DoNotTransfer);
			__this.ReaderType = readerType;
		}

		/// <summary>
		/// Mirrors OperationType but for EReaderType; null on either side maps to a null reference
		/// on the other.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe global::Com.Jalrera.Dal.Entity.EReaderType? ReaderType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getReaderType' and count(parameter)=0]"
			[Register ("getReaderType", "()Lcom/jalrera/dal/entity/EReaderType;", "GetGetReaderTypeHandler")]
			get {
			const string __id = "getReaderType.()Lcom/jalrera/dal/entity/EReaderType;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EReaderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setReaderType' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EReaderType']]"
			[Register ("setReaderType", "(Lcom/jalrera/dal/entity/EReaderType;)V", "GetSetReaderType_Lcom_jalrera_dal_entity_EReaderType_Handler")]
			set {
				const string __id = "setReaderType.(Lcom/jalrera/dal/entity/EReaderType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the wrapper's existing handle, or a null reference for null.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Same role as in OperationType: the handle stays valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Connector for getTrack1, cached like the others.
		/// </summary>
		static Delegate GetGetTrack1Handler ()
		{
			if (cb_getTrack1 == null)
				cb_getTrack1 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack1);
			return cb_getTrack1;
		}

		static IntPtr n_GetTrack1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed string into a new Java string local reference for the
			// Java caller.
			return JNIEnv.NewString (__this.Track1);
		}

		static Delegate GetSetTrack1_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack1_Ljava_lang_String_ == null)
				cb_setTrack1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack1_Ljava_lang_String_);
			return cb_setTrack1_Ljava_lang_String_;
		}

		static void n_SetTrack1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track1)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string; DoNotTransfer because the
			// reference belongs to the calling Java frame.
			string? track1 = JNIEnv.GetString (native_track1, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only silences the nullable warning; a null Java string
			// is still stored as null.
			__this.Track1 = track1!;
		}

		/// <summary>
		/// Every read and write of a track crosses JNI and copies the text, so reading Track1 twice
		/// yields two separate managed strings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe string? Track1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getTrack1' and count(parameter)=0]"
			[Register ("getTrack1", "()Ljava/lang/String;", "GetGetTrack1Handler")]
			get {
			const string __id = "getTrack1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the returned Java string and releases its local reference in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setTrack1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack1", "(Ljava/lang/String;)V", "GetSetTrack1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTrack1.(Ljava/lang/String;)V";
				// The Java copy of value is a local reference created before the call and released
				// in finally, so an exception from setTrack1 still frees it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Track2 connectors and bridges follow the Track1 pattern exactly, differing only in the
		/// Java method named.
		/// </summary>
		static Delegate GetGetTrack2Handler ()
		{
			if (cb_getTrack2 == null)
				cb_getTrack2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack2);
			return cb_getTrack2;
		}

		static IntPtr n_GetTrack2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string copy of the managed Track2.
			return JNIEnv.NewString (__this.Track2);
		}

		static Delegate GetSetTrack2_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack2_Ljava_lang_String_ == null)
				cb_setTrack2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack2_Ljava_lang_String_);
			return cb_setTrack2_Ljava_lang_String_;
		}

		static void n_SetTrack2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track2)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java string without taking over its reference.
			string? track2 = JNIEnv.GetString (native_track2, JniHandleOwnership.DoNotTransfer);
			__this.Track2 = track2!;
		}

		/// <summary>
		/// Same copy-in, copy-out string marshalling as Track1.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe string? Track2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getTrack2' and count(parameter)=0]"
			[Register ("getTrack2", "()Ljava/lang/String;", "GetGetTrack2Handler")]
			get {
			const string __id = "getTrack2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setTrack2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack2", "(Ljava/lang/String;)V", "GetSetTrack2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTrack2.(Ljava/lang/String;)V";
				// Local string reference, freed in finally even if the Java call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Track3 repeats the Track1 pattern with getTrack3 and setTrack3.
		/// </summary>
		static Delegate GetGetTrack3Handler ()
		{
			if (cb_getTrack3 == null)
				cb_getTrack3 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrack3);
			return cb_getTrack3;
		}

		static IntPtr n_GetTrack3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string copy of the managed Track3.
			return JNIEnv.NewString (__this.Track3);
		}

		static Delegate GetSetTrack3_Ljava_lang_String_Handler ()
		{
			if (cb_setTrack3_Ljava_lang_String_ == null)
				cb_setTrack3_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTrack3_Ljava_lang_String_);
			return cb_setTrack3_Ljava_lang_String_;
		}

		static void n_SetTrack3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track3)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the incoming Java string; the reference stays with the Java caller.
			string? track3 = JNIEnv.GetString (native_track3, JniHandleOwnership.DoNotTransfer);
			__this.Track3 = track3!;
		}

		/// <summary>
		/// Same copy-in, copy-out string marshalling as Track1.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1513:Use ObjectDisposedException throw helper", Justification = "Needed to support custom MarshalMemberBuilder customizations")]
		public virtual unsafe string? Track3 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getTrack3' and count(parameter)=0]"
			[Register ("getTrack3", "()Ljava/lang/String;", "GetGetTrack3Handler")]
			get {
			const string __id = "getTrack3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setTrack3' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTrack3", "(Ljava/lang/String;)V", "GetSetTrack3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTrack3.(Ljava/lang/String;)V";
				// Local string reference, freed in finally even if setTrack3 throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Connector for getOther; getOther and getSerialInfo are exposed as methods rather than a
		/// property, with their setters as separate methods.
		/// </summary>
		static Delegate GetGetOtherHandler ()
		{
			if (cb_getOther == null)
				cb_getOther = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOther);
			return cb_getOther;
		}

		static IntPtr n_GetOther (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed byte[] returned by GetOther, possibly an override, into
			// a new Java byte[] local reference.
			return JNIEnv.NewArray (__this.GetOther ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getOther' and count(parameter)=0]"
		[Register ("getOther", "()[B", "GetGetOtherHandler")]
		public virtual unsafe byte[] GetOther ()
		{
			const string __id = "getOther.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java byte[] into a new managed array and releases the local
			// reference; the caller gets a snapshot, so changing it does not change Java's array,
			// and a null Java array comes back as null despite the non-nullable return type.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Connector for getSerialInfo, same lazy caching.
		/// </summary>
		static Delegate GetGetSerialInfoHandler ()
		{
			if (cb_getSerialInfo == null)
				cb_getSerialInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialInfo);
			return cb_getSerialInfo;
		}

		static IntPtr n_GetSerialInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same copy-out as n_GetOther, for the serial-info bytes.
			return JNIEnv.NewArray (__this.GetSerialInfo ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='getSerialInfo' and count(parameter)=0]"
		[Register ("getSerialInfo", "()[B", "GetGetSerialInfoHandler")]
		public virtual unsafe byte[] GetSerialInfo ()
		{
			const string __id = "getSerialInfo.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Snapshot copy of the Java array, as in GetOther.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Connector for setOther.
		/// </summary>
		static Delegate GetSetOther_arrayBHandler ()
		{
			if (cb_setOther_arrayB == null)
				cb_setOther_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOther_arrayB);
			return cb_setOther_arrayB;
		}

		static void n_SetOther_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array without taking ownership of its
			// reference.
			byte[]? other = (byte[]?) JNIEnv.GetArray (native_other, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Calls the managed SetOther, so an override receives the copy.
			__this.SetOther (other!);
			// Copy back afterwards: if managed code set element 0 to 7, element 0 of the caller's
			// Java array becomes 7 too, so in-place changes stay visible to Java.
			if (other != null)
				JNIEnv.CopyArray (other, native_other);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setOther' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setOther", "([B)V", "GetSetOther_arrayBHandler")]
		public virtual unsafe void SetOther (byte[]? other)
		{
			const string __id = "setOther.([B)V";
			// NewArray makes a Java byte[] holding a copy of other; for a managed [1, 2, 3] Java
			// receives its own new array [1, 2, 3].
			IntPtr native_other = JNIEnv.NewArray (other);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_other);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only a non-null array has a Java copy to read back and release.
				if (other != null) {
					// Copies any changes Java made during setOther back into the caller's array,
					// e.g. Java writing 9 at index 1 turns [1, 2, 3] into [1, 9, 3] here.
					JNIEnv.CopyArray (native_other, other);
					// Released only after the copy-back, since the copy needs the reference alive.
					JNIEnv.DeleteLocalRef (native_other);
				}
				// Keeps the managed array reachable until the copy-back is done.
				GC.KeepAlive (other);
			}
		}

		/// <summary>
		/// Connector for setSerialInfo.
		/// </summary>
		static Delegate GetSetSerialInfo_arrayBHandler ()
		{
			if (cb_setSerialInfo_arrayB == null)
				cb_setSerialInfo_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSerialInfo_arrayB);
			return cb_setSerialInfo_arrayB;
		}

		static void n_SetSerialInfo_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serialInfo)
		{
			global::Com.Jalrera.Dal.Entity.PollingResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java array copied into a managed array; the reference stays with the Java caller.
			byte[]? serialInfo = (byte[]?) JNIEnv.GetArray (native_serialInfo, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSerialInfo (serialInfo!);
			// Managed edits made by SetSerialInfo are written back into the Java array, as in
			// n_SetOther.
			if (serialInfo != null)
				JNIEnv.CopyArray (serialInfo, native_serialInfo);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult']/method[@name='setSerialInfo' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setSerialInfo", "([B)V", "GetSetSerialInfo_arrayBHandler")]
		public virtual unsafe void SetSerialInfo (byte[]? serialInfo)
		{
			const string __id = "setSerialInfo.([B)V";
			// A Java copy of serialInfo is created for the call.
			IntPtr native_serialInfo = JNIEnv.NewArray (serialInfo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialInfo);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Same copy-back-then-release order as SetOther: Java's writes during
				// setSerialInfo reach the managed array before the local reference is deleted.
				if (serialInfo != null) {
					JNIEnv.CopyArray (native_serialInfo, serialInfo);
					JNIEnv.DeleteLocalRef (native_serialInfo);
				}
				GC.KeepAlive (serialInfo);
			}
		}

		/// <summary>
		/// Shared lookup table for this class: each __id string is a Java method name plus its JNI
		/// signature, looked up against com/jalrera/dal/entity/PollingResult when used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PollingResult", typeof (PollingResult));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']"
		[Register ("com/jalrera/dal/entity/PollingResult$EOperationType", DoNotGenerateAcw=true)]
		public sealed class EOperationType : global::Java.Lang.Enum {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='CANCEL']"
			[Register ("CANCEL")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Cancel {
				// Each constant is read from the Java enum's static field on every access; the !
				// reflects that a Java enum constant field is not null.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("CANCEL.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='DEFAULT']"
			[Register ("DEFAULT")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Default {
				get {
					// DEFAULT constant, read the same way as Cancel.
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='OK']"
			[Register ("OK")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Ok {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("OK.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='PAUSE']"
			[Register ("PAUSE")]
			[global::System.Obsolete (@"deprecated")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Pause {
				// PAUSE is still exposed but marked obsolete in managed code, so using it draws a
				// compiler warning.
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("PAUSE.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/field[@name='TIMEOUT']"
			[Register ("TIMEOUT")]
			public static global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType Timeout {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (_members.StaticFields.GetObjectValue ("TIMEOUT.Lcom/jalrera/dal/entity/PollingResult$EOperationType;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// JNI class reference of the nested Java enum PollingResult$EOperationType, distinct
			/// from the outer class_ref.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1520:Use C# type syntax instead of Java type syntax", Justification="Required to properly support Java inheritance overrides")]
			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Returns the enum's own member table, so base-class lookups target
				// PollingResult$EOperationType.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal: wrappers are made only from existing Java references, since a Java enum's
			/// constants cannot be constructed from outside.
			/// </summary>
			internal EOperationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Member table for the nested enum, separate from the outer class's _members; the
			/// static properties and methods here all go through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/PollingResult$EOperationType", typeof (EOperationType));

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/entity/PollingResult$EOperationType;", "")]
			public static unsafe global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType? ValueOf (string? name)
			{
				// Java's valueOf matches the exact constant name: "OK" yields Ok, while "ok" or a
				// null name makes Java throw.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/entity/PollingResult$EOperationType;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The local reference for the name string is freed in finally, even when
					// valueOf throws.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='PollingResult.EOperationType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/jalrera/dal/entity/PollingResult$EOperationType;", "")]
			public static unsafe global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType?[] Values ()
			{
				// Java's values() returns a fresh array of all constants in declaration order on
				// each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/jalrera/dal/entity/PollingResult$EOperationType;", null);
				// GetArray converts it into a managed array of wrappers and releases the local
				// reference.
				return (global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Entity.PollingResult.EOperationType));
			}
		}
	}
}

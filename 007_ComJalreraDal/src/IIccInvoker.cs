/*
 * Lets managed code call a Java object that implements com.jalrera.dal.IIcc, and lets Java call
 * into a managed implementation of the same interface. The constructor checks the handle and
 * stores a global reference to the object's runtime class. Every outgoing member looks up its Java
 * method ID on that class the first time it runs and keeps it in a per-instance field. It then
 * packs its arguments into a stack-allocated JValue array and turns the returned local reference
 * into a managed value, taking ownership of that reference. Incoming calls pass through static
 * delegates that are built once on request; each forwards to the managed IIcc found for the Java
 * receiver. Byte-array arguments are copied both ways around the call, so changes the callee makes
 * to the array reach the caller.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Managed wrapper around a Java object that implements com.jalrera.dal.IIcc. Each member looks up
	/// its Java method ID once on the object's class and calls it through JNI. The static n_
	/// methods are entry points for calls that arrive from Java.
	/// </summary>
	[Android.Runtime.Register ("com/jalrera/dal/IIcc", DoNotGenerateAcw=true)]
	internal class IIccInvoker : Java.Lang.Object, global::Com.Jalrera.Dal.IIcc {

		/// <summary>
		/// Shared by all instances; it supplies the interface class used by java_class_ref and the
		/// managed type returned by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IIcc", typeof (IIccInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not to the interface.
		/// It is set in the constructor and becomes IntPtr.Zero after Dispose, and every
		/// GetMethodID call below looks up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves to the com.jalrera.dal.IIcc interface class itself; in this class only Validate
		/// reads it, for the instance check.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class held in class_ref rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base static GetObject and fixes the result type to IIcc; transfer says whether
		/// the caller's reference to handle is handed over.
		/// </summary>
		public static new global::Com.Jalrera.Dal.IIcc? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The handle must point to an object that implements com.jalrera.dal.IIcc; otherwise
			// construction stops here, before the base class takes the handle.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IIcc"));
			// Returns the handle unchanged so the call can sit inside the base-constructor
			// argument list.
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The check keeps a second Dispose from deleting the same global reference twice,
			// because the field is zeroed right after.
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released before the base class gives up the object handle.
			base.Dispose (disposing);
		}

		public IIccInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local one is deleted at once rather
			// than left to fill the local-reference table.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate per Java method is shared by all instances; it stays null until
		/// its handler getter is first called.
		/// </summary>
		static Delegate? cb_getCardAT24Cxx;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate on first call and returns the cached one afterwards;
		/// JNINativeWrapper.CreateDelegate wraps n_GetCardAT24Cxx for use as a native callback.
		/// </summary>
		static Delegate GetGetCardAT24CxxHandler ()
		{
			if (cb_getCardAT24Cxx == null)
				cb_getCardAT24Cxx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAT24Cxx);
			return cb_getCardAT24Cxx;
		}

		/// <summary>
		/// Entry point from Java: it finds the managed object for the Java receiver without taking
		/// its reference (DoNotTransfer, as JNI owns incoming references). The returned object
		/// becomes a new local reference that Java receives.
		/// </summary>
		static IntPtr n_GetCardAT24Cxx (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardAT24Cxx);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID; zero means it has not been looked up yet on class_ref.
		/// </summary>
		IntPtr id_getCardAT24Cxx;
		public global::Com.Jalrera.Dal.Memorycard.ICardAT24Cxx? CardAT24Cxx {
			get {
				if (id_getCardAT24Cxx == IntPtr.Zero)
					id_getCardAT24Cxx = JNIEnv.GetMethodID (class_ref, "getCardAT24Cxx", "()Lcom/jalrera/dal/memorycard/ICardAT24Cxx;");
				// TransferLocalRef hands the local reference from CallObjectMethod to the wrapper,
				// which then owns it; a Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT24Cxx> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardAT24Cxx), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getCardAT88SC102;
#pragma warning disable 0169
		static Delegate GetGetCardAT88SC102Handler ()
		{
			if (cb_getCardAT88SC102 == null)
				cb_getCardAT88SC102 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAT88SC102);
			return cb_getCardAT88SC102;
		}

		static IntPtr n_GetCardAT88SC102 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardAT88SC102);
		}
#pragma warning restore 0169

		IntPtr id_getCardAT88SC102;
		/// <summary>
		/// Same pattern as CardAT24Cxx; the descriptor "()L...;" means no arguments and an object
		/// result.
		/// </summary>
		public global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102? CardAT88SC102 {
			get {
				if (id_getCardAT88SC102 == IntPtr.Zero)
					id_getCardAT88SC102 = JNIEnv.GetMethodID (class_ref, "getCardAT88SC102", "()Lcom/jalrera/dal/memorycard/ICardAT88SC102;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC102> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardAT88SC102), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getCardAT88SC153;
#pragma warning disable 0169
		static Delegate GetGetCardAT88SC153Handler ()
		{
			if (cb_getCardAT88SC153 == null)
				cb_getCardAT88SC153 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAT88SC153);
			return cb_getCardAT88SC153;
		}

		static IntPtr n_GetCardAT88SC153 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardAT88SC153);
		}
#pragma warning restore 0169

		IntPtr id_getCardAT88SC153;
		/// <summary>
		/// Looks up getCardAT88SC153 once, then wraps the returned reference as ICardAT88SC153.
		/// </summary>
		public global::Com.Jalrera.Dal.Memorycard.ICardAT88SC153? CardAT88SC153 {
			get {
				if (id_getCardAT88SC153 == IntPtr.Zero)
					id_getCardAT88SC153 = JNIEnv.GetMethodID (class_ref, "getCardAT88SC153", "()Lcom/jalrera/dal/memorycard/ICardAT88SC153;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC153> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardAT88SC153), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getCardAT88SC1608;
#pragma warning disable 0169
		static Delegate GetGetCardAT88SC1608Handler ()
		{
			if (cb_getCardAT88SC1608 == null)
				cb_getCardAT88SC1608 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardAT88SC1608);
			return cb_getCardAT88SC1608;
		}

		static IntPtr n_GetCardAT88SC1608 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardAT88SC1608);
		}
#pragma warning restore 0169

		IntPtr id_getCardAT88SC1608;
		/// <summary>
		/// Same lookup-and-wrap pattern, for the AT88SC1608 card interface.
		/// </summary>
		public global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608? CardAT88SC1608 {
			get {
				if (id_getCardAT88SC1608 == IntPtr.Zero)
					id_getCardAT88SC1608 = JNIEnv.GetMethodID (class_ref, "getCardAT88SC1608", "()Lcom/jalrera/dal/memorycard/ICardAT88SC1608;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardAT88SC1608> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardAT88SC1608), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getCardSle4428;
#pragma warning disable 0169
		static Delegate GetGetCardSle4428Handler ()
		{
			if (cb_getCardSle4428 == null)
				cb_getCardSle4428 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardSle4428);
			return cb_getCardSle4428;
		}

		static IntPtr n_GetCardSle4428 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardSle4428);
		}
#pragma warning restore 0169

		IntPtr id_getCardSle4428;
		/// <summary>
		/// Same lookup-and-wrap pattern, for the Sle4428 card interface.
		/// </summary>
		public global::Com.Jalrera.Dal.Memorycard.ICardSle4428? CardSle4428 {
			get {
				if (id_getCardSle4428 == IntPtr.Zero)
					id_getCardSle4428 = JNIEnv.GetMethodID (class_ref, "getCardSle4428", "()Lcom/jalrera/dal/memorycard/ICardSle4428;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardSle4428> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardSle4428), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getCardSle4442;
#pragma warning disable 0169
		static Delegate GetGetCardSle4442Handler ()
		{
			if (cb_getCardSle4442 == null)
				cb_getCardSle4442 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardSle4442);
			return cb_getCardSle4442;
		}

		static IntPtr n_GetCardSle4442 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CardSle4442);
		}
#pragma warning restore 0169

		IntPtr id_getCardSle4442;
		/// <summary>
		/// Same lookup-and-wrap pattern, for the Sle4442 card interface.
		/// </summary>
		public global::Com.Jalrera.Dal.Memorycard.ICardSle4442? CardSle4442 {
			get {
				if (id_getCardSle4442 == IntPtr.Zero)
					id_getCardSle4442 = JNIEnv.GetMethodID (class_ref, "getCardSle4442", "()Lcom/jalrera/dal/memorycard/ICardSle4442;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Memorycard.ICardSle4442> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCardSle4442), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_autoResp_BZ;
#pragma warning disable 0169
		static Delegate GetAutoResp_BZHandler ()
		{
			if (cb_autoResp_BZ == null)
				cb_autoResp_BZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBZ_V) n_AutoResp_BZ);
			return cb_autoResp_BZ;
		}

		/// <summary>
		/// A Java byte arrives as sbyte (range -128 to 127) and a Java boolean as bool, and both
		/// are passed straight to the managed AutoResp.
		/// </summary>
		static void n_AutoResp_BZ (IntPtr jnienv, IntPtr native__this, sbyte p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AutoResp (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_autoResp_BZ;
		/// <summary>
		/// Descriptor (BZ)V is a byte, then a boolean, with no result; the JValue slots must follow
		/// that order.
		/// </summary>
		public unsafe void AutoResp (sbyte p0, bool p1)
		{
			if (id_autoResp_BZ == IntPtr.Zero)
				id_autoResp_BZ = JNIEnv.GetMethodID (class_ref, "autoResp", "(BZ)V");
			// The argument array lives on the stack only for this call, so no heap allocation is
			// made per invocation.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_autoResp_BZ, __args);
		}

		static Delegate? cb_close_B;
#pragma warning disable 0169
		static Delegate GetClose_BHandler ()
		{
			if (cb_close_B == null)
				cb_close_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_Close_B);
			return cb_close_B;
		}

		/// <summary>
		/// Forwards the single byte argument from Java to the managed Close.
		/// </summary>
		static void n_Close_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close (p0);
		}
#pragma warning restore 0169

		IntPtr id_close_B;
		/// <summary>
		/// Descriptor (B)V: a single byte argument and no return value.
		/// </summary>
		public unsafe void Close (sbyte p0)
		{
			if (id_close_B == IntPtr.Zero)
				id_close_B = JNIEnv.GetMethodID (class_ref, "close", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close_B, __args);
		}

		static Delegate? cb_cmdExchange_BarrayB;
#pragma warning disable 0169
		static Delegate GetCmdExchange_BarrayBHandler ()
		{
			if (cb_cmdExchange_BarrayB == null)
				cb_cmdExchange_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_CmdExchange_BarrayB);
			return cb_cmdExchange_BarrayB;
		}

		/// <summary>
		/// The Java array is copied into a new managed byte[] before the call and copied back
		/// afterwards. If the managed CmdExchange sets p1[0] to 5, the Java caller's array holds 5
		/// there too. A Java null array gives a null p1 and skips the copy back.
		/// </summary>
		static IntPtr n_CmdExchange_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray copies the managed result into a fresh Java array, and that reference is
			// what Java receives.
			var __ret = JNIEnv.NewArray (__this.CmdExchange (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_cmdExchange_BarrayB;
		/// <summary>
		/// Descriptor (B[B)[B: a byte and a byte array in, a byte array out.
		/// </summary>
		public unsafe byte[] CmdExchange (sbyte p0, byte[]? p1)
		{
			if (id_cmdExchange_BarrayB == IntPtr.Zero)
				id_cmdExchange_BarrayB = JNIEnv.GetMethodID (class_ref, "cmdExchange", "(B[B)[B");
			// p1 is copied into a new Java array, so the Java method works on that copy, not on p1
			// itself.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The result reference is handed over with TransferLocalRef and its contents copied
			// into a managed byte[].
			var __rsval = JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_cmdExchange_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				// Copies back whatever the Java side wrote into its copy, so if Java sets element
				// 0 to 5, p1[0] is 5 on return; the local reference is deleted only after this
				// copy.
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			// A null Java result passes through the cast as null.
			return (byte[]) __rsval!;
		}

		static Delegate? cb_detect_B;
#pragma warning disable 0169
		static Delegate GetDetect_BHandler ()
		{
			if (cb_detect_B == null)
				cb_detect_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_Z) n_Detect_B);
			return cb_detect_B;
		}

		/// <summary>
		/// Returns the managed Detect result to Java as a JNI boolean.
		/// </summary>
		static bool n_Detect_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Detect (p0);
		}
#pragma warning restore 0169

		IntPtr id_detect_B;
		/// <summary>
		/// Descriptor (B)Z; CallBooleanMethod turns the Java boolean into a bool.
		/// </summary>
		public unsafe bool Detect (sbyte p0)
		{
			if (id_detect_B == IntPtr.Zero)
				id_detect_B = JNIEnv.GetMethodID (class_ref, "detect", "(B)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_detect_B, __args);
		}

		static Delegate? cb_init_B;
#pragma warning disable 0169
		static Delegate GetInit_BHandler ()
		{
			if (cb_init_B == null)
				cb_init_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_Init_B);
			return cb_init_B;
		}

		/// <summary>
		/// The managed result is copied into a new Java array before returning to Java.
		/// </summary>
		static IntPtr n_Init_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.Init (p0));
		}
#pragma warning restore 0169

		IntPtr id_init_B;
		/// <summary>
		/// Descriptor (B)[B: a byte in, and a byte array out, copied into managed memory;
		/// TransferLocalRef lets the wrapper release the Java array reference.
		/// </summary>
		public unsafe byte[] Init (sbyte p0)
		{
			if (id_init_B == IntPtr.Zero)
				id_init_B = JNIEnv.GetMethodID (class_ref, "init", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_init_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}

		static Delegate? cb_isoCommand_BarrayB;
#pragma warning disable 0169
		static Delegate GetIsoCommand_BarrayBHandler ()
		{
			if (cb_isoCommand_BarrayB == null)
				cb_isoCommand_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_IsoCommand_BarrayB);
			return cb_isoCommand_BarrayB;
		}

		/// <summary>
		/// Uses the same two-way array copy as n_CmdExchange_BarrayB, so edits the managed
		/// IsoCommand makes to p1 reach the Java array.
		/// </summary>
		static IntPtr n_IsoCommand_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.IsoCommand (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_isoCommand_BarrayB;
		/// <summary>
		/// Marshals exactly like CmdExchange, with the same descriptor; only the Java method name
		/// differs.
		/// </summary>
		public unsafe byte[] IsoCommand (sbyte p0, byte[]? p1)
		{
			if (id_isoCommand_BarrayB == IntPtr.Zero)
				id_isoCommand_BarrayB = JNIEnv.GetMethodID (class_ref, "isoCommand", "(B[B)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			var __rsval = JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_isoCommand_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return (byte[]) __rsval!;
		}

		static Delegate? cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
#pragma warning disable 0169
		static Delegate GetIsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_Handler ()
		{
			if (cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ == null)
				cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_IsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_);
			return cb_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		}

		/// <summary>
		/// The ApduSendInfo argument is wrapped without taking its reference; the managed result
		/// goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_IsoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IsoCommandByApdu (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_;
		/// <summary>
		/// p1 is passed by its existing handle, not copied, so the Java method sees the same
		/// object; a null p1 is sent as a null reference.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.ApduRespInfo? IsoCommandByApdu (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1)
		{
			if (id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ == IntPtr.Zero)
				id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNIEnv.GetMethodID (class_ref, "isoCommandByApdu", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The ApduRespInfo reference is taken over with TransferLocalRef, and a Java null
			// comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_isoCommandByApdu_BLcom_jalrera_dal_entity_ApduSendInfo_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_light_Z;
#pragma warning disable 0169
		static Delegate GetLight_ZHandler ()
		{
			if (cb_light_Z == null)
				cb_light_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_Light_Z);
			return cb_light_Z;
		}

		/// <summary>
		/// Forwards the Java boolean unchanged to the managed Light.
		/// </summary>
		static void n_Light_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Light (p0);
		}
#pragma warning restore 0169

		IntPtr id_light_Z;
		/// <summary>
		/// Descriptor (Z)V: one boolean argument and no result.
		/// </summary>
		public unsafe void Light (bool p0)
		{
			if (id_light_Z == IntPtr.Zero)
				id_light_Z = JNIEnv.GetMethodID (class_ref, "light", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_light_Z, __args);
		}

		static Delegate? cb_readParam_B;
#pragma warning disable 0169
		static Delegate GetReadParam_BHandler ()
		{
			if (cb_readParam_B == null)
				cb_readParam_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadParam_B);
			return cb_readParam_B;
		}

		/// <summary>
		/// The IccPara returned by the managed ReadParam goes back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_ReadParam_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReadParam (p0));
		}
#pragma warning restore 0169

		IntPtr id_readParam_B;
		/// <summary>
		/// Descriptor (B)L...IccPara;: the result is wrapped with TransferLocalRef, and a Java null
		/// comes back as null.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.IccPara? ReadParam (sbyte p0)
		{
			if (id_readParam_B == IntPtr.Zero)
				id_readParam_B = JNIEnv.GetMethodID (class_ref, "readParam", "(B)Lcom/jalrera/dal/entity/IccPara;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readParam_B, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setParam_BLcom_jalrera_dal_entity_IccPara_;
#pragma warning disable 0169
		static Delegate GetSetParam_BLcom_jalrera_dal_entity_IccPara_Handler ()
		{
			if (cb_setParam_BLcom_jalrera_dal_entity_IccPara_ == null)
				cb_setParam_BLcom_jalrera_dal_entity_IccPara_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_SetParam_BLcom_jalrera_dal_entity_IccPara_);
			return cb_setParam_BLcom_jalrera_dal_entity_IccPara_;
		}

		/// <summary>
		/// Both receiver and IccPara are resolved with DoNotTransfer, since the references belong
		/// to the calling Java frame.
		/// </summary>
		static void n_SetParam_BLcom_jalrera_dal_entity_IccPara_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IIcc> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetParam (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_setParam_BLcom_jalrera_dal_entity_IccPara_;
		/// <summary>
		/// p1 goes by its handle, so the Java setParam gets the same IccPara object the wrapper
		/// refers to; a null p1 is sent as a null reference.
		/// </summary>
		public unsafe void SetParam (sbyte p0, global::Com.Jalrera.Dal.Entity.IccPara p1)
		{
			if (id_setParam_BLcom_jalrera_dal_entity_IccPara_ == IntPtr.Zero)
				id_setParam_BLcom_jalrera_dal_entity_IccPara_ = JNIEnv.GetMethodID (class_ref, "setParam", "(BLcom/jalrera/dal/entity/IccPara;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 is null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setParam_BLcom_jalrera_dal_entity_IccPara_, __args);
		}

	}

}

// The parts of IPedInvoker that no piece of it holds: the invoker's own members, the fields the pieces use,
// and the IPed members they do not bind, each calling the Java method on the wrapped object.
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal {

	[Register ("com/jalrera/dal/IPed", DoNotGenerateAcw=true)]
	internal partial class IPedInvoker {

		/// <summary>
		/// Keyed to the IPed interface, not to the wrapped object's own class. Its type handle
		/// feeds java_class_ref and Validate, while the method lookups below go through class_ref
		/// instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IPed", typeof (IPedInvoker));

		/// <summary>
		/// Static because the interface class is the same for every instance. Validate tests each
		/// incoming handle against it before any peer is built.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class held in class_ref, not the interface. The
		/// value is IntPtr.Zero until the constructor body has run, and again after Dispose.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is IPedInvoker itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, set in the
		/// constructor. Every GetMethodID below resolves against it, so the cached method IDs
		/// belong to one instance and live in instance fields. Dispose is the only place that
		/// releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle, reusing one that already exists or creating
		/// one. The transfer argument decides whether the passed reference is consumed. The
		/// nullable return type lets callers receive null.
		/// </summary>
		public static IPed? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPed> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor's argument list, so it checks the handle before
		/// Java.Lang.Object stores it. An object that does not implement com.jalrera.dal.IPed
		/// raises InvalidCastException naming its actual Java class, and no invoker is built for
		/// it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.jalrera.dal.IPed'.");
			return handle;
		}

		/// <summary>
		/// The zero check together with the zeroing that follows makes a repeated Dispose harmless,
		/// because the global reference is deleted at most once. The class reference is released
		/// before base.Dispose lets go of the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, so a wrong handle never reaches the body. By the time the body
		/// runs, Handle is already set by the base constructor.
		/// </summary>
		public IPedInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only until the current native
			// frame returns. It is promoted to a global reference so it can outlive this call. The
			// local one is then deleted at once, freeing its slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// These fields are static, so each slot is shared by every invoker instance. The id_
		/// fields, by contrast, are per instance. Each name carries a Java method name followed by
		/// its parameter descriptor.
		/// </summary>
		static Delegate cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
		static Delegate cb_getDUKPTKsn_B;
		static Delegate cb_getDUKPTMac_BarrayBB;
		static Delegate cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
		static Delegate cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
		static Delegate cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
		static Delegate cb_getInfoStackUKPT_BB;
		static Delegate cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
		static Delegate cb_getMacAes_BarrayBB;
		static Delegate cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
		static Delegate cb_setExMode_I;
		static Delegate cb_setFunctionKey_B;
		static Delegate cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
		static Delegate cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
		static Delegate cb_setIntervalTime_II;
		static Delegate cb_setKeyBoardLayout_ZLjava_lang_String_;
		static Delegate cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
		static Delegate cb_setKeyboardLayoutLandscape_Z;
		static Delegate cb_setKeyboardRandom_Z;
		static Delegate cb_setKeyboard_B;
		static Delegate cb_setOfflinePinMode_BBarrayB;
		static Delegate cb_setPinMute_Z;
		static Delegate cb_setPinVolume_I;
		static Delegate cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		static Delegate cb_showInputBox_ZLjava_lang_String_;
		static Delegate cb_showStr_BBLjava_lang_String_;
		static Delegate cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;
		static Delegate cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
		/// <summary>
		/// Method IDs, each zero until the first call that needs it looks it up. They are per
		/// instance because they are resolved on class_ref. For example, id_SM3_arrayBB below
		/// caches the lookup of SM3 with descriptor ([BB)[B.
		/// </summary>
		IntPtr id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		IntPtr id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
		IntPtr id_getDUKPTKsn_B;
		IntPtr id_getDUKPTMac_BarrayBB;
		IntPtr id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
		IntPtr id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
		IntPtr id_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
		IntPtr id_getInfoStackUKPT_BB;
		IntPtr id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
		IntPtr id_getMacAes_BarrayBB;
		IntPtr id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
		IntPtr id_setExMode_I;
		IntPtr id_setFunctionKey_B;
		IntPtr id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
		IntPtr id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
		IntPtr id_setIntervalTime_II;
		IntPtr id_setKeyBoardLayout_ZLjava_lang_String_;
		IntPtr id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
		IntPtr id_setKeyboardLayoutLandscape_Z;
		IntPtr id_setKeyboardRandom_Z;
		IntPtr id_setKeyboard_B;
		IntPtr id_setOfflinePinMode_BBarrayB;
		IntPtr id_setPinMute_Z;
		IntPtr id_setPinVolume_I;
		IntPtr id_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		IntPtr id_showInputBox_ZLjava_lang_String_;
		IntPtr id_showStr_BBLjava_lang_String_;
		IntPtr id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;

		// Also the Java entry point of IPedKeyIsolationInvoker, which binds the same method.
		protected static IntPtr n_RSARecover_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java byte array into a fresh managed array. The managed implementation
			// works on this copy, not on the Java array itself.
			var p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RSARecover (p0, p1));
			// Writes the managed array back into the Java array, so any change the implementation
			// made is seen by the Java caller. Example: Java passes {1,2,3} and the implementation
			// sets element 0 to 9, so Java then sees {9,2,3}. With a null array nothing is copied.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		IntPtr id_RSARecover_BarrayB;
		/// <summary>
		/// Managed-to-Java direction, and the pattern every method below follows. The steps are:
		/// look up the ID once, copy each array into a new Java array, pack the arguments into
		/// JValue slots in Java parameter order, and call. Then wrap the result, and copy each
		/// non-null array back before deleting its Java copy.
		/// </summary>
		public unsafe Com.Jalrera.Dal.Entity.RSARecoverInfo RSARecover (sbyte p0, byte[] p1)
		{
			// The descriptor must match the Java method exactly: sbyte maps to B, byte[] to [B,
			// and the return type to its L...; class name. A mismatch fails on the first call, not
			// when the invoker is built.
			if (id_RSARecover_BarrayB == IntPtr.Zero)
				id_RSARecover_BarrayB = JNIEnv.GetMethodID (class_ref, "RSARecover", "(B[B)Lcom/jalrera/dal/entity/RSARecoverInfo;");
			// NewArray copies p1 into a new Java array held by a local reference. That reference
			// is released only in the non-null branch after the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			// The buffer holds one slot per Java parameter and is freed when the method returns,
			// which is why the method is unsafe. The slot index must equal the parameter's
			// position in the descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// With TransferLocalRef the wrapper takes over the local reference that
			// CallObjectMethod returned, so no separate delete follows for it.
			var __ret = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.RSARecoverInfo> (JNIEnv.CallObjectMethod (Handle, id_RSARecover_BarrayB, __args), JniHandleOwnership.TransferLocalRef);
			// The copy-back must come before DeleteLocalRef, because the handle is no longer valid
			// once deleted. If the Java call throws, these lines do not run and p1 keeps its
			// contents from before the call.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		IntPtr id_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_;
		/// <summary>
		/// The enum argument p2 is passed by its existing peer handle, so no new reference is made
		/// and none is freed. Only the byte array needs a Java copy and a copy-back.
		/// </summary>
		public unsafe byte[] SM2Recover (sbyte p0, byte[] p1, Com.Jalrera.Dal.Entity.ECryptOperate p2)
		{
			if (id_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_ == IntPtr.Zero)
				id_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_ = JNIEnv.GetMethodID (class_ref, "SM2Recover", "(B[BLcom/jalrera/dal/entity/ECryptOperate;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// GetArray with TransferLocalRef copies the returned Java byte[] into a new managed
			// array and releases the local reference in one step.
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		IntPtr id_SM2Sign_BBarrayBarrayB;
		/// <summary>
		/// Two bytes come first, then two arrays, matching (BB[B[B)[B. So the slots run p0, p1,
		/// native_p2, native_p3.
		/// </summary>
		public unsafe byte[] SM2Sign (sbyte p0, sbyte p1, byte[] p2, byte[] p3)
		{
			if (id_SM2Sign_BBarrayBarrayB == IntPtr.Zero)
				id_SM2Sign_BBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "SM2Sign", "(BB[B[B)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_SM2Sign_BBarrayBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Each array is checked on its own. A null p2 does not stop p3 from being copied back
			// and released.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		IntPtr id_SM2Verify_BarrayBarrayBarrayB;
		/// <summary>
		/// A void call, so the only data that comes back is what the Java side writes into the
		/// three arrays. Each array is copied back after the call returns.
		/// </summary>
		public unsafe void SM2Verify (sbyte p0, byte[] p1, byte[] p2, byte[] p3)
		{
			if (id_SM2Verify_BarrayBarrayBarrayB == IntPtr.Zero)
				id_SM2Verify_BarrayBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "SM2Verify", "(B[B[B[B)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_SM2Verify_BarrayBarrayBarrayB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		IntPtr id_SM3_arrayBB;
		/// <summary>
		/// Here the array is the first Java parameter, so slot 0 holds native_p0 and slot 1 holds
		/// the byte, as in ([BB)[B.
		/// </summary>
		public unsafe byte[] SM3 (byte[] p0, sbyte p1)
		{
			if (id_SM3_arrayBB == IntPtr.Zero)
				id_SM3_arrayBB = JNIEnv.GetMethodID (class_ref, "SM3", "([BB)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_SM3_arrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		IntPtr id_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
		/// <summary>
		/// Five slots: a byte, two Java array copies, then two enum peers passed by handle. Only
		/// the two arrays are copied back.
		/// </summary>
		public unsafe byte[] SM4 (sbyte p0, byte[] p1, byte[] p2, Com.Jalrera.Dal.Entity.ECryptOperate p3, Com.Jalrera.Dal.Entity.ECryptOpt p4)
		{
			if (id_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_ == IntPtr.Zero)
				id_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_ = JNIEnv.GetMethodID (class_ref, "SM4", "(B[B[BLcom/jalrera/dal/entity/ECryptOperate;Lcom/jalrera/dal/entity/ECryptOpt;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
		/// <summary>
		/// Same argument shape and descriptor as SM4, but the lookup uses the Java name calcAes.
		/// The managed name is capitalized and is not what GetMethodID receives.
		/// </summary>
		public unsafe byte[] CalcAes (sbyte p0, byte[] p1, byte[] p2, Com.Jalrera.Dal.Entity.ECryptOperate p3, Com.Jalrera.Dal.Entity.ECryptOpt p4)
		{
			if (id_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_ == IntPtr.Zero)
				id_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_ = JNIEnv.GetMethodID (class_ref, "calcAes", "(B[B[BLcom/jalrera/dal/entity/ECryptOperate;Lcom/jalrera/dal/entity/ECryptOpt;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		/// <summary>
		/// Six slots, with the trailing byte p5 following the enum. The returned object is wrapped
		/// as a DUKPTResult peer, which takes over the local reference.
		/// </summary>
		public unsafe Com.Jalrera.Dal.Entity.DUKPTResult CalcAesDUKPTData (sbyte p0, sbyte p1, byte[] p2, byte[] p3, Com.Jalrera.Dal.Entity.EAlgorithmType p4, sbyte p5)
		{
			if (id_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == IntPtr.Zero)
				id_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNIEnv.GetMethodID (class_ref, "calcAesDUKPTData", "(BB[B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			var __ret = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B, __args), JniHandleOwnership.TransferLocalRef);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		IntPtr id_calcDUKPTData_BBarrayBarrayBB;
		/// <summary>
		/// Like CalcAesDUKPTData but with a byte in place of the enum and no sixth argument, giving
		/// the descriptor (BB[B[BB).
		/// </summary>
		public unsafe Com.Jalrera.Dal.Entity.DUKPTResult CalcDUKPTData (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4)
		{
			if (id_calcDUKPTData_BBarrayBarrayBB == IntPtr.Zero)
				id_calcDUKPTData_BBarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "calcDUKPTData", "(BB[B[BB)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			var __ret = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_calcDUKPTData_BBarrayBarrayBB, __args), JniHandleOwnership.TransferLocalRef);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		IntPtr id_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_;
		/// <summary>
		/// The fifth argument is an EDUKPTDesMode peer passed by handle, where CalcDUKPTData passes
		/// a byte in that position.
		/// </summary>
		public unsafe Com.Jalrera.Dal.Entity.DUKPTResult CalcDUKPTDes (sbyte p0, sbyte p1, byte[] p2, byte[] p3, Com.Jalrera.Dal.Entity.EDUKPTDesMode p4)
		{
			if (id_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_ == IntPtr.Zero)
				id_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_ = JNIEnv.GetMethodID (class_ref, "calcDUKPTDes", "(BB[B[BLcom/jalrera/dal/entity/EDUKPTDesMode;)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			var __ret = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_, __args), JniHandleOwnership.TransferLocalRef);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		IntPtr id_calcDes_BarrayBarrayBB;
		/// <summary>
		/// Two arrays sit between two bytes, giving the descriptor (B[B[BB)[B. Both arrays are
		/// copied back after the call.
		/// </summary>
		public unsafe byte[] CalcDes (sbyte p0, byte[] p1, byte[] p2, sbyte p3)
		{
			if (id_calcDes_BarrayBarrayBB == IntPtr.Zero)
				id_calcDes_BarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "calcDes", "(B[B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_calcDes_BarrayBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getMacSM_BarrayBarrayBB;
		/// <summary>
		/// Same descriptor as CalcDes, (B[B[BB)[B, but bound to the Java method getMacSM. Only the
		/// name passed to GetMethodID tells the two apart.
		/// </summary>
		public unsafe byte[] GetMacSM (sbyte p0, byte[] p1, byte[] p2, sbyte p3)
		{
			if (id_getMacSM_BarrayBarrayBB == IntPtr.Zero)
				id_getMacSM_BarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "getMacSM", "(B[B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMacSM_BarrayBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getMacStackUKPT_BBarrayBB;
		/// <summary>
		/// A single array sits in slot 2, between two leading bytes and a trailing byte.
		/// </summary>
		public unsafe byte[] GetMacStackUKPT (sbyte p0, sbyte p1, byte[] p2, sbyte p3)
		{
			if (id_getMacStackUKPT_BBarrayBB == IntPtr.Zero)
				id_getMacStackUKPT_BBarrayBB = JNIEnv.GetMethodID (class_ref, "getMacStackUKPT", "(BB[BB)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMacStackUKPT_BBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getPinBlock_BIBBIIarrayBI;
		/// <summary>
		/// One of four overloads, each with its own ID field because each descriptor differs. Here
		/// the JValue constructor chosen by each argument's C# type must agree with the descriptor
		/// (BIBBII[BI): sbyte becomes B and int becomes I. Example: p1 is int, so slot 1 carries an
		/// I.
		/// </summary>
		public unsafe byte[] GetPinBlock (sbyte p0, int p1, sbyte p2, sbyte p3, int p4, int p5, byte[] p6, int p7)
		{
			if (id_getPinBlock_BIBBIIarrayBI == IntPtr.Zero)
				id_getPinBlock_BIBBIIarrayBI = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BIBBII[BI)[B");
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			JValue* __args = stackalloc JValue [8];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (native_p6);
			__args [7] = new JValue (p7);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlock_BIBBIIarrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p6 != null) {
				JNIEnv.CopyArray (native_p6, p6);
				JNIEnv.DeleteLocalRef (native_p6);
			}
			return __ret;
		}

		IntPtr id_getPinBlock_BLjava_lang_String_arrayBBI;
		public unsafe byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4)
		{
			if (id_getPinBlock_BLjava_lang_String_arrayBBI == IntPtr.Zero)
				id_getPinBlock_BLjava_lang_String_arrayBBI = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BBI)[B");
			// The string becomes a Java string held by a local reference. It is deleted after the
			// call without any copy-back, since Java strings cannot be changed in place.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlock_BLjava_lang_String_arrayBBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getPinBlock_BLjava_lang_String_arrayBBII;
		public unsafe byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, sbyte p3, int p4, int p5)
		{
			if (id_getPinBlock_BLjava_lang_String_arrayBBII == IntPtr.Zero)
				id_getPinBlock_BLjava_lang_String_arrayBBII = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BBII)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlock_BLjava_lang_String_arrayBBII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		/// <summary>
		/// An EPinBlockMode peer takes the place of the byte at position 3, and it is passed by its
		/// existing handle.
		/// </summary>
		public unsafe byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4)
		{
			if (id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == IntPtr.Zero)
				id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		/// <summary>
		/// Same descriptor as the previous overload, bound to the separate Java method
		/// getPinBlockSM4.
		/// </summary>
		public unsafe byte[] GetPinBlockSM4 (sbyte p0, string p1, byte[] p2, Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4)
		{
			if (id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == IntPtr.Zero)
				id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = JNIEnv.GetMethodID (class_ref, "getPinBlockSM4", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;
		/// <summary>
		/// Takes the string-and-array shape of (BLjava/lang/String;[BBI)[B, bound to
		/// getPinBlockStackUKPT. The string is released and the array copied back, as in the
		/// matching GetPinBlock overload.
		/// </summary>
		public unsafe byte[] GetPinBlockStackUKPT (sbyte p0, string p1, byte[] p2, sbyte p3, int p4)
		{
			if (id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI == IntPtr.Zero)
				id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI = JNIEnv.GetMethodID (class_ref, "getPinBlockStackUKPT", "(BLjava/lang/String;[BBI)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;
		/// <summary>
		/// Two arrays plus an EIdKeycCalcMode peer. The enum needs no release because no new
		/// reference is created for it.
		/// </summary>
		public unsafe byte[] IdKeyCalc (sbyte p0, byte[] p1, byte[] p2, Com.Jalrera.Dal.Entity.EIdKeycCalcMode p3)
		{
			if (id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ == IntPtr.Zero)
				id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ = JNIEnv.GetMethodID (class_ref, "idKeyCalc", "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		IntPtr id_incAesDUKPTKsn_B;
		/// <summary>
		/// Only a byte crosses, so no reference is created and none needs releasing.
		/// </summary>
		public unsafe void IncAesDUKPTKsn (sbyte p0)
		{
			if (id_incAesDUKPTKsn_B == IntPtr.Zero)
				id_incAesDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "incAesDUKPTKsn", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_incAesDUKPTKsn_B, __args);
		}

		IntPtr id_incDUKPTKsn_B;
		/// <summary>
		/// A separate Java method, incDUKPTKsn, with the same (B)V shape and its own cached ID.
		/// </summary>
		public unsafe void IncDUKPTKsn (sbyte p0)
		{
			if (id_incDUKPTKsn_B == IntPtr.Zero)
				id_incDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "incDUKPTKsn", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_incDUKPTKsn_B, __args);
		}

		IntPtr id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
		/// <summary>
		/// The RSAPinKey peer is passed by its existing handle and stays owned by the caller. Only
		/// the string's local reference is freed here.
		/// </summary>
		public unsafe byte[] VerifyCipherPin (sbyte p0, string p1, Com.Jalrera.Dal.Entity.RSAPinKey p2, sbyte p3, int p4, int p5)
		{
			if (id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII == IntPtr.Zero)
				id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII = JNIEnv.GetMethodID (class_ref, "verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BII)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		IntPtr id_verifyPlainPin_BLjava_lang_String_BI;
		/// <summary>
		/// Two overloads differ by a trailing int, and each caches its own ID. This one maps to
		/// (BLjava/lang/String;BI)[B.
		/// </summary>
		public unsafe byte[] VerifyPlainPin (sbyte p0, string p1, sbyte p2, int p3)
		{
			if (id_verifyPlainPin_BLjava_lang_String_BI == IntPtr.Zero)
				id_verifyPlainPin_BLjava_lang_String_BI = JNIEnv.GetMethodID (class_ref, "verifyPlainPin", "(BLjava/lang/String;BI)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_verifyPlainPin_BLjava_lang_String_BI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		IntPtr id_verifyPlainPin_BLjava_lang_String_BII;
		/// <summary>
		/// Five slots: the four of the previous overload plus p4 as a second trailing int.
		/// </summary>
		public unsafe byte[] VerifyPlainPin (sbyte p0, string p1, sbyte p2, int p3, int p4)
		{
			if (id_verifyPlainPin_BLjava_lang_String_BII == IntPtr.Zero)
				id_verifyPlainPin_BLjava_lang_String_BII = JNIEnv.GetMethodID (class_ref, "verifyPlainPin", "(BLjava/lang/String;BII)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			var __ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_verifyPlainPin_BLjava_lang_String_BII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		IntPtr id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB;
		/// <summary>
		/// Three arrays go to the Java side. Note that p5 lands in slot 5, after the byte p4,
		/// matching (BB[B[BB[B)V.
		/// </summary>
		public unsafe void WriteAesDUKPTTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4, byte[] p5)
		{
			if (id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB == IntPtr.Zero)
				id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB = JNIEnv.GetMethodID (class_ref, "writeAesDUKPTTIK", "(BB[B[BB[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod (Handle, id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		IntPtr id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
		/// <summary>
		/// Seven slots: four bytes, an array, an EAesCheckMode peer, then a second array. Only
		/// slots 4 and 6 carry new references that need releasing.
		/// </summary>
		public unsafe void WriteAesKey (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, Com.Jalrera.Dal.Entity.EAesCheckMode p5, byte[] p6)
		{
			if (id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB == IntPtr.Zero)
				id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeAesKey", "(BBBB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (native_p6);
			JNIEnv.CallVoidMethod (Handle, id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB, __args);
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			if (p6 != null) {
				JNIEnv.CopyArray (native_p6, p6);
				JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		IntPtr id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
		/// <summary>
		/// This overload takes an EPedKeyType peer first in place of two of the leading bytes, so
		/// its descriptor and ID field differ from the overload above.
		/// </summary>
		public unsafe void WriteAesKey (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, Com.Jalrera.Dal.Entity.EAesCheckMode p4, byte[] p5)
		{
			if (id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB == IntPtr.Zero)
				id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeAesKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod (Handle, id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		IntPtr id_writeCipherKey_BBarrayBarrayBB;
		/// <summary>
		/// Two arrays between two leading bytes and a trailing byte, matching (BB[B[BB)V.
		/// </summary>
		public unsafe void WriteCipherKey (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4)
		{
			if (id_writeCipherKey_BBarrayBarrayBB == IntPtr.Zero)
				id_writeCipherKey_BBarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "writeCipherKey", "(BB[B[BB)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_writeCipherKey_BBarrayBarrayBB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		IntPtr id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
		/// <summary>
		/// Two EPedKeyType peers sit at slots 0 and 2, each followed by a byte. The arrays sit at
		/// slots 4 and 6 around the ECheckMode peer.
		/// </summary>
		public unsafe void WriteKey (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6)
		{
			if (id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == IntPtr.Zero)
				id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (native_p6);
			JNIEnv.CallVoidMethod (Handle, id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB, __args);
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			if (p6 != null) {
				JNIEnv.CopyArray (native_p6, p6);
				JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		IntPtr id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB;
		/// <summary>
		/// Nine slots, the largest call here. It uses the same first seven arguments as WriteKey,
		/// plus a third array p7 and a trailing byte p8. All three arrays are copied back and
		/// released in turn.
		/// </summary>
		public unsafe void WriteKeyEx (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6, byte[] p7, sbyte p8)
		{
			if (id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB == IntPtr.Zero)
				id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB = JNIEnv.GetMethodID (class_ref, "writeKeyEx", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B[BB)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			IntPtr native_p7 = JNIEnv.NewArray (p7);
			JValue* __args = stackalloc JValue [9];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (native_p6);
			__args [7] = new JValue (native_p7);
			__args [8] = new JValue (p8);
			JNIEnv.CallVoidMethod (Handle, id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB, __args);
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			if (p6 != null) {
				JNIEnv.CopyArray (native_p6, p6);
				JNIEnv.DeleteLocalRef (native_p6);
			}
			if (p7 != null) {
				JNIEnv.CopyArray (native_p7, p7);
				JNIEnv.DeleteLocalRef (native_p7);
			}
		}

		IntPtr id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
		/// <summary>
		/// Like the second WriteAesKey overload in shape, but with an ECheckMode peer and the Java
		/// method writeKeyVar.
		/// </summary>
		public unsafe void WriteKeyVar (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5)
		{
			if (id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == IntPtr.Zero)
				id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeKeyVar", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/ECheckMode;[B)V");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod (Handle, id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		IntPtr id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_;
		/// <summary>
		/// No arrays or strings cross, so nothing is created or freed here. The RSAKeyInfo peer is
		/// passed by its existing handle.
		/// </summary>
		public unsafe void WriteRSAKey (sbyte p0, Com.Jalrera.Dal.Entity.RSAKeyInfo p1)
		{
			if (id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ == IntPtr.Zero)
				id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ = JNIEnv.GetMethodID (class_ref, "writeRSAKey", "(BLcom/jalrera/dal/entity/RSAKeyInfo;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_, __args);
		}

		IntPtr id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB;
		/// <summary>
		/// One array, at slot 4, after two key-type and byte pairs.
		/// </summary>
		public unsafe void WriteSM2CipherKey (Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4)
		{
			if (id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB == IntPtr.Zero)
				id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB = JNIEnv.GetMethodID (class_ref, "writeSM2CipherKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[B)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			JNIEnv.CallVoidMethod (Handle, id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB, __args);
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		IntPtr id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB;
		/// <summary>
		/// A byte, an EPedKeyType peer, then one array, matching
		/// (BLcom/jalrera/dal/entity/EPedKeyType;[B)V.
		/// </summary>
		public unsafe void WriteSM2Key (sbyte p0, Com.Jalrera.Dal.Entity.EPedKeyType p1, byte[] p2)
		{
			if (id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB == IntPtr.Zero)
				id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB = JNIEnv.GetMethodID (class_ref, "writeSM2Key", "(BLcom/jalrera/dal/entity/EPedKeyType;[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		IntPtr id_writeSaltKey_arrayB;
		/// <summary>
		/// Two overloads map to ([B)V and ([BI)V. Each keeps its own ID field, so calling one never
		/// resolves the other.
		/// </summary>
		public unsafe void WriteSaltKey (byte[] p0)
		{
			if (id_writeSaltKey_arrayB == IntPtr.Zero)
				id_writeSaltKey_arrayB = JNIEnv.GetMethodID (class_ref, "writeSaltKey", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_writeSaltKey_arrayB, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		IntPtr id_writeSaltKey_arrayBI;
		/// <summary>
		/// The int p1 goes into slot 1 after the array copy. Only the array needs releasing.
		/// </summary>
		public unsafe void WriteSaltKey (byte[] p0, int p1)
		{
			if (id_writeSaltKey_arrayBI == IntPtr.Zero)
				id_writeSaltKey_arrayBI = JNIEnv.GetMethodID (class_ref, "writeSaltKey", "([BI)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_writeSaltKey_arrayBI, __args);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		IntPtr id_writeStackUKPTKey_BarrayBarrayBBB;
		/// <summary>
		/// Two arrays in slots 1 and 2, with two trailing bytes, matching (B[B[BBB)V.
		/// </summary>
		public unsafe void WriteStackUKPTKey (sbyte p0, byte[] p1, byte[] p2, sbyte p3, sbyte p4)
		{
			if (id_writeStackUKPTKey_BarrayBarrayBBB == IntPtr.Zero)
				id_writeStackUKPTKey_BarrayBarrayBBB = JNIEnv.GetMethodID (class_ref, "writeStackUKPTKey", "(B[B[BBB)V");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod (Handle, id_writeStackUKPTKey_BarrayBarrayBBB, __args);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		IntPtr id_writeTIK_BBBarrayB;
		/// <summary>
		/// Two overloads: this one takes three bytes and one array, (BBB[B)V. The other takes three
		/// arrays and an ECheckMode peer.
		/// </summary>
		public unsafe void WriteTIK (sbyte p0, sbyte p1, sbyte p2, byte[] p3)
		{
			if (id_writeTIK_BBBarrayB == IntPtr.Zero)
				id_writeTIK_BBBarrayB = JNIEnv.GetMethodID (class_ref, "writeTIK", "(BBB[B)V");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_writeTIK_BBBarrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		IntPtr id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
		/// <summary>
		/// Three arrays, at slots 2, 3 and 5, each copied back and released on its own null check.
		/// </summary>
		public unsafe void WriteTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3, Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5)
		{
			if (id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == IntPtr.Zero)
				id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeTIK", "(BB[B[BLcom/jalrera/dal/entity/ECheckMode;[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod (Handle, id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		IntPtr id_writeTR31Key_BBBarrayB;
		/// <summary>
		/// Same (BBB[B)V shape as the first WriteTIK overload, bound to writeTR31Key.
		/// </summary>
		public unsafe void WriteTR31Key (sbyte p0, sbyte p1, sbyte p2, byte[] p3)
		{
			if (id_writeTR31Key_BBBarrayB == IntPtr.Zero)
				id_writeTR31Key_BBBarrayB = JNIEnv.GetMethodID (class_ref, "writeTR31Key", "(BBB[B)V");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod (Handle, id_writeTR31Key_BBBarrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		IntPtr id_getSN;
		/// <summary>
		/// A read-only property backed by the Java getter getSN. GetString with TransferLocalRef
		/// converts the returned Java string and releases its local reference.
		/// </summary>
		public unsafe string SN {
			get {
				if (id_getSN == IntPtr.Zero)
					id_getSN = JNIEnv.GetMethodID (class_ref, "getSN", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSN), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getVersion;
		/// <summary>
		/// Follows the same pattern as SN, backed by getVersion.
		/// </summary>
		public unsafe string Version {
			get {
				if (id_getVersion == IntPtr.Zero)
					id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter and setter keep separate IDs that are looked up independently, so reading the
		/// property never resolves setKeyBoardType.
		/// </summary>
		IntPtr id_getKeyBoardType;
		IntPtr id_setKeyBoardType_I;
		public unsafe int KeyBoardType {
			get {
				if (id_getKeyBoardType == IntPtr.Zero)
					id_getKeyBoardType = JNIEnv.GetMethodID (class_ref, "getKeyBoardType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getKeyBoardType);
			}
			// The value crosses as a single int slot, matching (I)V. No references are created, so
			// nothing needs to be freed afterwards.
			set {
				if (id_setKeyBoardType_I == IntPtr.Zero)
					id_setKeyBoardType_I = JNIEnv.GetMethodID (class_ref, "setKeyBoardType", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setKeyBoardType_I, __args);
			}
		}
	}
}

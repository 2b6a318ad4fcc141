/*
 * Bridges calls in both directions between managed code and a Java object that implements the IPed
 * interface. Each outgoing wrapper resolves and caches a JNI method ID on first use, packs its
 * arguments into a stack-allocated JValue buffer, calls the Java method on this object's Handle
 * and converts the result back to a managed value. Each incoming n_ method runs the other way:
 * Java reaches it through a delegate that its Get...Handler method builds once and caches, and it
 * wraps the Java receiver as IPed, converts the arguments, calls the managed implementation and
 * returns a JNI handle. Byte arrays cross as copies that are written back after the call, so
 * changes made on either side reach the caller.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']"
	internal partial class IPedInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPed {
		/// <summary>
		/// Each method ID starts as IntPtr.Zero and is filled the first time its wrapper runs.
		/// Because the fields are static, later calls on any instance reuse the cached ID instead
		/// of looking it up against class_ref again.
		/// </summary>
		static IntPtr id_inputPin_Ljava_lang_String_JB;
		static IntPtr id_inputStr_BBBI;
		static IntPtr id_keyCalcMac_BBarrayBB;
		static IntPtr id_m1AuthorityDiversified_BBBBarrayB;
		static IntPtr id_jalreraCARecover_BBarrayB;
		static IntPtr id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		static IntPtr id_pinEndGetDukptPin_BarrayBB;
		static IntPtr id_pinEndGetPinBlock_BarrayBB;
		static IntPtr id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
		static IntPtr id_pinEndVerifyPlainPin_BB;
		static IntPtr id_queryKeyInfo_BB;
		static IntPtr id_readKeyInfo_BBB;
		static IntPtr id_readJalreraCA_B;
		static IntPtr id_readRSAKey_B;
		static IntPtr id_readRkiInfo_B;
		static IntPtr id_setAmount_Ljava_lang_String_;
		static IntPtr id_setDoubleTapKeyboardLanguage_B;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='inputPin' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='byte']]"
		[Register ("inputPin", "(Ljava/lang/String;JB)V", "GetInputPin_Ljava_lang_String_JBHandler")]
		public unsafe  void InputPin (string? p0, long p1, sbyte p2)
		{
			// Zero means not resolved yet. The descriptor lists a String, a long (J) and a byte
			// (B) and returns void (V), which is why p1 is long and p2 is sbyte. It must match the
			// Java declaration exactly, or the lookup fails.
			if (id_inputPin_Ljava_lang_String_JB == IntPtr.Zero)
				id_inputPin_Ljava_lang_String_JB = JNIEnv.GetMethodID (class_ref, "inputPin", "(Ljava/lang/String;JB)V");
			// NewString creates a Java string held as a local reference. It is deleted once the
			// call returns, because local references pile up until the thread returns to Java.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The buffer holds exactly the three Java arguments and is freed automatically when
			// this method returns.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// sbyte matches Java's signed byte, so a value such as 0x80 is passed as -128.
			__args [2] = new JValue (p2);
			// The cast to Java.Lang.Object exposes Handle, the Java peer. The call is dispatched
			// to whatever Java class implements inputPin on that object.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_inputPin_Ljava_lang_String_JB, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Holds the Java-to-managed delegate for inputStr. It stays null until the handler getter
		/// first runs.
		/// </summary>
		static Delegate? cb_inputStr_BBBI;
		/// <summary>
		/// The Register attribute on InputStr names this getter, so the runtime calls it when
		/// linking the Java method to managed code. It builds the delegate only once, and the
		/// static field keeps that delegate reachable while native code can still call it.
		/// </summary>
		static Delegate GetInputStr_BBBIHandler ()
		{
			if (cb_inputStr_BBBI == null)
				cb_inputStr_BBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBI_L) n_InputStr_BBBI);
			return cb_inputStr_BBBI;
		}

		/// <summary>
		/// This is the entry point from Java. jnienv and native__this are the JNI environment and
		/// the Java receiver, and the remaining parameters are the Java arguments, already as
		/// primitives.
		/// </summary>
		static IntPtr n_InputStr_BBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, int p3)
		{
			// DoNotTransfer wraps the receiver without taking over Java's reference to it. The
			// null-forgiving operator assumes a receiver is always supplied.
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new Java string, and its handle goes back to
			// Java as the return value.
			return JNIEnv.NewString (__this.InputStr (p0, p1, p2, p3));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='inputStr' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='int']]"
		[Register ("inputStr", "(BBBI)Ljava/lang/String;", "GetInputStr_BBBIHandler")]
		public unsafe  string? InputStr (sbyte p0, sbyte p1, sbyte p2, int p3)
		{
			// The descriptor means three bytes and an int, returning a java.lang.String object.
			if (id_inputStr_BBBI == IntPtr.Zero)
				id_inputStr_BBBI = JNIEnv.GetMethodID (class_ref, "inputStr", "(BBBI)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// TransferLocalRef hands the returned local reference to GetString, which releases it,
			// so no separate DeleteLocalRef is needed here.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_inputStr_BBBI, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the callback delegate for keyCalcMac. It follows the same build-once pattern as
		/// the other handlers.
		/// </summary>
		static Delegate? cb_keyCalcMac_BBarrayBB;
		static Delegate GetKeyCalcMac_BBarrayBBHandler ()
		{
			if (cb_keyCalcMac_BBarrayBB == null)
				cb_keyCalcMac_BBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLB_L) n_KeyCalcMac_BBarrayBB);
			return cb_keyCalcMac_BBarrayBB;
		}

		/// <summary>
		/// The array argument arrives as the Java array handle native_p2, not as a managed array.
		/// </summary>
		static IntPtr n_KeyCalcMac_BBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed byte[]. DoNotTransfer leaves the
			// handle owned by the Java caller, so it is not released here.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is converted into a new Java array before the argument is written back,
			// so the returned handle is separate from native_p2.
			IntPtr __ret = JNIEnv.NewArray (__this.KeyCalcMac (p0, p1, p2, p3));
			// Writing back gives in-out semantics: if the implementation set p2[0] to 0x12, the
			// caller's Java array also reads 0x12 at index 0. This step is skipped when the Java
			// argument was null and no managed copy exists.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='keyCalcMac' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[Register ("keyCalcMac", "(BB[BB)[B", "GetKeyCalcMac_BBarrayBBHandler")]
		public unsafe  byte[]? KeyCalcMac (sbyte p0, sbyte p1, byte[]? p2, sbyte p3)
		{
			// The descriptor means byte, byte, byte array, byte, returning a byte array ([B).
			if (id_keyCalcMac_BBarrayBB == IntPtr.Zero)
				id_keyCalcMac_BBarrayBB = JNIEnv.GetMethodID (class_ref, "keyCalcMac", "(BB[BB)[B");
			// NewArray copies the contents of p2 into a fresh Java byte array held as a local
			// reference, which is passed as the third argument.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			// The Java result array is copied into a new managed byte[], and TransferLocalRef
			// releases the returned local reference.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_keyCalcMac_BBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copying native_p2 back into p2 makes changes the Java method made to the array
			// visible to the caller. The local reference is released only afterwards, because the
			// copy still reads it. Both steps are skipped when p2 is null.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// The returned array is a separate copy and never aliases p2.
			return __ret;
		}

		/// <summary>
		/// Caches the callback delegate for m1AuthorityDiversified. Its cast type takes four sbytes
		/// and an array handle and returns nothing.
		/// </summary>
		static Delegate? cb_m1AuthorityDiversified_BBBBarrayB;
		static Delegate GetM1AuthorityDiversified_BBBBarrayBHandler ()
		{
			if (cb_m1AuthorityDiversified_BBBBarrayB == null)
				cb_m1AuthorityDiversified_BBBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBBL_V) n_M1AuthorityDiversified_BBBBarrayB);
			return cb_m1AuthorityDiversified_BBBBarrayB;
		}

		/// <summary>
		/// Because Java expects no result, the only effect besides the managed call is writing the
		/// array back.
		/// </summary>
		static void n_M1AuthorityDiversified_BBBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr native_p4)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Makes a managed copy of the fifth Java argument. Any output the implementation
			// produces must be written into this copy to reach Java.
			byte[]? p4 = (byte[]?) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.M1AuthorityDiversified (p0, p1, p2, p3, p4);
			// Copies the managed buffer back into the Java array, so the Java caller sees what the
			// implementation wrote. This is skipped if Java passed null.
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='m1AuthorityDiversified' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]']]"
		[Register ("m1AuthorityDiversified", "(BBBB[B)V", "GetM1AuthorityDiversified_BBBBarrayBHandler")]
		public unsafe  void M1AuthorityDiversified (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[]? p4)
		{
			// The descriptor means four bytes and a byte array, returning void.
			if (id_m1AuthorityDiversified_BBBBarrayB == IntPtr.Zero)
				id_m1AuthorityDiversified_BBBBarrayB = JNIEnv.GetMethodID (class_ref, "m1AuthorityDiversified", "(BBBB[B)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			// CallVoidMethod returns nothing to convert, so the array argument is the only path by
			// which data can come back.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_m1AuthorityDiversified_BBBBarrayB, __args);
			// This write-back is the only way output from the Java method reaches the managed
			// caller. Without it, p4 would keep its old contents.
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Caches the callback delegate. Its cast type takes two sbytes and an array handle and
		/// returns a reference.
		/// </summary>
		static Delegate? cb_jalreraCARecover_BBarrayB;
		static Delegate GetJalreraCARecover_BBarrayBHandler ()
		{
			if (cb_jalreraCARecover_BBarrayB == null)
				cb_jalreraCARecover_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_JalreraCARecover_BBarrayB);
			return cb_jalreraCARecover_BBarrayB;
		}

		/// <summary>
		/// Same shape as the keyCalcMac callback without the trailing byte: convert the array, call
		/// the implementation, convert the result, then write the argument back.
		/// </summary>
		static IntPtr n_JalreraCARecover_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result array is created as a new Java array before p2 is copied back, so the two
			// stay distinct.
			IntPtr __ret = JNIEnv.NewArray (__this.JalreraCARecover (p0, p1, p2));
			// Writes any change the implementation made to p2 back into the Java caller's array.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='jalreraCARecover' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]']]"
		[Register ("jalreraCARecover", "(BB[B)[B", "GetJalreraCARecover_BBarrayBHandler")]
		public unsafe  byte[]? JalreraCARecover (sbyte p0, sbyte p1, byte[]? p2)
		{
			// The descriptor means byte, byte, byte array, returning a byte array.
			if (id_jalreraCARecover_BBarrayB == IntPtr.Zero)
				id_jalreraCARecover_BBarrayB = JNIEnv.GetMethodID (class_ref, "jalreraCARecover", "(BB[B)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// TransferLocalRef lets GetArray release the returned local reference after copying it
			// into managed memory.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_jalreraCARecover_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Same write-back-then-release order as the other array wrappers, skipped for a null
			// p2.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

		/// <summary>
		/// Caches the callback delegate. Its cast type takes an sbyte, two reference handles and an
		/// sbyte, matching the mix of primitive, array and object arguments.
		/// </summary>
		static Delegate? cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		static Delegate GetPinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler ()
		{
			if (cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == null)
				cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLB_L) n_PinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B);
			return cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		}

		/// <summary>
		/// Three kinds of argument arrive here: a primitive byte, a byte-array handle and an object
		/// handle for an EAlgorithmType.
		/// </summary>
		static IntPtr n_PinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The object argument is wrapped as its managed peer without taking ownership of the
			// reference. A null Java argument yields null here.
			global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p2, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a new local reference for the returned DUKPTResult's Java
			// peer. Unlike byte[] results, the object's contents are not copied.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PinEndGetAesDukptPin (p0, p1, p2, p3));
			// Only the array argument is written back. The EAlgorithmType argument is an object
			// reference, so nothing needs copying.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndGetAesDukptPin' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EAlgorithmType'] and parameter[4][@type='byte']]"
		[Register ("pinEndGetAesDukptPin", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetPinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler")]
		public unsafe  global::Com.Jalrera.Dal.Entity.DUKPTResult? PinEndGetAesDukptPin (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2, sbyte p3)
		{
			// In the descriptor, each L...; entry names an object type: EAlgorithmType as the
			// third parameter and DUKPTResult as the return value.
			if (id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == IntPtr.Zero)
				id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNIEnv.GetMethodID (class_ref, "pinEndGetAesDukptPin", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;");
			// Creates a Java copy of p1 for the call. It is written back and released after the
			// call returns.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null p2 is passed as IntPtr.Zero, which Java receives as null. Otherwise the
			// handle of the existing Java peer is passed as is.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3);
			// GetObject takes over the returned local reference through TransferLocalRef. It
			// yields a managed wrapper, or null when Java returned null.
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B, __args), JniHandleOwnership.TransferLocalRef);
			// Writes any changes the Java method made to the array back into p1, then releases the
			// temporary Java array.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Caches the callback delegate. pinEndGetDukptPin, pinEndGetPinBlock and
		/// pinEndVerifyCipherPin all use one delegate type, because each takes byte, reference,
		/// byte and returns a reference, and arrays and objects look alike at the JNI level.
		/// </summary>
		static Delegate? cb_pinEndGetDukptPin_BarrayBB;
		static Delegate GetPinEndGetDukptPin_BarrayBBHandler ()
		{
			if (cb_pinEndGetDukptPin_BarrayBB == null)
				cb_pinEndGetDukptPin_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndGetDukptPin_BarrayBB);
			return cb_pinEndGetDukptPin_BarrayBB;
		}

		/// <summary>
		/// Takes the same argument shape as the AES variant, without the algorithm object.
		/// </summary>
		static IntPtr n_PinEndGetDukptPin_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The DUKPTResult is returned as a new local reference to its Java peer, not as a
			// copy.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PinEndGetDukptPin (p0, p1, p2));
			// Makes in-place changes to p1 visible to the Java caller, as the other array
			// callbacks do.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndGetDukptPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("pinEndGetDukptPin", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetPinEndGetDukptPin_BarrayBBHandler")]
		public unsafe  global::Com.Jalrera.Dal.Entity.DUKPTResult? PinEndGetDukptPin (sbyte p0, byte[]? p1, sbyte p2)
		{
			// This descriptor differs from pinEndGetPinBlock's only in its return type: a
			// DUKPTResult object instead of a byte array.
			if (id_pinEndGetDukptPin_BarrayBB == IntPtr.Zero)
				id_pinEndGetDukptPin_BarrayBB = JNIEnv.GetMethodID (class_ref, "pinEndGetDukptPin", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// Wraps the returned object and releases the local reference through TransferLocalRef.
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndGetDukptPin_BarrayBB, __args), JniHandleOwnership.TransferLocalRef);
			// The array argument is written back only after the result has been wrapped, and it is
			// skipped for a null p1.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Caches the callback delegate for pinEndGetPinBlock, using the shared byte, reference,
		/// byte signature.
		/// </summary>
		static Delegate? cb_pinEndGetPinBlock_BarrayBB;
		static Delegate GetPinEndGetPinBlock_BarrayBBHandler ()
		{
			if (cb_pinEndGetPinBlock_BarrayBB == null)
				cb_pinEndGetPinBlock_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndGetPinBlock_BarrayBB);
			return cb_pinEndGetPinBlock_BarrayBB;
		}

		/// <summary>
		/// Same flow as the DUKPT callback, except that the result is a byte array rather than an
		/// object.
		/// </summary>
		static IntPtr n_PinEndGetPinBlock_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray copies the managed result into a fresh Java array, which becomes Java's
			// return value.
			IntPtr __ret = JNIEnv.NewArray (__this.PinEndGetPinBlock (p0, p1, p2));
			// Writes changes to the managed copy of the input array back to Java.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndGetPinBlock' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("pinEndGetPinBlock", "(B[BB)[B", "GetPinEndGetPinBlock_BarrayBBHandler")]
		public unsafe  byte[]? PinEndGetPinBlock (sbyte p0, byte[]? p1, sbyte p2)
		{
			// The descriptor means byte, byte array, byte, returning a byte array.
			if (id_pinEndGetPinBlock_BarrayBB == IntPtr.Zero)
				id_pinEndGetPinBlock_BarrayBB = JNIEnv.GetMethodID (class_ref, "pinEndGetPinBlock", "(B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// The returned Java array is copied into managed memory, and its local reference is
			// released.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndGetPinBlock_BarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The usual write-back, so the caller's p1 reflects anything the Java method wrote
			// into it.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Caches the callback delegate for pinEndVerifyCipherPin.
		/// </summary>
		static Delegate? cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
		static Delegate GetPinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_BHandler ()
		{
			if (cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B == null)
				cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B);
			return cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
		}

		/// <summary>
		/// The middle argument is an RSAPinKey object handle rather than an array, so nothing is
		/// written back after the call.
		/// </summary>
		static IntPtr n_PinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the key object without taking ownership. The implementation works with the
			// same Java object, not a copy.
			global::Com.Jalrera.Dal.Entity.RSAPinKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed byte[] result is copied into a new Java array for the return value.
			return JNIEnv.NewArray (__this.PinEndVerifyCipherPin (p0, p1, p2));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndVerifyCipherPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[3][@type='byte']]"
		[Register ("pinEndVerifyCipherPin", "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B", "GetPinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_BHandler")]
		public unsafe  byte[]? PinEndVerifyCipherPin (sbyte p0, global::Com.Jalrera.Dal.Entity.RSAPinKey? p1, sbyte p2)
		{
			// The descriptor means byte, an RSAPinKey object, byte, returning a byte array.
			if (id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B == IntPtr.Zero)
				id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B = JNIEnv.GetMethodID (class_ref, "pinEndVerifyCipherPin", "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// A null key is passed as IntPtr.Zero, which Java receives as null. Otherwise the
			// peer's existing handle is passed.
			__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			// With no array argument, nothing needs writing back or releasing apart from the
			// result, which TransferLocalRef handles.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Caches the callback delegate for pinEndVerifyPlainPin. queryKeyInfo uses the same
		/// two-sbyte delegate type, returning a reference.
		/// </summary>
		static Delegate? cb_pinEndVerifyPlainPin_BB;
		static Delegate GetPinEndVerifyPlainPin_BBHandler ()
		{
			if (cb_pinEndVerifyPlainPin_BB == null)
				cb_pinEndVerifyPlainPin_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_L) n_PinEndVerifyPlainPin_BB);
			return cb_pinEndVerifyPlainPin_BB;
		}

		/// <summary>
		/// Takes only primitives, so there is nothing to convert or write back on the way in.
		/// </summary>
		static IntPtr n_PinEndVerifyPlainPin_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed result into a new Java array for the return value.
			return JNIEnv.NewArray (__this.PinEndVerifyPlainPin (p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='pinEndVerifyPlainPin' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("pinEndVerifyPlainPin", "(BB)[B", "GetPinEndVerifyPlainPin_BBHandler")]
		public unsafe  byte[]? PinEndVerifyPlainPin (sbyte p0, sbyte p1)
		{
			// The descriptor means two bytes, returning a byte array.
			if (id_pinEndVerifyPlainPin_BB == IntPtr.Zero)
				id_pinEndVerifyPlainPin_BB = JNIEnv.GetMethodID (class_ref, "pinEndVerifyPlainPin", "(BB)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Copies the result into a new managed array and releases the returned local
			// reference.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndVerifyPlainPin_BB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Caches the callback delegate for queryKeyInfo.
		/// </summary>
		static Delegate? cb_queryKeyInfo_BB;
		static Delegate GetQueryKeyInfo_BBHandler ()
		{
			if (cb_queryKeyInfo_BB == null)
				cb_queryKeyInfo_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_L) n_QueryKeyInfo_BB);
			return cb_queryKeyInfo_BB;
		}

		/// <summary>
		/// Takes two primitive arguments and returns a reference to a KeyInfo object.
		/// </summary>
		static IntPtr n_QueryKeyInfo_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The KeyInfo is handed back as a new local reference to its Java peer, not serialized
			// into bytes.
			return JNIEnv.ToLocalJniHandle (__this.QueryKeyInfo (p0, p1));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='queryKeyInfo' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("queryKeyInfo", "(BB)Lcom/jalrera/dal/entity/KeyInfo;", "GetQueryKeyInfo_BBHandler")]
		public unsafe  global::Com.Jalrera.Dal.Entity.KeyInfo? QueryKeyInfo (sbyte p0, sbyte p1)
		{
			// The descriptor means two bytes, returning a KeyInfo object.
			if (id_queryKeyInfo_BB == IntPtr.Zero)
				id_queryKeyInfo_BB = JNIEnv.GetMethodID (class_ref, "queryKeyInfo", "(BB)Lcom/jalrera/dal/entity/KeyInfo;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Wraps the returned KeyInfo, or gives null when Java returned null, and releases the
			// local reference through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_queryKeyInfo_BB, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the callback delegate for readKeyInfo. Its cast type takes three sbytes and
		/// returns a reference.
		/// </summary>
		static Delegate? cb_readKeyInfo_BBB;
		static Delegate GetReadKeyInfo_BBBHandler ()
		{
			if (cb_readKeyInfo_BBB == null)
				cb_readKeyInfo_BBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBB_L) n_ReadKeyInfo_BBB);
			return cb_readKeyInfo_BBB;
		}

		/// <summary>
		/// Takes only primitive arguments, so the only conversion needed is on the result.
		/// </summary>
		static IntPtr n_ReadKeyInfo_BBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed result into a new Java byte array.
			return JNIEnv.NewArray (__this.ReadKeyInfo (p0, p1, p2));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readKeyInfo' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte']]"
		[Register ("readKeyInfo", "(BBB)[B", "GetReadKeyInfo_BBBHandler")]
		public unsafe  byte[]? ReadKeyInfo (sbyte p0, sbyte p1, sbyte p2)
		{
			// The descriptor means three bytes, returning a byte array.
			if (id_readKeyInfo_BBB == IntPtr.Zero)
				id_readKeyInfo_BBB = JNIEnv.GetMethodID (class_ref, "readKeyInfo", "(BBB)[B");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// Copies the result into managed memory and releases the local reference.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_readKeyInfo_BBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Caches a callback delegate. The single-byte methods below share one delegate type: one
		/// sbyte in, one reference out.
		/// </summary>
		static Delegate? cb_readJalreraCA_B;
		static Delegate GetReadJalreraCA_BHandler ()
		{
			if (cb_readJalreraCA_B == null)
				cb_readJalreraCA_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadJalreraCA_B);
			return cb_readJalreraCA_B;
		}

		/// <summary>
		/// Takes one primitive argument and returns a new Java array built from the managed result.
		/// </summary>
		static IntPtr n_ReadJalreraCA_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray makes a Java copy of the managed bytes, so later changes to the managed
			// array do not reach Java.
			return JNIEnv.NewArray (__this.ReadJalreraCA (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readJalreraCA' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readJalreraCA", "(B)[B", "GetReadJalreraCA_BHandler")]
		public unsafe  byte[]? ReadJalreraCA (sbyte p0)
		{
			// The descriptor means one byte, returning a byte array. readRkiInfo has the same
			// descriptor, so only the method name tells them apart.
			if (id_readJalreraCA_B == IntPtr.Zero)
				id_readJalreraCA_B = JNIEnv.GetMethodID (class_ref, "readJalreraCA", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Copies the Java result into a managed array and releases the returned local
			// reference.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_readJalreraCA_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Caches the callback delegate for readRSAKey.
		/// </summary>
		static Delegate? cb_readRSAKey_B;
		static Delegate GetReadRSAKey_BHandler ()
		{
			if (cb_readRSAKey_B == null)
				cb_readRSAKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadRSAKey_B);
			return cb_readRSAKey_B;
		}

		/// <summary>
		/// Same single-byte shape as the neighbouring callbacks, but it returns an object instead
		/// of an array.
		/// </summary>
		static IntPtr n_ReadRSAKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The RSAKeyInfo is returned as a local reference to its Java peer, with no byte copy.
			return JNIEnv.ToLocalJniHandle (__this.ReadRSAKey (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readRSAKey' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;", "GetReadRSAKey_BHandler")]
		public unsafe  global::Com.Jalrera.Dal.Entity.RSAKeyInfo? ReadRSAKey (sbyte p0)
		{
			// The descriptor means one byte, returning an RSAKeyInfo object.
			if (id_readRSAKey_B == IntPtr.Zero)
				id_readRSAKey_B = JNIEnv.GetMethodID (class_ref, "readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Wraps the returned object, or gives null, and takes ownership of the local reference
			// through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_readRSAKey_B, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Caches the callback delegate for readRkiInfo.
		/// </summary>
		static Delegate? cb_readRkiInfo_B;
		static Delegate GetReadRkiInfo_BHandler ()
		{
			if (cb_readRkiInfo_B == null)
				cb_readRkiInfo_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadRkiInfo_B);
			return cb_readRkiInfo_B;
		}

		/// <summary>
		/// Converts the one-byte call from Java into a managed call and copies the byte[] result
		/// into a new Java array.
		/// </summary>
		static IntPtr n_ReadRkiInfo_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ReadRkiInfo (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='readRkiInfo' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("readRkiInfo", "(B)[B", "GetReadRkiInfo_BHandler")]
		public unsafe  byte[]? ReadRkiInfo (sbyte p0)
		{
			// Looks up its own method ID, because the descriptor alone would not distinguish this
			// method from the other one-byte method that returns a byte array.
			if (id_readRkiInfo_B == IntPtr.Zero)
				id_readRkiInfo_B = JNIEnv.GetMethodID (class_ref, "readRkiInfo", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Same as ReadJalreraCA, using only the method ID of readRkiInfo.
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_readRkiInfo_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Caches the callback delegate for setAmount. Its cast type takes one reference and
		/// returns void.
		/// </summary>
		static Delegate? cb_setAmount_Ljava_lang_String_;
		static Delegate GetSetAmount_Ljava_lang_String_Handler ()
		{
			if (cb_setAmount_Ljava_lang_String_ == null)
				cb_setAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_String_);
			return cb_setAmount_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives a Java string handle and returns nothing to Java.
		/// </summary>
		static void n_SetAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// caller's reference untouched.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAmount (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPed']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAmount", "(Ljava/lang/String;)V", "GetSetAmount_Ljava_lang_String_Handler")]
		public unsafe  void SetAmount (string? p0)
		{
			// The descriptor means one java.lang.String, returning void.
			if (id_setAmount_Ljava_lang_String_ == IntPtr.Zero)
				id_setAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAmount", "(Ljava/lang/String;)V");
			// Creates a local Java string for the call. It is deleted right after CallVoidMethod
			// so local references do not pile up.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setAmount_Ljava_lang_String_, __args);
			// The string's local reference is released only after the call has finished using it.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Caches the callback delegate for setDoubleTapKeyboardLanguage. Its cast type takes one
		/// sbyte and returns void.
		/// </summary>
		static Delegate? cb_setDoubleTapKeyboardLanguage_B;
		static Delegate GetSetDoubleTapKeyboardLanguage_BHandler ()
		{
			if (cb_setDoubleTapKeyboardLanguage_B == null)
				cb_setDoubleTapKeyboardLanguage_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetDoubleTapKeyboardLanguage_B);
			return cb_setDoubleTapKeyboardLanguage_B;
		}

		/// <summary>
		/// The simplest callback shape here: one primitive argument, no conversion and no return
		/// value.
		/// </summary>
		static void n_SetDoubleTapKeyboardLanguage_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed implementation receives the raw Java byte as sbyte, so values above 127
			// arrive negative.
			__this.SetDoubleTapKeyboardLanguage (p0);
		}

	}
}

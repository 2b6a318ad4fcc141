/*
 * Bridges the IPedKeyIsolationManager interface to a Java object over JNI in both directions. Each
 * public method looks up the Java method ID on class_ref the first time it runs and caches it. It
 * then packs its arguments into a stack-allocated JValue array and calls that method on the Java
 * object behind Handle. For calls from Java, each static Get…Handler builds and caches a delegate
 * around an n_… method, which rebuilds managed arguments from JNI references, calls the managed
 * interface member and converts its result back to a JNI reference. Byte arrays cross the boundary
 * as copies and are copied back after the call, so changes the callee makes to the contents reach
 * the caller.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	internal partial class IPedKeyIsolationManagerInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.IPedKeyIsolationManager {
		/// <summary>
		/// Forwards to the Java method deriveKeyBySecureData with signature "(BBBBB[BB)V": five
		/// bytes, a byte array, one more byte, no return. p5 works as an in/out buffer, because its
		/// contents are written back after the call.
		/// </summary>
		public unsafe void DeriveKeyBySecureData (sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6)
		{
			// The method ID is resolved once and then reused from the field, so only the first
			// call pays for the lookup. class_ref must already refer to the Java class declaring
			// this exact name and signature, or GetMethodID fails.
			if (id_deriveKeyBySecureData_BBBBBarrayBB == IntPtr.Zero)
				id_deriveKeyBySecureData_BBBBBarrayBB = JNIEnv.GetMethodID (class_ref, "deriveKeyBySecureData", "(BBBBB[BB)V");
			// Copies p5 into a new Java byte array held as a local reference; Java works on this
			// copy, not on the managed array.
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			// The slot order must match the JNI signature exactly: slots 0 to 4 are the first five
			// bytes, slot 5 the array reference, slot 6 the last byte. Swapping slots would pass
			// values to the wrong Java parameters without any error.
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (p6);
			JNIEnv.CallVoidMethod (Handle, id_deriveKeyBySecureData_BBBBBarrayBB, __args);
			// The copy-back and the release of the local reference both happen only when p5 is
			// non-null. If the Java method sets element 0 of the array to a new value, p5[0] holds
			// that value once this method returns.
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate Java uses to reach n_Erase. It is created on first request and then
		/// reused, so the same delegate instance is returned every time.
		/// </summary>
		static Delegate GetEraseHandler ()
		{
			if (cb_erase == null)
				cb_erase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Erase);
			return cb_erase;
		}

		/// <summary>
		/// Entry point for a Java call to erase on a managed implementation. DoNotTransfer leaves
		/// ownership of native__this with JNI, so the wrapper found here does not release that
		/// reference.
		/// </summary>
		static bool n_Erase (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Erase ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java erase method, signature "()Z", and returns its boolean result directly;
		/// no arguments are packed, so no JValue buffer is needed.
		/// </summary>
		public unsafe bool Erase ()
		{
			if (id_erase == IntPtr.Zero)
				id_erase = JNIEnv.GetMethodID (class_ref, "erase", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_erase);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_EraseKeyEx_B. The _JniMarshal_PPB_V shape is the JNI env and
		/// this pointers, one byte, and a void return.
		/// </summary>
		static Delegate GetEraseKeyEx_BHandler ()
		{
			if (cb_eraseKeyEx_B == null)
				cb_eraseKeyEx_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_EraseKeyEx_B);
			return cb_eraseKeyEx_B;
		}

		/// <summary>
		/// Java's byte arrives as sbyte and is passed unchanged to the managed EraseKeyEx.
		/// </summary>
		static void n_EraseKeyEx_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EraseKeyEx (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java eraseKeyEx with signature "(B)V"; p0 is the single JValue slot.
		/// </summary>
		public unsafe void EraseKeyEx (sbyte p0)
		{
			if (id_eraseKeyEx_B == IntPtr.Zero)
				id_eraseKeyEx_B = JNIEnv.GetMethodID (class_ref, "eraseKeyEx", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_eraseKeyEx_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_EvolveStackUKPT_B, with the same one-byte, void shape as the
		/// EraseKeyEx handler.
		/// </summary>
		static Delegate GetEvolveStackUKPT_BHandler ()
		{
			if (cb_evolveStackUKPT_B == null)
				cb_evolveStackUKPT_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_EvolveStackUKPT_B);
			return cb_evolveStackUKPT_B;
		}

		/// <summary>
		/// Resolves the managed target without taking ownership of native__this and passes p0
		/// through unchanged.
		/// </summary>
		static void n_EvolveStackUKPT_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EvolveStackUKPT (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java evolveStackUKPT with signature "(B)V", passing p0 as the only argument.
		/// </summary>
		public unsafe void EvolveStackUKPT (sbyte p0)
		{
			if (id_evolveStackUKPT_B == IntPtr.Zero)
				id_evolveStackUKPT_B = JNIEnv.GetMethodID (class_ref, "evolveStackUKPT", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_evolveStackUKPT_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GenCSR_BBLjava_lang_String_, which takes two bytes and one
		/// object reference and returns an object reference.
		/// </summary>
		static Delegate GetGenCSR_BBLjava_lang_String_Handler ()
		{
			if (cb_genCSR_BBLjava_lang_String_ == null)
				cb_genCSR_BBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_GenCSR_BBLjava_lang_String_);
			return cb_genCSR_BBLjava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string, calls GenCSR, and returns the
		/// managed result as a new Java string reference for the caller.
		/// </summary>
		static IntPtr n_GenCSR_BBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			string __ret = __this.GenCSR (p0, p1, p2);
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java genCSR with signature "(BBLjava/lang/String;)Ljava/lang/String;" and returns
		/// the Java result converted to a managed string.
		/// </summary>
		public unsafe string GenCSR (sbyte p0, sbyte p1, string p2)
		{
			if (id_genCSR_BBLjava_lang_String_ == IntPtr.Zero)
				id_genCSR_BBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "genCSR", "(BBLjava/lang/String;)Ljava/lang/String;");
			// Creates a Java string local reference for p2; it is deleted only after the call has
			// returned and the result has been read.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// TransferLocalRef hands the returned reference to GetString, which releases it after
			// copying the characters, so no local reference is left behind for the result.
			var __rsval = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_genCSR_BBLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p2);
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GenRSAKey_BBSB; the S in the shape is the short third
		/// argument.
		/// </summary>
		static Delegate GetGenRSAKey_BBSBHandler ()
		{
			if (cb_genRSAKey_BBSB == null)
				cb_genRSAKey_BBSB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBSB_V) n_GenRSAKey_BBSB);
			return cb_genRSAKey_BBSB;
		}

		/// <summary>
		/// Passes the byte, byte, short and byte arguments from Java unchanged to the managed
		/// GenRSAKey.
		/// </summary>
		static void n_GenRSAKey_BBSB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, short p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GenRSAKey (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java genRSAKey with signature "(BBSB)V". The short p2 goes into slot 2 as a 16-bit
		/// value, matching the S in the signature.
		/// </summary>
		public unsafe void GenRSAKey (sbyte p0, sbyte p1, short p2, sbyte p3)
		{
			if (id_genRSAKey_BBSB == IntPtr.Zero)
				id_genRSAKey_BBSB = JNIEnv.GetMethodID (class_ref, "genRSAKey", "(BBSB)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod (Handle, id_genRSAKey_BBSB, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GenSM2KeyPair_I, which takes an int and returns an object
		/// reference.
		/// </summary>
		static Delegate GetGenSM2KeyPair_IHandler ()
		{
			if (cb_genSM2KeyPair_I == null)
				cb_genSM2KeyPair_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GenSM2KeyPair_I);
			return cb_genSM2KeyPair_I;
		}

		/// <summary>
		/// Wraps the managed SM2KeyPair result as a local JNI reference so Java receives a usable
		/// object handle.
		/// </summary>
		static IntPtr n_GenSM2KeyPair_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GenSM2KeyPair (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java genSM2KeyPair with signature "(I)Lcom/jalrera/dal/entity/SM2KeyPair;" and
		/// wraps the returned object. The result type is nullable, and TransferLocalRef gives the
		/// wrapper ownership of the returned reference.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.SM2KeyPair? GenSM2KeyPair (int p0)
		{
			if (id_genSM2KeyPair_I == IntPtr.Zero)
				id_genSM2KeyPair_I = JNIEnv.GetMethodID (class_ref, "genSM2KeyPair", "(I)Lcom/jalrera/dal/entity/SM2KeyPair;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (JNIEnv.CallObjectMethod (Handle, id_genSM2KeyPair_I, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GetAesDUKPTKsn_B, which takes one byte and returns an object
		/// reference.
		/// </summary>
		static Delegate GetGetAesDUKPTKsn_BHandler ()
		{
			if (cb_getAesDUKPTKsn_B == null)
				cb_getAesDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_GetAesDUKPTKsn_B);
			return cb_getAesDUKPTKsn_B;
		}

		/// <summary>
		/// Copies the managed byte[] result into a new Java array and returns that array reference
		/// to Java.
		/// </summary>
		static IntPtr n_GetAesDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetAesDUKPTKsn (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getAesDUKPTKsn with signature "(B)[B". The Java array is copied into a new
		/// managed byte[] and its local reference is released through TransferLocalRef.
		/// </summary>
		public unsafe byte[]? GetAesDUKPTKsn (sbyte p0)
		{
			if (id_getAesDUKPTKsn_B == IntPtr.Zero)
				id_getAesDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "getAesDUKPTKsn", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getAesDUKPTKsn_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GetAesDUKPTMac…; its shape is a byte, two object references
		/// and a byte, returning an object reference.
		/// </summary>
		static Delegate GetGetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler ()
		{
			if (cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == null)
				cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLB_L) n_GetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B);
			return cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		}

		/// <summary>
		/// Rebuilds the byte array and the EAlgorithmType wrapper from Java references without
		/// taking ownership of either reference.
		/// </summary>
		static IntPtr n_GetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAesDUKPTMac (p0, p1, p2, p3));
			// Writes the managed array back into Java's array after the call, so any changes the
			// managed implementation made to p1 are visible to the Java caller.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getAesDUKPTMac, signature
		/// "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", and
		/// wraps the returned DUKPTResult.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetAesDUKPTMac (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2, sbyte p3)
		{
			if (id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == IntPtr.Zero)
				id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNIEnv.GetMethodID (class_ref, "getAesDUKPTMac", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null p2 is passed to Java as a null reference (IntPtr.Zero); otherwise the handle
			// of the existing Java object is passed without being copied.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __rsval = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B, __args), JniHandleOwnership.TransferLocalRef);
			// Copies p1 back and releases its Java copy, but only when p1 was non-null, so changes
			// made in Java reach the managed buffer.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GetAesDUKPTPin…; its shape is a byte, three object references,
		/// a byte and a long, returning an object reference.
		/// </summary>
		static Delegate GetGetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJHandler ()
		{
			if (cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ == null)
				cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLLBJ_L) n_GetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ);
			return cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
		}

		/// <summary>
		/// Converts the string, byte array and EAlgorithmType from Java references, calls
		/// GetAesDUKPTPin, and copies any changes to p2 back into Java's array.
		/// </summary>
		static IntPtr n_GetAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, sbyte p4, long p5)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EAlgorithmType? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p3, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAesDUKPTPin (p0, p1, p2, p3, p4, p5));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getAesDUKPTPin with signature
		/// "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EAlgorithmType;BJ)…DUKPTResult;". The
		/// long p5 fills slot 5, matching the J in the signature.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetAesDUKPTPin (sbyte p0, string? p1, byte[]? p2, global::Com.Jalrera.Dal.Entity.EAlgorithmType? p3, sbyte p4, long p5)
		{
			if (id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ == IntPtr.Zero)
				id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ = JNIEnv.GetMethodID (class_ref, "getAesDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EAlgorithmType;BJ)Lcom/jalrera/dal/entity/DUKPTResult;");
			// Two local references are created here: the string one is always deleted after the
			// call, while the array one is copied back and deleted only when p2 is non-null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (p4);
			// Slot 5 takes the 64-bit p5; a type that did not match the J in the signature would
			// be misread by the Java method.
			__args [5] = new JValue (p5);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __rsval = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GetDUKPTKsn_B, which takes one byte and returns an object
		/// reference.
		/// </summary>
		static Delegate GetGetDUKPTKsn_BHandler ()
		{
			if (cb_getDUKPTKsn_B == null)
				cb_getDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_GetDUKPTKsn_B);
			return cb_getDUKPTKsn_B;
		}

		/// <summary>
		/// Returns the managed GetDUKPTKsn result to Java as a new byte array reference.
		/// </summary>
		static IntPtr n_GetDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetDUKPTKsn (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getDUKPTKsn, signature "(B)[B", and copies the returned array into a new
		/// managed byte[].
		/// </summary>
		public unsafe byte[]? GetDUKPTKsn (sbyte p0)
		{
			if (id_getDUKPTKsn_B == IntPtr.Zero)
				id_getDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "getDUKPTKsn", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getDUKPTKsn_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the byte-mode n_GetDUKPTMac_BarrayBB callback, which takes a
		/// byte, an object reference and a byte and returns an object reference.
		/// </summary>
		static Delegate GetGetDUKPTMac_BarrayBBHandler ()
		{
			if (cb_getDUKPTMac_BarrayBB == null)
				cb_getDUKPTMac_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_GetDUKPTMac_BarrayBB);
			return cb_getDUKPTMac_BarrayBB;
		}

		/// <summary>
		/// Callback for the getDUKPTMac overload whose last argument is a byte; p1 is copied back
		/// into Java's array after the managed call.
		/// </summary>
		static IntPtr n_GetDUKPTMac_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDUKPTMac (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload of GetDUKPTMac bound to Java signature "(B[BB)…DUKPTResult". It keeps its own
		/// cached ID because GetMethodID picks the Java overload by its full signature, not by its
		/// name.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTMac (sbyte p0, byte[]? p1, sbyte p2)
		{
			if (id_getDUKPTMac_BarrayBB == IntPtr.Zero)
				id_getDUKPTMac_BarrayBB = JNIEnv.GetMethodID (class_ref, "getDUKPTMac", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __rsval = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getDUKPTMac_BarrayBB, __args), JniHandleOwnership.TransferLocalRef);
			// For a call GetDUKPTMac(1, data, 0), any change Java makes to its array copy is
			// written back into data here, and only then is the local reference freed.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the EDUKPTMacMode overload of the getDUKPTMac callback; it uses
		/// a separate field from the byte-mode overload.
		/// </summary>
		static Delegate GetGetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_Handler ()
		{
			if (cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ == null)
				cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLL_L) n_GetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_);
			return cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
		}

		/// <summary>
		/// Rebuilds the byte array and the EDUKPTMacMode wrapper without taking ownership of the
		/// Java references, and copies p1 back after the call.
		/// </summary>
		static IntPtr n_GetDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EDUKPTMacMode? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTMacMode> (native_p2, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDUKPTMac (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java getDUKPTMac overload
		/// "(B[BLcom/jalrera/dal/entity/EDUKPTMacMode;)…DUKPTResult". A null p2 is sent as a null
		/// reference.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTMac (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EDUKPTMacMode? p2)
		{
			if (id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ == IntPtr.Zero)
				id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_ = JNIEnv.GetMethodID (class_ref, "getDUKPTMac", "(B[BLcom/jalrera/dal/entity/EDUKPTMacMode;)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __rsval = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for n_GetDUKPTPin with the EDUKPTPinMode argument; its shape is a
		/// byte, three object references and an int, returning an object reference.
		/// </summary>
		static Delegate GetGetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_IHandler ()
		{
			if (cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I == null)
				cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLLI_L) n_GetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I);
			return cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
		}

		/// <summary>
		/// Converts the string, array and EDUKPTPinMode from Java references, then copies any
		/// changes to p2 back into Java's array before returning the result handle.
		/// </summary>
		static IntPtr n_GetDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EDUKPTPinMode? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EDUKPTPinMode> (native_p3, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDUKPTPin (p0, p1, p2, p3, p4));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getDUKPTPin, signature
		/// "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EDUKPTPinMode;I)…DUKPTResult". The int p4
		/// fills slot 4.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTPin (sbyte p0, string? p1, byte[]? p2, global::Com.Jalrera.Dal.Entity.EDUKPTPinMode? p3, int p4)
		{
			if (id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I == IntPtr.Zero)
				id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I = JNIEnv.GetMethodID (class_ref, "getDUKPTPin", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EDUKPTPinMode;I)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JValue (p4);
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __rsval = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I, __args), JniHandleOwnership.TransferLocalRef);
			// The string reference is deleted unconditionally, while the array is copied back and
			// released only when p2 is non-null, the same order used in GetAesDUKPTPin.
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the getDUKPTPin callback whose mangled name lists a byte, a
		/// string, a byte array, a Boolean, two strings and an int. It uses the
		/// _JniMarshal_PPBLLLLLI_L shape: a byte, five object references and an int, returning an
		/// object reference.
		/// </summary>
		static Delegate GetGetDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_IHandler ()
		{
			if (cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I == null)
				cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLLLLI_L) n_GetDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I);
			return cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
		}
#pragma warning restore 0169
	}
}

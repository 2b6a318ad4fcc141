/*
 * Bridges calls on the IPedKeyIsolation interface between managed code and a Java object through
 * JNI, in both directions. Each public method looks up and caches a Java method ID, packs its
 * arguments into JValue slots, calls the Java method on Handle and turns the returned Java byte
 * array into a managed one. Each n_ method runs the other way: Java reaches it through the
 * delegate that its Get…Handler method builds, it wraps the Java arguments as managed values,
 * calls the managed interface member and returns a new Java array. In both directions, byte-array
 * arguments are copied back after the call so that writes made by the callee reach the caller's
 * array.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {
		/// <summary>
		/// Holds the delegate for the Java-to-managed getKCV callback. It stays null until the
		/// handler method first runs, and the same instance is reused after that.
		/// </summary>
		static Delegate cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first use. The cast names the native shape: PP is the JNI
		/// environment and target pointers, then L, B, B, L for the four arguments (L stands for
		/// any reference), and _L is the object result.
		/// </summary>
		static Delegate GetGetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBHandler ()
		{
			if (cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB == null)
				cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBBL_L) n_GetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB);
			return cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
		}

		/// <summary>
		/// Runs when Java calls getKCV on an object implemented in managed code. Every handle
		/// arrives as a reference owned by the caller, so DoNotTransfer is used and none of them is
		/// released here.
		/// </summary>
		static IntPtr n_GetKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, sbyte p2, IntPtr native_p3)
		{
			// Resolves the Java target to the managed object that implements the interface, so the
			// call below runs managed code.
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.EPedKeyType? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray returns a managed copy of the Java array, not a view of it, which is why
			// changes must be copied back explicitly below.
			byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The ! operators only silence nullability warnings and do no checking, so a null
			// argument from Java is passed through as null.
			byte[] __ret = __this.GetKCV (p0!, p1, p2, p3!);
			// Converts the managed result into a new Java array. Its local reference becomes the
			// value that JNI returns to the Java caller.
			var __ret1 = JNIEnv.NewArray (__ret);
			// Writes any changes that the implementation made to p3 back into the Java array, so
			// the Java caller sees p3 as an in/out buffer.
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret1;
		}

#pragma warning restore 0169
		/// <summary>
		/// Per-instance cache for the getKCV method ID; IntPtr.Zero means it has not been looked up
		/// yet. The lookup uses class_ref, so it finds the method as declared on that Java class.
		/// </summary>
		IntPtr id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
		/// <summary>
		/// Managed-to-Java getKCV. p3 is sent as a fresh Java copy and read back after the call, so
		/// the caller's array receives whatever the Java method wrote into it.
		/// </summary>
		public unsafe byte[] GetKCV (global::Com.Jalrera.Dal.Entity.EPedKeyType? p0, sbyte p1, sbyte p2, byte[]? p3)
		{
			if (id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB == IntPtr.Zero)
				id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB = JNIEnv.GetMethodID (class_ref, "getKCV", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[B)[B");
			// Creates a Java-side copy of p3 as a local reference, which this method must delete
			// after reading it back.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// The JValue slots live on the stack only for this call, so they need no freeing and
			// must never be kept beyond the method.
			JValue* __args = stackalloc JValue [4];
			// The slots must follow the JNI signature order exactly. For
			// "(Lcom/jalrera/dal/entity/EPedKeyType;BB[B)[B" that is object, byte, byte, byte array.
			// JNI does not check argument types, so a swapped or missing slot passes the wrong
			// value without any error.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			// CallObjectMethod returns a local reference to the Java result. TransferLocalRef lets
			// GetArray take ownership of it and release it once the bytes are in a new managed
			// array.
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Reads back into p3 only after the call, so the Java method's writes are captured;
			// the local reference is then deleted to avoid filling the local reference table.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			// The ! only suppresses the nullable warning; the returned array is passed on
			// unchecked.
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for getMac. Its marshal shape PPBLL_L means a byte followed by two
		/// references, the array and the mode object.
		/// </summary>
		static Delegate cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
#pragma warning disable 0169
		static Delegate GetGetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_Handler ()
		{
			if (cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ == null)
				cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLL_L) n_GetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_);
			return cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
		}

		/// <summary>
		/// Java bytes are signed, so p0 arrives as an sbyte in the range -128..127; for example,
		/// 0xFF arrives as -1. Only the array p1 is copied back, because p2 is a wrapped object
		/// with nothing to copy.
		/// </summary>
		static IntPtr n_GetMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EPedMacMode? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedMacMode> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed implementation may change p1 in place; the change reaches Java through
			// the copy-back that follows.
			byte[] __ret = __this.GetMac (p0, p1!, p2!);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret1;
		}

#pragma warning restore 0169
		/// <summary>
		/// Method ID cache for getMac, filled on the first call through this instance.
		/// </summary>
		IntPtr id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
		/// <summary>
		/// Slot order follows "(B[BLcom/jalrera/dal/entity/EPedMacMode;)[B": byte, array, mode
		/// object. p2 is wrapped by JValue directly from the object, so unlike p1 it needs no local
		/// reference cleanup here.
		/// </summary>
		public unsafe byte[] GetMac (sbyte p0, byte[]? p1, global::Com.Jalrera.Dal.Entity.EPedMacMode? p2)
		{
			if (id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ == IntPtr.Zero)
				id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_ = JNIEnv.GetMethodID (class_ref, "getMac", "(B[BLcom/jalrera/dal/entity/EPedMacMode;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for getMacAes. PPBLB_L means a byte, an array and a second byte.
		/// </summary>
		static Delegate cb_getMacAes_BarrayBB;
#pragma warning disable 0169
		static Delegate GetGetMacAes_BarrayBBHandler ()
		{
			if (cb_getMacAes_BarrayBB == null)
				cb_getMacAes_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_GetMacAes_BarrayBB);
			return cb_getMacAes_BarrayBB;
		}

		/// <summary>
		/// Java-to-managed getMacAes. The array p1 is the only value copied back; the two bytes are
		/// passed by value.
		/// </summary>
		static IntPtr n_GetMacAes_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetMacAes (p0, p1!, p2);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getMacAes_BarrayBB;
		/// <summary>
		/// Because the byte parameters are sbyte, a caller who wants the unsigned value 200 passes
		/// (sbyte)200, which is -56 (200 - 256); the bit pattern Java receives is the same.
		/// </summary>
		public unsafe byte[] GetMacAes (sbyte p0, byte[]? p1, sbyte p2)
		{
			if (id_getMacAes_BarrayBB == IntPtr.Zero)
				id_getMacAes_BarrayBB = JNIEnv.GetMethodID (class_ref, "getMacAes", "(B[BB)[B");
			// Java copy of p1, kept until the read-back after the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getMacAes_BarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for getMacSM. PPBLLB_L means a byte, two arrays and a byte.
		/// </summary>
		static Delegate cb_getMacSM_BarrayBarrayBB;
#pragma warning disable 0169
		static Delegate GetGetMacSM_BarrayBarrayBBHandler ()
		{
			if (cb_getMacSM_BarrayBarrayBB == null)
				cb_getMacSM_BarrayBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLB_L) n_GetMacSM_BarrayBarrayBB);
			return cb_getMacSM_BarrayBarrayBB;
		}

		/// <summary>
		/// Java-to-managed getMacSM with two array arguments. Each array gets its own managed copy
		/// and its own copy-back.
		/// </summary>
		static IntPtr n_GetMacSM_BarrayBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Both arrays may be modified by the implementation; the copy-backs below publish
			// those changes to the Java caller.
			byte[] __ret = __this.GetMacSM (p0, p1!, p2!, p3);
			var __ret1 = JNIEnv.NewArray (__ret);
			// Each copy-back has its own null check, so a null p1 does not stop p2 from being
			// written back, and the reverse.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getMacSM_BarrayBarrayBB;
		/// <summary>
		/// Creates two Java copies before the call, then reads back and deletes each one
		/// afterwards. A null p1 or p2 only skips its own cleanup.
		/// </summary>
		public unsafe byte[] GetMacSM (sbyte p0, byte[]? p1, byte[]? p2, sbyte p3)
		{
			if (id_getMacSM_BarrayBarrayBB == IntPtr.Zero)
				id_getMacSM_BarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "getMacSM", "(B[B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// Four slots, matching "(B[B[BB)[B": byte, array, array, byte.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getMacSM_BarrayBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The read-back happens before the delete, because once the local reference is deleted
			// the Java array can no longer be reached through that handle.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for getMacStackUKPT. PPBBLB_L means two bytes, an array and a byte.
		/// </summary>
		static Delegate cb_getMacStackUKPT_BBarrayBB;
#pragma warning disable 0169
		static Delegate GetGetMacStackUKPT_BBarrayBBHandler ()
		{
			if (cb_getMacStackUKPT_BBarrayBB == null)
				cb_getMacStackUKPT_BBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLB_L) n_GetMacStackUKPT_BBarrayBB);
			return cb_getMacStackUKPT_BBarrayBB;
		}

		/// <summary>
		/// Java-to-managed getMacStackUKPT. Only the array in third position is copied back after
		/// the managed call.
		/// </summary>
		static IntPtr n_GetMacStackUKPT_BBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetMacStackUKPT (p0, p1, p2!, p3);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getMacStackUKPT_BBarrayBB;
		/// <summary>
		/// The array is the third argument here, so it goes in slot 2; moving it would shift the
		/// bytes into the wrong slots.
		/// </summary>
		public unsafe byte[] GetMacStackUKPT (sbyte p0, sbyte p1, byte[]? p2, sbyte p3)
		{
			if (id_getMacStackUKPT_BBarrayBB == IntPtr.Zero)
				id_getMacStackUKPT_BBarrayBB = JNIEnv.GetMethodID (class_ref, "getMacStackUKPT", "(BB[BB)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			// The result array is independent of p2; its local reference is owned and released by
			// GetArray.
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getMacStackUKPT_BBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for the eight-argument getPinBlock. PPBIBBIILI_L spells each argument
		/// in order: B, I, B, B, I, I, L, I.
		/// </summary>
		static Delegate cb_getPinBlock_BIBBIIarrayBI;
#pragma warning disable 0169
		static Delegate GetGetPinBlock_BIBBIIarrayBIHandler ()
		{
			if (cb_getPinBlock_BIBBIIarrayBI == null)
				cb_getPinBlock_BIBBIIarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBIBBIILI_L) n_GetPinBlock_BIBBIIarrayBI);
			return cb_getPinBlock_BIBBIIarrayBI;
		}

		/// <summary>
		/// Java ints arrive as 32-bit C# ints with no conversion. p6 is the only reference
		/// argument, so it is the only value copied back.
		/// </summary>
		static IntPtr n_GetPinBlock_BIBBIIarrayBI (IntPtr jnienv, IntPtr native__this, sbyte p0, int p1, sbyte p2, sbyte p3, int p4, int p5, IntPtr native_p6, int p7)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p6 = (byte[]?) JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetPinBlock (p0, p1, p2, p3, p4, p5, p6!, p7);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p6 != null)
				JNIEnv.CopyArray (p6, native_p6);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getPinBlock_BIBBIIarrayBI;
		/// <summary>
		/// Eight-argument overload. C# picks it by parameter types, while the signature string
		/// below selects the matching Java overload.
		/// </summary>
		public unsafe byte[] GetPinBlock (sbyte p0, int p1, sbyte p2, sbyte p3, int p4, int p5, byte[]? p6, int p7)
		{
			if (id_getPinBlock_BIBBIIarrayBI == IntPtr.Zero)
				id_getPinBlock_BIBBIIarrayBI = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BIBBII[BI)[B");
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			// Eight slots, one for each parameter in "(BIBBII[BI)[B": B, I, B, B, I, I, [B, I.
			JValue* __args = stackalloc JValue [8];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			__args [6] = new JValue (native_p6);
			__args [7] = new JValue (p7);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPinBlock_BIBBIIarrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// p6 is treated as an in/out buffer, like the array arguments of the other methods.
			if (p6 != null) {
				JNIEnv.CopyArray (native_p6, p6);
				JNIEnv.DeleteLocalRef (native_p6);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for the getPinBlock overload that takes a string. PPBLLBI_L means a
		/// byte, the string, the array, a byte and an int.
		/// </summary>
		static Delegate cb_getPinBlock_BLjava_lang_String_arrayBBI;
#pragma warning disable 0169
		static Delegate GetGetPinBlock_BLjava_lang_String_arrayBBIHandler ()
		{
			if (cb_getPinBlock_BLjava_lang_String_arrayBBI == null)
				cb_getPinBlock_BLjava_lang_String_arrayBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBI_L) n_GetPinBlock_BLjava_lang_String_arrayBBI);
			return cb_getPinBlock_BLjava_lang_String_arrayBBI;
		}

		/// <summary>
		/// p1 becomes a managed string. Unlike an array, it is never copied back, because Java
		/// strings cannot be changed.
		/// </summary>
		static IntPtr n_GetPinBlock_BLjava_lang_String_arrayBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// This resolves to the five-argument byte/int overload of GetPinBlock on the managed
			// implementation.
			byte[] __ret = __this.GetPinBlock (p0, p1!, p2!, p3, p4);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getPinBlock_BLjava_lang_String_arrayBBI;
		/// <summary>
		/// NewString makes a Java string local reference for p1. It is deleted after the call
		/// without a null check, while p2's copy is deleted only inside its null check.
		/// </summary>
		public unsafe byte[] GetPinBlock (sbyte p0, string? p1, byte[]? p2, sbyte p3, int p4)
		{
			if (id_getPinBlock_BLjava_lang_String_arrayBBI == IntPtr.Zero)
				id_getPinBlock_BLjava_lang_String_arrayBBI = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BBI)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPinBlock_BLjava_lang_String_arrayBBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The string needs only cleanup after the call; there is nothing to read back from it.
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __retval!;
		}

		static Delegate cb_getPinBlock_BLjava_lang_String_arrayBBII;
#pragma warning disable 0169
		static Delegate GetGetPinBlock_BLjava_lang_String_arrayBBIIHandler ()
		{
			if (cb_getPinBlock_BLjava_lang_String_arrayBBII == null)
				cb_getPinBlock_BLjava_lang_String_arrayBBII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBII_L) n_GetPinBlock_BLjava_lang_String_arrayBBII);
			return cb_getPinBlock_BLjava_lang_String_arrayBBII;
		}

		/// <summary>
		/// Same as the five-argument string callback, with the extra int p5 passed through.
		/// </summary>
		static IntPtr n_GetPinBlock_BLjava_lang_String_arrayBBII (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4, int p5)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetPinBlock (p0, p1!, p2!, p3, p4, p5);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getPinBlock_BLjava_lang_String_arrayBBII;
		public unsafe byte[] GetPinBlock (sbyte p0, string? p1, byte[]? p2, sbyte p3, int p4, int p5)
		{
			if (id_getPinBlock_BLjava_lang_String_arrayBBII == IntPtr.Zero)
				id_getPinBlock_BLjava_lang_String_arrayBBII = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BBII)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// Six slots; p5 goes last, after p4, to match the trailing II in the signature.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPinBlock_BLjava_lang_String_arrayBBII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for the getPinBlock overload that takes a mode object. PPBLLLI_L means
		/// a byte, three references (string, array, mode) and an int.
		/// </summary>
		static Delegate cb_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
#pragma warning disable 0169
		static Delegate GetGetPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler ()
		{
			if (cb_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == null)
				cb_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLLI_L) n_GetPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I);
			return cb_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		}

		/// <summary>
		/// Three reference arguments arrive here: a string, an array and a mode object. Each is
		/// wrapped with DoNotTransfer, and only the array is copied back.
		/// </summary>
		static IntPtr n_GetPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The mode argument is resolved to its managed wrapper. Nothing is written back to it,
			// because it is passed as an object reference.
			global::Com.Jalrera.Dal.Entity.EPinBlockMode? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (native_p3, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetPinBlock (p0, p1!, p2!, p3!, p4);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		/// <summary>
		/// Differs from the five-argument byte overload only in its fourth argument, which is an
		/// EPinBlockMode object instead of a byte. That change alters the Java signature and so the
		/// method ID.
		/// </summary>
		public unsafe byte[] GetPinBlock (sbyte p0, string? p1, byte[]? p2, global::Com.Jalrera.Dal.Entity.EPinBlockMode? p3, int p4)
		{
			if (id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == IntPtr.Zero)
				id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// p3 is wrapped directly from the object, like the mode argument in GetMac, so it adds
			// no local reference to clean up.
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for getPinBlockSM4. It has the same PPBLLLI_L shape as the mode-object
		/// getPinBlock callback, because only the Java method name differs.
		/// </summary>
		static Delegate cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
#pragma warning disable 0169
		static Delegate GetGetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler ()
		{
			if (cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == null)
				cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLLI_L) n_GetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I);
			return cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		}

		/// <summary>
		/// Java-to-managed getPinBlockSM4. It unpacks its arguments the same way as the mode-object
		/// getPinBlock callback, then calls GetPinBlockSM4.
		/// </summary>
		static IntPtr n_GetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EPinBlockMode? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (native_p3, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetPinBlockSM4 (p0, p1!, p2!, p3!, p4);
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}

#pragma warning restore 0169
		IntPtr id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		/// <summary>
		/// Has the same argument layout as the mode-object GetPinBlock but is looked up under the
		/// name getPinBlockSM4. GetMethodID matches the name and signature together, so each method
		/// has its own cached ID.
		/// </summary>
		public unsafe byte[] GetPinBlockSM4 (sbyte p0, string? p1, byte[]? p2, global::Com.Jalrera.Dal.Entity.EPinBlockMode? p3, int p4)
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
			// The result is copied into a new managed array, and GetArray releases its Java local
			// reference.
			byte[]? __retval = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __retval!;
		}

		/// <summary>
		/// Callback delegate for getPinBlockStackUKPT. It uses the same PPBLLBI_L shape as the
		/// byte-mode getPinBlock callback.
		/// </summary>
		static Delegate cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;
#pragma warning disable 0169
		static Delegate GetGetPinBlockStackUKPT_BLjava_lang_String_arrayBBIHandler ()
		{
			if (cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI == null)
				cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBI_L) n_GetPinBlockStackUKPT_BLjava_lang_String_arrayBBI);
			return cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;
		}

		/// <summary>
		/// Java-to-managed getPinBlockStackUKPT. p1 becomes a managed string, and p2 becomes a
		/// managed copy that is written back to the Java array after the implementation returns.
		/// </summary>
		static IntPtr n_GetPinBlockStackUKPT_BLjava_lang_String_arrayBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] __ret = __this.GetPinBlockStackUKPT (p0, p1!, p2!, p3, p4);
			// The local reference to the new Java array is returned to the Java caller, which then
			// owns it.
			var __ret1 = JNIEnv.NewArray (__ret);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret1;
		}
	}
}

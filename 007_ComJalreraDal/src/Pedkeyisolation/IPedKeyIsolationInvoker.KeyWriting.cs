/*
 * Bridges key-writing calls in both directions between managed code and a Java object that
 * implements the key-isolation interface. For each Java method, an outgoing wrapper looks up the
 * Java method ID once and copies managed byte arrays into new Java arrays. It then packs every
 * argument into a stack-allocated JValue buffer in Java parameter order and calls the method
 * through JNI. The matching static n_ callback runs when Java calls into a managed implementation:
 * it wraps the incoming handles as managed objects, calls the interface method, then writes array
 * contents back into the Java arrays. Handler getters build each callback delegate on first use
 * and keep it in a static field.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation {
internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {
	/// <summary>
	/// Entry point for Java calling writeKey on a managed implementation. Every handle is wrapped
	/// with DoNotTransfer, so the JNI references stay owned by the Java caller and are not released
	/// here. Each Java byte array arrives as a separate managed copy, so changes the implementation
	/// makes to p4 or p6 reach Java only through the copy-back after the call.
	/// </summary>
	static void n_WriteKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, sbyte p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6)
	{
		// Resolves the managed object behind the Java this handle. The cast is to the interface,
		// so any managed implementation of it receives the call.
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Declared nullable, and the copy-back after the call is skipped when it is null. The
		// null-forgiving operator on the call adds no runtime check.
		byte[]? p4 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
		global::Com.Jalrera.Dal.Entity.ECheckMode p5 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (native_p5, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p6 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The Java method returns void, so the array copy-back below is how bytes written by the
		// implementation reach the Java caller.
		__this.WriteKey (p0, p1, p2, p3, p4!, p5, p6!);
		// For example, if the implementation fills a 16-byte buffer, those 16 bytes are written
		// into the Java array the caller still holds, matching Java's in-place array behaviour.
		if (p4 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
		if (p6 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
	}

	/// <summary>
	/// Outgoing call from managed code to the Java writeKey. The seven JValue slots must follow the
	/// JNI signature order. p0 and p2 are both EPedKeyType, so swapping them would still compile
	/// and pass the lookup but send each key type to the wrong parameter.
	/// </summary>
	public unsafe void WriteKey (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, global::Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, global::Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6)
	{
		// The method ID is looked up against class_ref only while the cached field is still zero,
		// so later calls skip the lookup. In the signature, B is a Java byte (carried here as
		// sbyte), [B is a byte array, each L...; entry is an object type and V is a void return.
		if (id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == IntPtr.Zero)
			id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B)V");
		// NewArray copies each managed buffer into a new Java array. The Java method works on that
		// copy, not on p4 or p6 directly.
		IntPtr native_p4 = JNIEnv.NewArray (p4);
		IntPtr native_p6 = JNIEnv.NewArray (p6);
		// One slot per Java parameter. The stack buffer needs no freeing, because it goes away
		// when this method returns.
		JValue* __args = stackalloc JValue [7];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		// Arrays are passed as their Java array handles, not as managed arrays.
		__args [4] = new JValue (native_p4);
		__args [5] = new JValue (p5);
		__args [6] = new JValue (native_p6);
		// Handle is this wrapper's Java object, so the Java implementation of writeKey runs here.
		JNIEnv.CallVoidMethod  (Handle, id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB, __args);
		// Whatever the Java method wrote into its array is copied back into p4 first, and only
		// then is the local reference deleted. Reversing these two steps would read from a
		// released handle. Deleting the reference keeps repeated calls from filling the JNI local
		// reference table.
		if (p4 != null) {
			JNIEnv.CopyArray (native_p4, p4);
			JNIEnv.DeleteLocalRef (native_p4);
		}
		if (p6 != null) {
			JNIEnv.CopyArray (native_p6, p6);
			JNIEnv.DeleteLocalRef (native_p6);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Returns the callback registered for the Java writeKeyEx method. The delegate is built once
	/// and kept in a static field, so every registration reuses the same instance. The cast names a
	/// delegate type whose parameter list must match n_WriteKeyEx.
	/// </summary>
	static Delegate GetWriteKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBBHandler ()
	{
		if (cb_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB == null)
			cb_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBLBLLLLB_V) n_WriteKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB);
		return cb_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB;
	}

	/// <summary>
	/// Same flow as the writeKey callback, with a third array p7 and a trailing byte p8. Each of
	/// the three arrays is copied back after the call only if it is non-null.
	/// </summary>
	static void n_WriteKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, sbyte p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6, IntPtr native_p7, sbyte p8)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p4 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
		global::Com.Jalrera.Dal.Entity.ECheckMode p5 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (native_p5, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p6 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? p7 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p7, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The implementation sees p4, p6 and p7 as three independent managed copies, so writing to
		// one never affects another.
		__this.WriteKeyEx (p0, p1, p2, p3, p4!, p5, p6!, p7!, p8);
		if (p4 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
		if (p6 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p6, native_p6);
		if (p7 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p7, native_p7);
	}

	/// <summary>
	/// Nine arguments in Java order. Slots 4, 6 and 7 carry array handles; the rest carry the key
	/// types, check mode and bytes directly.
	/// </summary>
	public unsafe void WriteKeyEx (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, global::Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4, global::Com.Jalrera.Dal.Entity.ECheckMode p5, byte[] p6, byte[] p7, sbyte p8)
	{
		// The writeKeyEx signature adds [B and B to the writeKey one, so it needs its own cached
		// method ID.
		if (id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB == IntPtr.Zero)
			id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB = JNIEnv.GetMethodID (class_ref, "writeKeyEx", "(Lcom/jalrera/dal/entity/EPedKeyType;BLcom/jalrera/dal/entity/EPedKeyType;B[BLcom/jalrera/dal/entity/ECheckMode;[B[BB)V");
		IntPtr native_p4 = JNIEnv.NewArray (p4);
		IntPtr native_p6 = JNIEnv.NewArray (p6);
		// Three separate Java arrays exist during the call. Each is released below only inside its
		// own null check.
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
		JNIEnv.CallVoidMethod  (Handle, id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB, __args);
		// Copy-back and release run per array, so one null array does not skip the others.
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

#pragma warning disable 0169
	/// <summary>
	/// Handler for Java writeKeyVar, cached in its own static delegate field like the others.
	/// </summary>
	static Delegate GetWriteKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler ()
	{
		if (cb_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == null)
			cb_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBBLLL_V) n_WriteKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB);
		return cb_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	}

	/// <summary>
	/// Unlike writeKey, both sbyte values here come before the first array: p3 and p5 are the
	/// arrays and p4 is the check mode.
	/// </summary>
	static void n_WriteKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, sbyte p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p3 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		global::Com.Jalrera.Dal.Entity.ECheckMode p4 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (native_p4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p5 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// Only p3 and p5 are written back afterwards. The enum arguments are passed as wrapped
		// objects and nothing is copied back for them.
		__this.WriteKeyVar (p0, p1, p2, p3!, p4, p5!);
		if (p3 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
		if (p5 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
	}

	/// <summary>
	/// Six arguments, with array handles in slots 3 and 5.
	/// </summary>
	public unsafe void WriteKeyVar (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, sbyte p2, byte[] p3, global::Com.Jalrera.Dal.Entity.ECheckMode p4, byte[] p5)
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
		JNIEnv.CallVoidMethod  (Handle, id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB, __args);
		// Each array is copied back and then released, in that order, as in writeKey.
		if (p3 != null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
		if (p5 != null) {
			JNIEnv.CopyArray (native_p5, p5);
			JNIEnv.DeleteLocalRef (native_p5);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler for writeRSAKey, which takes only a byte and an RSAKeyInfo object.
	/// </summary>
	static Delegate GetWriteRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_Handler ()
	{
		if (cb_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ == null)
			cb_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_WriteRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_);
		return cb_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_;
	}

	/// <summary>
	/// No arrays are involved, so this callback does no copy-back.
	/// </summary>
	static void n_WriteRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Declared nullable but passed on with the null-forgiving operator, which adds no runtime
		// check.
		global::Com.Jalrera.Dal.Entity.RSAKeyInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.WriteRSAKey (p0, p1!);
	}

	/// <summary>
	/// Two arguments and no array marshalling, so no local references are created here and none
	/// need deleting.
	/// </summary>
	public unsafe void WriteRSAKey (sbyte p0, global::Com.Jalrera.Dal.Entity.RSAKeyInfo p1)
	{
		if (id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ == IntPtr.Zero)
			id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_ = JNIEnv.GetMethodID (class_ref, "writeRSAKey", "(BLcom/jalrera/dal/entity/RSAKeyInfo;)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		// The RSAKeyInfo is passed as its Java object reference.
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod  (Handle, id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_, __args);
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler for writeSM2CipherKey, whose arguments are two key types, each followed by a byte,
	/// then one array.
	/// </summary>
	static Delegate GetWriteSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBHandler ()
	{
		if (cb_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB == null)
			cb_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBLBL_V) n_WriteSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB);
		return cb_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB;
	}

	/// <summary>
	/// Only p4 needs copying back; the key types and bytes are inputs only.
	/// </summary>
	static void n_WriteSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, sbyte p3, IntPtr native_p4)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p4 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteSM2CipherKey (p0, p1, p2, p3, p4!);
		if (p4 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
	}

	/// <summary>
	/// Like writeKey, but without the check mode or the second array. The single array p4 is copied
	/// in before the call and back afterwards.
	/// </summary>
	public unsafe void WriteSM2CipherKey (global::Com.Jalrera.Dal.Entity.EPedKeyType p0, sbyte p1, global::Com.Jalrera.Dal.Entity.EPedKeyType p2, sbyte p3, byte[] p4)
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
		JNIEnv.CallVoidMethod  (Handle, id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB, __args);
		if (p4 != null) {
			JNIEnv.CopyArray (native_p4, p4);
			JNIEnv.DeleteLocalRef (native_p4);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler for writeSM2Key, whose callback takes a byte, a key type and an array in that order.
	/// </summary>
	static Delegate GetWriteSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayBHandler ()
	{
		if (cb_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB == null)
			cb_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLL_V) n_WriteSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB);
		return cb_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB;
	}

	/// <summary>
	/// p2 is wrapped, passed to the implementation and, if non-null, written back to the Java
	/// array.
	/// </summary>
	static void n_WriteSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		global::Com.Jalrera.Dal.Entity.EPedKeyType p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteSM2Key (p0, p1, p2!);
		if (p2 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
	}

	/// <summary>
	/// The key data p2 is the last argument here, after the byte and the key type.
	/// </summary>
	public unsafe void WriteSM2Key (sbyte p0, global::Com.Jalrera.Dal.Entity.EPedKeyType p1, byte[] p2)
	{
		if (id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB == IntPtr.Zero)
			id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB = JNIEnv.GetMethodID (class_ref, "writeSM2Key", "(BLcom/jalrera/dal/entity/EPedKeyType;[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		JNIEnv.CallVoidMethod  (Handle, id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB, __args);
		// Without this copy-back, bytes the Java method wrote into the array would be lost to the
		// managed caller.
		if (p2 != null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// There are two writeSaltKey overloads. Java tells them apart only by signature, ([B)V versus
	/// ([BI)V, so each has its own handler, callback, cached delegate and method ID.
	/// </summary>
	static Delegate GetWriteSaltKey_arrayBHandler ()
	{
		if (cb_writeSaltKey_arrayB == null)
			cb_writeSaltKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteSaltKey_arrayB);
		return cb_writeSaltKey_arrayB;
	}

	/// <summary>
	/// Callback for the one-argument overload, where the array is the only parameter.
	/// </summary>
	static void n_WriteSaltKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteSaltKey (p0!);
		if (p0 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
	}

	/// <summary>
	/// One-argument overload, with the array handle as the only JValue slot.
	/// </summary>
	public unsafe void WriteSaltKey (byte[] p0)
	{
		if (id_writeSaltKey_arrayB == IntPtr.Zero)
			id_writeSaltKey_arrayB = JNIEnv.GetMethodID (class_ref, "writeSaltKey", "([B)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod  (Handle, id_writeSaltKey_arrayB, __args);
		if (p0 != null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	static Delegate GetWriteSaltKey_arrayBIHandler ()
	{
		if (cb_writeSaltKey_arrayBI == null)
			cb_writeSaltKey_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteSaltKey_arrayBI);
		return cb_writeSaltKey_arrayBI;
	}

	/// <summary>
	/// Same shape as the one-argument callback, plus the int p1, which arrives as a plain value
	/// with no marshalling.
	/// </summary>
	static void n_WriteSaltKey_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p0 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteSaltKey (p0!, p1);
		if (p0 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
	}

	public unsafe void WriteSaltKey (byte[] p0, int p1)
	{
		if (id_writeSaltKey_arrayBI == IntPtr.Zero)
			id_writeSaltKey_arrayBI = JNIEnv.GetMethodID (class_ref, "writeSaltKey", "([BI)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod  (Handle, id_writeSaltKey_arrayBI, __args);
		if (p0 != null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler for writeStackUKPTKey, whose callback takes a byte, two arrays and two more bytes.
	/// </summary>
	static Delegate GetWriteStackUKPTKey_BarrayBarrayBBBHandler ()
	{
		if (cb_writeStackUKPTKey_BarrayBarrayBBB == null)
			cb_writeStackUKPTKey_BarrayBarrayBBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBB_V) n_WriteStackUKPTKey_BarrayBarrayBBB);
		return cb_writeStackUKPTKey_BarrayBarrayBBB;
	}

	/// <summary>
	/// p1 and p2 arrive as separate managed copies, while p0, p3 and p4 are plain bytes.
	/// </summary>
	static void n_WriteStackUKPTKey_BarrayBarrayBBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, sbyte p4)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? p1 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? p2 = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteStackUKPTKey (p0, p1!, p2!, p3, p4);
		if (p1 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
		if (p2 != null)
			global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
	}

	/// <summary>
	/// Both arrays round-trip: copied into Java before the call, then copied back and released
	/// after it, each independently.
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
		// The two trailing bytes go in slots 3 and 4 after both array handles, matching
		// (B[B[BBB)V.
		JNIEnv.CallVoidMethod  (Handle, id_writeStackUKPTKey_BarrayBarrayBBB, __args);
		if (p1 != null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		if (p2 != null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Handler for writeTIK. It builds and caches a delegate over n_WriteTIK_BBBarrayB, the
	/// callback Java reaches when it calls writeTIK on a managed implementation.
	/// </summary>
	static Delegate GetWriteTIK_BBBarrayBHandler ()
	{
		if (cb_writeTIK_BBBarrayB == null)
			cb_writeTIK_BBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBL_V) n_WriteTIK_BBBarrayB);
		return cb_writeTIK_BBBarrayB;
	}

}
}

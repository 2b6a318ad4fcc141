/*
 * Connects the IPedKeyIsolation interface to a Java object in both directions. For calls from
 * managed code, each public method looks up its Java method ID on first use and keeps it in a
 * static field. It then packs the arguments into a stack-allocated JValue block and calls through
 * JNIEnv. For calls from Java, each static Get…Handler builds and caches a delegate around an n_
 * callback. That callback finds the managed target from the Java handle, converts the arguments
 * and forwards the call. Strings and byte arrays become Java local references for the call, and
 * array contents are copied back afterwards so changes made by the callee reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {
		/// <summary>
		/// A null p0 is passed as a null Java reference. Otherwise the enum object's existing
		/// handle is passed, so no new local reference is made and nothing has to be deleted
		/// afterwards.
		/// </summary>
		public unsafe void SetPort (global::Com.Jalrera.Dal.Entity.EUartPort? p0)
		{
			// The lookup runs against class_ref only while the cached ID is still zero. Every
			// later call on any instance reuses the static field, so the signature string has to
			// match the Java method exactly or the lookup fails.
			if (id_setPort_Lcom_jalrera_dal_entity_EUartPort_ == IntPtr.Zero)
				id_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNIEnv.GetMethodID (class_ref, "setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V");
			// stackalloc places the argument block on the stack, where it lives only for this call
			// and is never freed by hand. Its length has to equal the parameter count in the JNI
			// signature, here one.
			JValue* __args = stackalloc JValue [1];
			// The cast to Java.Lang.Object is what exposes Handle, which JValue wraps as a JNI
			// object reference.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// CallVoidMethod dispatches virtually on this object's handle, so the Java class's own
			// setPort implementation runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setPort_Lcom_jalrera_dal_entity_EUartPort_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The delegate type name encodes the native shape: _JniMarshal_PPZL_V means two pointers
		/// (JNI env and this), a boolean, an object reference, and a void return. It is created
		/// once and then held in a static field, which also keeps it reachable for as long as
		/// native code may call it.
		/// </summary>
		static Delegate GetShowInputBox_ZLjava_lang_String_Handler ()
		{
			if (cb_showInputBox_ZLjava_lang_String_ is null)
				cb_showInputBox_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_ShowInputBox_ZLjava_lang_String_);
			return cb_showInputBox_ZLjava_lang_String_;
		}

		/// <summary>
		/// Java calls into this when showInputBox is invoked on a Java object whose implementation
		/// is managed. The boolean arrives as a plain bool and the string as a raw JNI handle.
		/// </summary>
		static void n_ShowInputBox_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the handle owned by the Java caller, so the lookup neither
			// deletes nor takes over the reference. The ! asserts that a managed peer is found for
			// it.
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string's contents are copied into a managed string. The Java reference stays
			// with the caller, which is why it is not deleted here.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowInputBox (p0, p1!);
		}
#pragma warning restore 0169

		public unsafe void ShowInputBox (bool p0, string? p1)
		{
			if (id_showInputBox_ZLjava_lang_String_ == IntPtr.Zero)
				id_showInputBox_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "showInputBox", "(ZLjava/lang/String;)V");
			// NewString makes a Java string local reference that this method owns until the
			// DeleteLocalRef below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The Java call runs while native_p1 is still valid. Deleting the reference first
			// would hand Java a dead handle.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_showInputBox_ZLjava_lang_String_, __args);
			// Releasing right after the call stops local references from building up in the JNI
			// local reference table when this is called in a loop on a thread that does not return
			// to Java.
			JNIEnv.DeleteLocalRef (native_p1);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern as the other handlers. PPBBL_V stands for env, this, two Java bytes
		/// (sbyte here), a reference, and void.
		/// </summary>
		static Delegate GetShowStr_BBLjava_lang_String_Handler ()
		{
			if (cb_showStr_BBLjava_lang_String_ is null)
				cb_showStr_BBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_ShowStr_BBLjava_lang_String_);
			return cb_showStr_BBLjava_lang_String_;
		}

		/// <summary>
		/// The two sbyte values map one to one onto the Java byte parameters, so their range is
		/// −128 to 127. Only the string needs converting.
		/// </summary>
		static void n_ShowStr_BBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ShowStr (p0, p1, p2!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both sbyte arguments go in as JValue bytes without conversion, and the string gets the
		/// same create-call-delete handling as ShowInputBox.
		/// </summary>
		public unsafe void ShowStr (sbyte p0, sbyte p1, string? p2)
		{
			if (id_showStr_BBLjava_lang_String_ == IntPtr.Zero)
				id_showStr_BBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "showStr", "(BBLjava/lang/String;)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_showStr_BBLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the five-argument verifyCipherPin. PPBLLBI_L is env, this, byte, string
		/// reference, key reference, byte, int, and an object return, the byte array.
		/// </summary>
		static Delegate GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIHandler ()
		{
			if (cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI is null)
				cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBI_L) n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI);
			return cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;
		}

		/// <summary>
		/// The managed result has to go back to Java as a JNI handle, so the returned IntPtr is a
		/// Java array reference, not the managed array.
		/// </summary>
		static IntPtr n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The key object is resolved from its handle without taking ownership. A null Java key
			// gives null here.
			global::Com.Jalrera.Dal.Entity.RSAPinKey? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.VerifyCipherPin (p0, p1!, p2!, p3, p4);
			// NewArray copies the managed bytes into a new Java byte[], and its reference is
			// returned to the Java caller. With a 16-byte result, Java receives a new 16-element
			// byte[].
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature (BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BI)[B matches this
		/// overload's parameters in order: sbyte, string, key, sbyte, int, returning byte[].
		/// </summary>
		public unsafe byte[] VerifyCipherPin (sbyte p0, string? p1, global::Com.Jalrera.Dal.Entity.RSAPinKey? p2, sbyte p3, int p4)
		{
			if (id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI == IntPtr.Zero)
				id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI = JNIEnv.GetMethodID (class_ref, "verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BI)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null key is sent as a null Java reference. Otherwise its existing handle is used
			// and no local reference is created.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// CallObjectMethod returns a local reference to the Java byte[]. TransferLocalRef lets
			// GetArray copy it into a managed array and release that reference, so no
			// DeleteLocalRef is needed for the result.
			byte[] __rm = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The string reference is released only after the result has been read, and the
			// managed copy is then returned.
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// This overload differs from the one above only by a trailing int (BII rather than BI). It
		/// therefore needs its own delegate, callback and method ID fields, since each JNI
		/// signature resolves to a different Java method.
		/// </summary>
		static Delegate GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIIHandler ()
		{
			if (cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII is null)
				cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBII_L) n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII);
			return cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
		}

		/// <summary>
		/// Same path as the five-argument callback, with p5 passed through as a plain int.
		/// </summary>
		static IntPtr n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4, int p5)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.RSAPinKey? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.VerifyCipherPin (p0, p1!, p2!, p3, p4, p5);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Builds a six-slot argument block. Swapping the order of p4 and p5 would still match the
		/// signature and compile, but Java would read the two ints in the wrong places.
		/// </summary>
		public unsafe byte[] VerifyCipherPin (sbyte p0, string? p1, global::Com.Jalrera.Dal.Entity.RSAPinKey? p2, sbyte p3, int p4, int p5)
		{
			if (id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII == IntPtr.Zero)
				id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII = JNIEnv.GetMethodID (class_ref, "verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BII)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (p5);
			byte[] __rm = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for verifyPlainPin with signature (BLjava/lang/String;BI)[B. PPBLBI_L is env,
		/// this, byte, string, byte, int, and an object return.
		/// </summary>
		static Delegate GetVerifyPlainPin_BLjava_lang_String_BIHandler ()
		{
			if (cb_verifyPlainPin_BLjava_lang_String_BI is null)
				cb_verifyPlainPin_BLjava_lang_String_BI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLBI_L) n_VerifyPlainPin_BLjava_lang_String_BI);
			return cb_verifyPlainPin_BLjava_lang_String_BI;
		}

		/// <summary>
		/// Unlike VerifyCipherPin there is no key object. Only the string needs converting before
		/// the managed implementation is called.
		/// </summary>
		static IntPtr n_VerifyPlainPin_BLjava_lang_String_BI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2, int p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.VerifyPlainPin (p0, p1!, p2, p3);
			// The managed byte[] result is copied into a new Java array whose reference goes back
			// to Java.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Four JValues in the order byte, string, byte, int, matching the cached signature.
		/// </summary>
		public unsafe byte[] VerifyPlainPin (sbyte p0, string? p1, sbyte p2, int p3)
		{
			if (id_verifyPlainPin_BLjava_lang_String_BI == IntPtr.Zero)
				id_verifyPlainPin_BLjava_lang_String_BI = JNIEnv.GetMethodID (class_ref, "verifyPlainPin", "(BLjava/lang/String;BI)[B");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// The Java result is copied into a managed byte[] and its local reference is released
			// in the same step.
			byte[] __rm = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_verifyPlainPin_BLjava_lang_String_BI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// The trailing extra int gives this overload the separate BII signature, and with it
		/// separate cached fields.
		/// </summary>
		static Delegate GetVerifyPlainPin_BLjava_lang_String_BIIHandler ()
		{
			if (cb_verifyPlainPin_BLjava_lang_String_BII is null)
				cb_verifyPlainPin_BLjava_lang_String_BII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLBII_L) n_VerifyPlainPin_BLjava_lang_String_BII);
			return cb_verifyPlainPin_BLjava_lang_String_BII;
		}

		/// <summary>
		/// Identical to the four-argument callback except for p4, which is forwarded unchanged.
		/// </summary>
		static IntPtr n_VerifyPlainPin_BLjava_lang_String_BII (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2, int p3, int p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.VerifyPlainPin (p0, p1!, p2, p3, p4);
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Five-slot argument block. Only the string gets a new local reference, so it is the only
		/// one deleted afterwards.
		/// </summary>
		public unsafe byte[] VerifyPlainPin (sbyte p0, string? p1, sbyte p2, int p3, int p4)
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
			byte[] __rm = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_verifyPlainPin_BLjava_lang_String_BII, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for writeAesDUKPTTIK with signature (BB[B[BB[B)V. PPBBLLBL_V lists the two
		/// bytes, two arrays, a byte and a third array.
		/// </summary>
		static Delegate GetWriteAesDUKPTTIK_BBarrayBarrayBBarrayBHandler ()
		{
			if (cb_writeAesDUKPTTIK_BBarrayBarrayBBarrayB is null)
				cb_writeAesDUKPTTIK_BBarrayBarrayBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLLBL_V) n_WriteAesDUKPTTIK_BBarrayBarrayBBarrayB);
			return cb_writeAesDUKPTTIK_BBarrayBarrayBBarrayB;
		}

		static void n_WriteAesDUKPTTIK_BBarrayBarrayBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3, sbyte p4, IntPtr native_p5)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java byte[] is copied into a new managed array, and a null Java array gives
			// null.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p5 = (byte[]?) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Arrays are handed over as copies, so anything the implementation writes into them
			// goes only to the managed copies at this point.
			__this.WriteAesDUKPTTIK (p0, p1, p2!, p3!, p4, p5!);
			// The copy-back stage pushes managed changes into the original Java arrays so the Java
			// caller sees them. For example, if the implementation overwrites all 16 bytes of p2,
			// the Java array receives those same 16 bytes. Null arrays are skipped because nothing
			// was made for them.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
		}
#pragma warning restore 0169

		public unsafe void WriteAesDUKPTTIK (sbyte p0, sbyte p1, byte[]? p2, byte[]? p3, sbyte p4, byte[]? p5)
		{
			if (id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB == IntPtr.Zero)
				id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB = JNIEnv.GetMethodID (class_ref, "writeAesDUKPTTIK", "(BB[B[BB[B)V");
			// NewArray copies each managed array into a new Java byte[] local reference that this
			// method owns.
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
			// The Java method receives the copies, so changes it makes to them are not yet visible
			// in p2, p3 or p5.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB, __args);
			// After the call each Java array is copied back into its managed array, giving in-out
			// behaviour, and then its local reference is released. A null argument has no copy to
			// read back.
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

#pragma warning disable 0169
		/// <summary>
		/// Handler for the writeAesKey overload with four leading bytes. PPBBBBLLL_V covers the
		/// four bytes, an array, a mode object and a second array.
		/// </summary>
		static Delegate GetWriteAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayBHandler ()
		{
			if (cb_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB is null)
				cb_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBBLLL_V) n_WriteAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB);
			return cb_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
		}

		static void n_WriteAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr native_p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p4 = (byte[]?) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The check-mode object is resolved from its handle and needs no copy-back, because
			// objects cross by reference while byte arrays cross by copying.
			global::Com.Jalrera.Dal.Entity.EAesCheckMode? p5 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (native_p5, JniHandleOwnership.DoNotTransfer);
			byte[]? p6 = (byte[]?) JNIEnv.GetArray (native_p6, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Only the two arrays, p4 and p6, are copied back into the Java arrays below.
			__this.WriteAesKey (p0, p1, p2, p3, p4!, p5!, p6!);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			if (p6 != null)
				JNIEnv.CopyArray (p6, native_p6);
		}
#pragma warning restore 0169

		public unsafe void WriteAesKey (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[]? p4, global::Com.Jalrera.Dal.Entity.EAesCheckMode? p5, byte[]? p6)
		{
			if (id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB == IntPtr.Zero)
				id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeAesKey", "(BBBB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V");
			// Only p4 and p6 get new local references. p5 reuses the enum object's existing
			// handle.
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			// As with the other object arguments, a null mode becomes a null Java reference.
			__args [5] = new JValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			__args [6] = new JValue (native_p6);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB, __args);
			// Copy-back and release run per array, so a null p4 does not stop p6 from being
			// handled.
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
		/// Overload of writeAesKey that starts with a key-type object instead of four bytes, so it
		/// has its own signature, delegate and ID fields. PPLBBLLL_V is object, byte, byte, array,
		/// object, array.
		/// </summary>
		static Delegate GetWriteAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayBHandler ()
		{
			if (cb_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB is null)
				cb_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBBLLL_V) n_WriteAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB);
			return cb_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
		}

		static void n_WriteAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, sbyte p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both enum arguments, p0 and p4, are resolved from handles without ownership. Only
			// the byte arrays p3 and p5 need copying.
			global::Com.Jalrera.Dal.Entity.EPedKeyType? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeyType> (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EAesCheckMode? p4 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAesCheckMode> (native_p4, JniHandleOwnership.DoNotTransfer);
			byte[]? p5 = (byte[]?) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// After this returns, only p3 and p5 are written back to Java. The two enum objects
			// are shared references and need no copy.
			__this.WriteAesKey (p0!, p1, p2, p3!, p4!, p5!);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
		}
#pragma warning restore 0169

		public unsafe void WriteAesKey (global::Com.Jalrera.Dal.Entity.EPedKeyType? p0, sbyte p1, sbyte p2, byte[]? p3, global::Com.Jalrera.Dal.Entity.EAesCheckMode? p4, byte[]? p5)
		{
			if (id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB == IntPtr.Zero)
				id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeAesKey", "(Lcom/jalrera/dal/entity/EPedKeyType;BB[BLcom/jalrera/dal/entity/EAesCheckMode;[B)V");
			// Arrays p3 and p5 are copied into new Java arrays. p0 and p4 pass their own handles
			// further down.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB, __args);
			// The Java method's changes to the arrays are copied into p3 and p5, then the local
			// references are released.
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
		/// Handler for writeCipherKey with signature (BB[B[BB)V. PPBBLLB_V is byte, byte, array,
		/// array, byte.
		/// </summary>
		static Delegate GetWriteCipherKey_BBarrayBarrayBBHandler ()
		{
			if (cb_writeCipherKey_BBarrayBarrayBB is null)
				cb_writeCipherKey_BBarrayBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLLB_V) n_WriteCipherKey_BBarrayBarrayBB);
			return cb_writeCipherKey_BBarrayBarrayBB;
		}

		/// <summary>
		/// Same pattern as the other array callbacks: copy in, call the managed implementation,
		/// then copy back p2 and p3 when they are non-null.
		/// </summary>
		static void n_WriteCipherKey_BBarrayBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3, sbyte p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteCipherKey (p0, p1, p2!, p3!, p4);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two arrays go out as new Java copies, and both are read back and released after the
		/// call.
		/// </summary>
		public unsafe void WriteCipherKey (sbyte p0, sbyte p1, byte[]? p2, byte[]? p3, sbyte p4)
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
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_writeCipherKey_BBarrayBarrayBB, __args);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for writeKey. PPLBLBLLL_V matches its Java parameters in
		/// order: key type, byte, key type, byte, byte[], check mode, byte[], with a void return.
		/// </summary>
		static Delegate GetWriteKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler ()
		{
			if (cb_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB is null)
				cb_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBLBLLL_V) n_WriteKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB);
			return cb_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
		}
#pragma warning restore 0169
	}
}

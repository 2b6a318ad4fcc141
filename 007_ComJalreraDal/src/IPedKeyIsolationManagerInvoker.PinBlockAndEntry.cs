/*
 * Connects managed code to a Java object implementing the key-isolation PED interface, in both
 * directions. Each public method looks up its Java method ID once and caches it in a static field.
 * It then turns strings and byte arrays into JNI local references, packs every argument into a
 * stack-allocated JValue buffer and calls the Java method on this object's handle. Afterwards it
 * copies each passed byte array back, so changes made on the Java side reach the caller. Each n_
 * method does the reverse for calls arriving from Java: it wraps the raw handles, calls the
 * interface member, copies arrays back into the Java arrays and returns the result as a new local
 * reference. The Get...Handler methods create those n_ delegates on first use and keep them in
 * static cb_ fields, which later calls reuse.
 */
using System;
using Com.Jalrera.Dal.Entity;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	internal partial class IPedKeyIsolationManagerInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.IPedKeyIsolationManager {

		/// <summary>
		/// Calls the Java getPinBlock on this object and returns its byte array. p2 crosses as a
		/// copy and is refreshed afterwards, so its contents after the call reflect what the Java
		/// side left in its array.
		/// </summary>
		unsafe public byte[] GetPinBlock (sbyte p0, string p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4)
		{
			const string __id = "getPinBlock.(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B";
			// A JNI method ID stays valid while the class is loaded, so the lookup runs only while
			// the cached field is still zero and later calls skip it.
			if (id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == IntPtr.Zero) {
				id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getPinBlock", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B");
			}

			// Creates a JNI local reference to a Java copy of p1, released once the Java call
			// returns.
			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			// The Java array holds a copy of p2, so edits the Java method makes to it stay
			// invisible to the caller until the copy-back below.
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			// Five slots, one per Java parameter in declaration order. The buffer lives on the
			// stack and vanishes when the method returns, so nothing here needs freeing.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// A null p3 is sent as a null Java reference instead of throwing. Otherwise the handle
			// of the wrapped Java object is passed.
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : p3.Handle);
			__args [4] = new JValue (p4);
			// TransferLocalRef hands the returned local reference to GetArray, which owns it from
			// then on while building a new managed byte array from the Java one.
			byte[] __ret = (byte[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The string's local reference is freed right after the call, since each JNI frame
			// holds only a limited number of local references.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			// Copy-back runs only for a non-null p2. For example, if Java overwrote the first 8
			// bytes of a 16-byte array, those 8 new bytes appear in the caller's p2 and the other
			// 8 keep their old values.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate the runtime registers for Java calls to getPinBlockSM4, creating it
		/// on first use. Holding it in a static field keeps it alive for as long as native code may
		/// call it.
		/// </summary>
		static Delegate GetGetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_IHandler ()
		{
			if (cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == null)
				cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLLI_L) n_GetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I);
			return cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
		}

		/// <summary>
		/// Entry point when Java calls getPinBlockSM4 on a managed implementation. It unwraps this
		/// and each argument, calls the managed GetPinBlockSM4 and returns the result as a new Java
		/// byte array.
		/// </summary>
		static IntPtr n_GetPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, int p4)
		{
			// DoNotTransfer leaves every incoming reference owned by the JNI caller, which frees
			// it when the call returns, so this method never deletes them.
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// p2 is a managed copy of the Java array, and the managed implementation works on this
			// copy.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EPinBlockMode p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPinBlockMode> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			// The returned managed array is copied into a fresh Java array whose local reference
			// becomes the JNI return value.
			IntPtr __ret = JNIEnv.NewArray (__this.GetPinBlockSM4 (p0, p1, p2, p3, p4));
			// Pushes any in-place changes the managed implementation made to p2 back into the
			// caller's Java array. This mirrors the copy-back in the outbound methods.
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshals exactly like GetPinBlock but targets getPinBlockSM4. The two share parameter
		/// types, argument order, null handling and copy-back rules, and differ only in the Java
		/// method and cached ID they use.
		/// </summary>
		unsafe public byte[] GetPinBlockSM4 (sbyte p0, string p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EPinBlockMode p3, int p4)
		{
			const string __id = "getPinBlockSM4.(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B";
			// Cached in its own static field, separate from getPinBlock's ID, so each method
			// resolves its ID once on its own.
			if (id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I == IntPtr.Zero) {
				id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getPinBlockSM4", "(BLjava/lang/String;[BLcom/jalrera/dal/entity/EPinBlockMode;I)[B");
			}

			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// As in GetPinBlock, a null mode becomes a null Java reference.
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : p3.Handle);
			__args [4] = new JValue (p4);
			byte[] __ret = (byte[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			// native_p1 was already freed after the call. native_p2 is freed here, only after its
			// contents have been copied into p2.
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for getPinBlockStackUKPT on first use. Its marshal type
		/// carries a byte in the fourth argument position where the getPinBlock callbacks carry a
		/// reference.
		/// </summary>
		static Delegate GetGetPinBlockStackUKPT_BLjava_lang_String_arrayBBIHandler ()
		{
			if (cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI == null)
				cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBI_L) n_GetPinBlockStackUKPT_BLjava_lang_String_arrayBBI);
			return cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;
		}

		/// <summary>
		/// Here p3 is a plain byte, so only the string and the array need unwrapping, and only p2
		/// is copied back.
		/// </summary>
		static IntPtr n_GetPinBlockStackUKPT_BLjava_lang_String_arrayBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.GetPinBlockStackUKPT (p0, p1, p2, p3, p4));
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Five arguments. p0 and p3 cross as Java bytes with no conversion, since sbyte and the
		/// JNI byte are both signed 8-bit values.
		/// </summary>
		unsafe public byte[] GetPinBlockStackUKPT (sbyte p0, string p1, byte[] p2, sbyte p3, int p4)
		{
			const string __id = "getPinBlockStackUKPT.(BLjava/lang/String;[BBI)[B";
			if (id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI == IntPtr.Zero) {
				id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI = Android.Runtime.JNIEnv.GetMethodID (class_ref, "getPinBlockStackUKPT", "(BLjava/lang/String;[BBI)[B");
			}

			IntPtr native_p1 = Android.Runtime.JNIEnv.NewString (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// p3 is a value, not a reference, so it needs no null check or handle lookup.
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			byte[] __ret = (byte[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The string copy is freed first; the array is released only after its copy-back
			// below.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for idKeyCalc on first use; its marshal type takes a byte
		/// and three references and returns a reference.
		/// </summary>
		static Delegate GetIdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_Handler ()
		{
			if (cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ == null)
				cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLL_L) n_IdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_);
			return cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;
		}

		/// <summary>
		/// Both p1 and p2 are arrays here, so both are unwrapped before the managed call and both
		/// are written back afterwards.
		/// </summary>
		static IntPtr n_IdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.NewArray (__this.IdKeyCalc (p0, p1, p2, p3));
			// Copy-back follows parameter order, and each step is skipped when Java passed that
			// array as null.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends two byte arrays and a mode object. Both arrays are copied back after the call, so
		/// the caller sees changes the Java side makes to either one.
		/// </summary>
		unsafe public byte[] IdKeyCalc (sbyte p0, byte[] p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode p3)
		{
			const string __id = "idKeyCalc.(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B";
			if (id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ == IntPtr.Zero) {
				id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "idKeyCalc", "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B");
			}

			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			// Four slots for four parameters. This method has no string argument to create or
			// free.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// A null mode object is sent as a null Java reference.
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : p3.Handle);
			// The result is read before the arrays are copied back, so the two steps do not depend
			// on each other.
			byte[] __ret = (byte[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for incAesDUKPTKsn. The _V marshal type marks a void return, so the callback
		/// hands nothing back to Java.
		/// </summary>
		static Delegate GetIncAesDUKPTKsn_BHandler ()
		{
			if (cb_incAesDUKPTKsn_B == null)
				cb_incAesDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_IncAesDUKPTKsn_B);
			return cb_incAesDUKPTKsn_B;
		}

		/// <summary>
		/// Receives a single byte and forwards it. With no references to convert, there is nothing
		/// to free or copy back.
		/// </summary>
		static void n_IncAesDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IncAesDUKPTKsn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// One byte argument, no return value and no local references, so the call needs no
		/// cleanup.
		/// </summary>
		unsafe public void IncAesDUKPTKsn (sbyte p0)
		{
			const string __id = "incAesDUKPTKsn.(B)V";
			if (id_incAesDUKPTKsn_B == IntPtr.Zero) {
				id_incAesDUKPTKsn_B = Android.Runtime.JNIEnv.GetMethodID (class_ref, "incAesDUKPTKsn", "(B)V");
			}

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallVoidMethod is used because the Java signature ends in V; the object-returning
			// call would not match it.
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_incAesDUKPTKsn_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate for incDUKPTKsn, cached apart from the one for
		/// incAesDUKPTKsn.
		/// </summary>
		static Delegate GetIncDUKPTKsn_BHandler ()
		{
			if (cb_incDUKPTKsn_B == null)
				cb_incDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_IncDUKPTKsn_B);
			return cb_incDUKPTKsn_B;
		}

		/// <summary>
		/// Same shape as the incAesDUKPTKsn callback: a byte is forwarded and nothing is returned.
		/// </summary>
		static void n_IncDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IncDUKPTKsn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Matches IncAesDUKPTKsn but resolves and caches its own method ID, so the two calls never
		/// share state.
		/// </summary>
		unsafe public void IncDUKPTKsn (sbyte p0)
		{
			const string __id = "incDUKPTKsn.(B)V";
			if (id_incDUKPTKsn_B == IntPtr.Zero) {
				id_incDUKPTKsn_B = Android.Runtime.JNIEnv.GetMethodID (class_ref, "incDUKPTKsn", "(B)V");
			}

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_incDUKPTKsn_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for inputPin on first use. Its marshal type takes a
		/// reference, a long and a byte and returns nothing.
		/// </summary>
		static Delegate GetInputPin_Ljava_lang_String_JBHandler ()
		{
			if (cb_inputPin_Ljava_lang_String_JB == null)
				cb_inputPin_Ljava_lang_String_JB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJB_V) n_InputPin_Ljava_lang_String_JB);
			return cb_inputPin_Ljava_lang_String_JB;
		}

		/// <summary>
		/// p1 arrives as a Java long (J), which maps straight onto the 64-bit C# long.
		/// </summary>
		static void n_InputPin_Ljava_lang_String_JB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The string is copied into a managed string; the Java reference stays owned by the
			// caller.
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.InputPin (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a string, a 64-bit long and a byte to the void Java method inputPin. The string's
		/// local reference is the only resource to release.
		/// </summary>
		unsafe public void InputPin (string p0, long p1, sbyte p2)
		{
			const string __id = "inputPin.(Ljava/lang/String;JB)V";
			if (id_inputPin_Ljava_lang_String_JB == IntPtr.Zero) {
				id_inputPin_Ljava_lang_String_JB = Android.Runtime.JNIEnv.GetMethodID (class_ref, "inputPin", "(Ljava/lang/String;JB)V");
			}

			IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_inputPin_Ljava_lang_String_JB, __args);
			// Freed once Java no longer needs the argument. No array is involved, so nothing is
			// copied back.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for inputStr on first use; all four inputs are primitives
		/// and the return is a reference.
		/// </summary>
		static Delegate GetInputStr_BBBIHandler ()
		{
			if (cb_inputStr_BBBI == null)
				cb_inputStr_BBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBI_L) n_InputStr_BBBI);
			return cb_inputStr_BBBI;
		}

		/// <summary>
		/// All four inputs are primitives, so only the managed string result needs converting, into
		/// a new local Java string reference.
		/// </summary>
		static IntPtr n_InputStr_BBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, int p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.InputStr (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends three bytes and an int and returns the Java method's string result as a managed
		/// string.
		/// </summary>
		unsafe public string InputStr (sbyte p0, sbyte p1, sbyte p2, int p3)
		{
			const string __id = "inputStr.(BBBI)Ljava/lang/String;";
			if (id_inputStr_BBBI == IntPtr.Zero) {
				id_inputStr_BBBI = Android.Runtime.JNIEnv.GetMethodID (class_ref, "inputStr", "(BBBI)Ljava/lang/String;");
			}

			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// TransferLocalRef lets GetString take over the returned reference, so this method
			// leaves no local reference behind.
			return Android.Runtime.JNIEnv.GetString (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_inputStr_BBBI, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for keyCalcMac on first use.
		/// </summary>
		static Delegate GetKeyCalcMac_BBarrayBBHandler ()
		{
			if (cb_keyCalcMac_BBarrayBB == null)
				cb_keyCalcMac_BBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLB_L) n_KeyCalcMac_BBarrayBB);
			return cb_keyCalcMac_BBarrayBB;
		}

		/// <summary>
		/// The third argument is the only array, so it is the only value unwrapped and written
		/// back.
		/// </summary>
		static IntPtr n_KeyCalcMac_BBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.KeyCalcMac (p0, p1, p2, p3));
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two bytes, one byte array and a byte. Only the array is converted, copied back and
		/// freed.
		/// </summary>
		unsafe public byte[] KeyCalcMac (sbyte p0, sbyte p1, byte[] p2, sbyte p3)
		{
			const string __id = "keyCalcMac.(BB[BB)[B";
			if (id_keyCalcMac_BBarrayBB == IntPtr.Zero) {
				id_keyCalcMac_BBarrayBB = Android.Runtime.JNIEnv.GetMethodID (class_ref, "keyCalcMac", "(BB[BB)[B");
			}

			// Java gets a copy of p2; the caller's array changes only through the copy-back after
			// the call.
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			byte[] __ret = (byte[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_keyCalcMac_BBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for m1AuthorityDiversified on first use; its marshal type
		/// ends in V for a void return.
		/// </summary>
		static Delegate GetM1AuthorityDiversified_BBBBarrayBHandler ()
		{
			if (cb_m1AuthorityDiversified_BBBBarrayB == null)
				cb_m1AuthorityDiversified_BBBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBBL_V) n_M1AuthorityDiversified_BBBBarrayB);
			return cb_m1AuthorityDiversified_BBBBarrayB;
		}

		/// <summary>
		/// Nothing is returned to Java. The copy-back into native_p4 is the only way data flows
		/// from this callback to the Java caller.
		/// </summary>
		static void n_M1AuthorityDiversified_BBBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr native_p4)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p4 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.M1AuthorityDiversified (p0, p1, p2, p3, p4);
			if (p4 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p4, native_p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Void call whose only data path back to the caller is the copy-back into p4 after the
		/// Java method returns.
		/// </summary>
		unsafe public void M1AuthorityDiversified (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4)
		{
			const string __id = "m1AuthorityDiversified.(BBBB[B)V";
			if (id_m1AuthorityDiversified_BBBBarrayB == IntPtr.Zero) {
				id_m1AuthorityDiversified_BBBBarrayB = Android.Runtime.JNIEnv.GetMethodID (class_ref, "m1AuthorityDiversified", "(BBBB[B)V");
			}

			// p4 is the fifth and last argument, so its array is placed in the final slot below.
			IntPtr native_p4 = Android.Runtime.JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			Android.Runtime.JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_m1AuthorityDiversified_BBBBarrayB, __args);
			// The copy-back runs even though the Java method returns nothing, since p4 is the only
			// channel for changed data.
			if (p4 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p4, p4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for this recover method on first use; its marshal type
		/// takes two bytes and a reference and returns a reference.
		/// </summary>
		static Delegate GetJalreraCARecover_BBarrayBHandler ()
		{
			if (cb_jalreraCARecover_BBarrayB == null)
				cb_jalreraCARecover_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_JalreraCARecover_BBarrayB);
			return cb_jalreraCARecover_BBarrayB;
		}

		/// <summary>
		/// Callback for jalreraCARecover. The result array and the in-place contents of p2 both go back
		/// to Java.
		/// </summary>
		static IntPtr n_JalreraCARecover_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unwrapped without taking ownership; the managed method works on this copy, which is
			// then written back.
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.JalreraCARecover (p0, p1, p2));
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends two bytes and a byte array and returns a byte array. The array is copied back into
		/// p2 after the result is read.
		/// </summary>
		unsafe public byte[] JalreraCARecover (sbyte p0, sbyte p1, byte[] p2)
		{
			const string __id = "jalreraCARecover.(BB[B)[B";
			if (id_jalreraCARecover_BBarrayB == IntPtr.Zero) {
				id_jalreraCARecover_BBarrayB = Android.Runtime.JNIEnv.GetMethodID (class_ref, "jalreraCARecover", "(BB[B)[B");
			}

			// Java gets a copy of p2; the copy-back below is what makes Java's changes visible to
			// the caller.
			IntPtr native_p2 = Android.Runtime.JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			byte[] __ret = (byte[]) Android.Runtime.JNIEnv.GetArray (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_jalreraCARecover_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p2, p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate for pinEndGetAesDukptPin on first use.
		/// </summary>
		static Delegate GetPinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler ()
		{
			if (cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == null)
				cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLB_L) n_PinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B);
			return cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		}

		/// <summary>
		/// Unwraps the array and the algorithm type, calls the managed method and returns its
		/// result object to Java.
		/// </summary>
		static IntPtr n_PinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EAlgorithmType p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The result is a Java-backed object, not an array. ToLocalJniHandle therefore returns
			// a new local reference to its existing Java peer instead of copying data.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PinEndGetAesDukptPin (p0, p1, p2, p3));
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a DUKPTResult object rather than a byte array. p1 is still copied back after the
		/// call, like the array arguments elsewhere in this class.
		/// </summary>
		unsafe public global::Com.Jalrera.Dal.Entity.DUKPTResult PinEndGetAesDukptPin (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.EAlgorithmType p2, sbyte p3)
		{
			const string __id = "pinEndGetAesDukptPin.(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;";
			if (id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == IntPtr.Zero) {
				id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = Android.Runtime.JNIEnv.GetMethodID (class_ref, "pinEndGetAesDukptPin", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;");
			}

			IntPtr native_p1 = Android.Runtime.JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null algorithm type is sent as a null Java reference.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : p2.Handle);
			__args [3] = new JValue (p3);
			// GetObject wraps the returned reference as a DUKPTResult. Through TransferLocalRef it
			// also takes over the job of releasing that reference.
			global::Com.Jalrera.Dal.Entity.DUKPTResult __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		/// <summary>
		/// Caches the callback delegate for pinEndGetDukptPin. It stays null until the handler
		/// below first runs.
		/// </summary>
		static Delegate cb_pinEndGetDukptPin_BarrayBB;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches that delegate on first use, so later registrations reuse the same
		/// instance.
		/// </summary>
		static Delegate GetPinEndGetDukptPin_BarrayBBHandler ()
		{
			if (cb_pinEndGetDukptPin_BarrayBB == null)
				cb_pinEndGetDukptPin_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndGetDukptPin_BarrayBB);
			return cb_pinEndGetDukptPin_BarrayBB;
		}

		/// <summary>
		/// Unwraps the single array argument, calls the managed PinEndGetDukptPin and returns its
		/// result object to Java.
		/// </summary>
		static IntPtr n_PinEndGetDukptPin_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is an object, so ToLocalJniHandle returns a reference to its Java peer
			// rather than a copied array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PinEndGetDukptPin (p0, p1, p2));
			// Writes any changes the managed method made to p1 back into the Java array when Java
			// supplied one.
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169
	}
}

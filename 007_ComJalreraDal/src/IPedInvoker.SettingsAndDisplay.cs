/*
 * Forwards calls on the managed IPed interface to the Java object referenced by Handle through
 * JNI, and lets Java call managed IPed implementations through native callbacks. Each public
 * method looks up its Java method ID once, by name and JNI signature, and caches it in a static
 * field. It then packs its arguments into a stack-allocated JValue array and invokes the method
 * with CallVoidMethod or CallObjectMethod. Each Get...Handler method lazily builds and caches a
 * delegate for its n_ counterpart. When Java invokes that delegate, the n_ method wraps the
 * incoming JNI references without taking ownership, calls the same-named member on the managed
 * IPed, and turns any byte[] result into a new Java array.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	internal partial class IPedInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPed {

		/// <summary>
		/// Passes one Java byte; sbyte covers -128..127, so a code such as 0x80 must be written as
		/// (sbyte)0x80, which is -128 and reaches Java with the same bit pattern.
		/// </summary>
		public unsafe void SetDoubleTapKeyboardLanguage (sbyte p0)
		{
			// The ID is fetched only while the cached field is still IntPtr.Zero, and later calls
			// reuse it, so the name and "(B)V" must match the Java declaration exactly or the
			// first call fails.
			if (id_setDoubleTapKeyboardLanguage_B == IntPtr.Zero)
				id_setDoubleTapKeyboardLanguage_B = JNIEnv.GetMethodID (class_ref, "setDoubleTapKeyboardLanguage", "(B)V");
			// stackalloc keeps the argument block on this call's stack; it only has to live until
			// CallVoidMethod returns, which happens before this method exits.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// JNI instance calls dispatch virtually, so an override in the Java object's actual
			// class is what runs.
			JNIEnv.CallVoidMethod  (Handle, id_setDoubleTapKeyboardLanguage_B, __args);
		}

		/// <summary>
		/// Builds the delegate for n_SetExMode_I on first request and returns the same cached
		/// instance afterwards, so the static field keeps it referenced.
		/// </summary>
		static Delegate GetSetExMode_IHandler ()
		{
			if (cb_setExMode_I == null)
				cb_setExMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetExMode_I);
			return cb_setExMode_I;
		}

		/// <summary>
		/// Java reaches this through the delegate above; jnienv and native__this come first, then
		/// the Java int argument.
		/// </summary>
		static void n_SetExMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves the reference owned by the JNI caller, so nothing here deletes
			// it; the ! asserts the lookup found a managed IPed.
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls through the interface, so whichever class implements IPed for that handle
			// supplies the behaviour.
			__this.SetExMode (p0);
		}

		/// <summary>
		/// Same pattern as SetDoubleTapKeyboardLanguage, but passes a 32-bit int under "(I)V".
		/// </summary>
		public unsafe void SetExMode (int p0)
		{
			if (id_setExMode_I == IntPtr.Zero)
				id_setExMode_I = JNIEnv.GetMethodID (class_ref, "setExMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setExMode_I, __args);
		}

		/// <summary>
		/// The delegate type given to CreateDelegate must fit n_SetFunctionKey_B exactly: two
		/// IntPtr values, then an sbyte, with a void return.
		/// </summary>
		static Delegate GetSetFunctionKey_BHandler ()
		{
			if (cb_setFunctionKey_B == null)
				cb_setFunctionKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetFunctionKey_B);
			return cb_setFunctionKey_B;
		}

		static void n_SetFunctionKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFunctionKey (p0);
		}

		/// <summary>
		/// Byte overload of setFunctionKey; the summary on the EFuncKeyMode overload explains how
		/// the two are told apart.
		/// </summary>
		public unsafe void SetFunctionKey (sbyte p0)
		{
			if (id_setFunctionKey_B == IntPtr.Zero)
				id_setFunctionKey_B = JNIEnv.GetMethodID (class_ref, "setFunctionKey", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setFunctionKey_B, __args);
		}

		/// <summary>
		/// The EFuncKeyMode overload caches its delegate in its own field, because its native
		/// parameter list differs from the byte overload's.
		/// </summary>
		static Delegate GetSetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_Handler ()
		{
			if (cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ == null)
				cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_);
			return cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
		}

		static void n_SetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The mode arrives as a JNI reference and is wrapped as a managed EFuncKeyMode; the
			// result is typed nullable and forwarded without a null check.
			global::Com.Jalrera.Dal.Entity.EFuncKeyMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFuncKeyMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFunctionKey (p0);
		}

		/// <summary>
		/// This overload and the sbyte one share the Java name setFunctionKey. They are told apart
		/// only by their JNI signatures, "(B)V" and "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V".
		/// </summary>
		public unsafe void SetFunctionKey (global::Com.Jalrera.Dal.Entity.EFuncKeyMode? p0)
		{
			if (id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ == IntPtr.Zero)
				id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ = JNIEnv.GetMethodID (class_ref, "setFunctionKey", "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V");
			JValue* __args = stackalloc JValue [1];
			// A JValue built from a Java object wrapper carries that object's existing handle, so
			// no new local reference is made and none has to be deleted.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_, __args);
		}

		/// <summary>
		/// The listener type is nested in the Java IPed type, which is why its JNI name is written
		/// "IPed$IPedInputPinListener".
		/// </summary>
		static Delegate GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler ()
		{
			if (cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ == null)
				cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_);
			return cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
		}

		static void n_SetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener reference is wrapped as a managed IPedPedInputPinListener that points
			// at the same Java listener object.
			global::Com.Jalrera.Dal.IPedPedInputPinListener p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedPedInputPinListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetInputPinListener (p0);
		}

		/// <summary>
		/// Passes the listener's handle under the nested-type signature; the '$' form has to match
		/// the one the handler above uses.
		/// </summary>
		public unsafe void SetInputPinListener (global::Com.Jalrera.Dal.IPedPedInputPinListener? p0)
		{
			if (id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ == IntPtr.Zero)
				id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ = JNIEnv.GetMethodID (class_ref, "setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_, __args);
		}

		static Delegate GetSetIntervalTime_IIHandler ()
		{
			if (cb_setIntervalTime_II == null)
				cb_setIntervalTime_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetIntervalTime_II);
			return cb_setIntervalTime_II;
		}

		static void n_SetIntervalTime_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIntervalTime (p0, p1);
		}

		public unsafe void SetIntervalTime (int p0, int p1)
		{
			if (id_setIntervalTime_II == IntPtr.Zero)
				id_setIntervalTime_II = JNIEnv.GetMethodID (class_ref, "setIntervalTime", "(II)V");
			// The slots are filled in signature order; swapping the indices would swap the two
			// values Java receives.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_setIntervalTime_II, __args);
		}

		/// <summary>
		/// The cast type differs from the void handlers because this callback returns a reference,
		/// the byte[] result.
		/// </summary>
		static Delegate GetSetKeyBoardLayout_ZLjava_lang_String_Handler ()
		{
			if (cb_setKeyBoardLayout_ZLjava_lang_String_ == null)
				cb_setKeyBoardLayout_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_SetKeyBoardLayout_ZLjava_lang_String_);
			return cb_setKeyBoardLayout_ZLjava_lang_String_;
		}

		/// <summary>
		/// Returns an IntPtr because the Java method returns "[B"; the managed result is copied
		/// into a new Java array before it is returned.
		/// </summary>
		static IntPtr n_SetKeyBoardLayout_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java string's characters into a managed string; the parameter
			// is typed nullable and is forwarded as is.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// NewArray allocates a Java byte[] and copies the managed bytes into it, and that
			// reference is what Java receives as the return value.
			var __ret = JNIEnv.NewArray (__this.SetKeyBoardLayout (p0, p1));
			return __ret;
		}

		/// <summary>
		/// For example, SetKeyBoardLayout(true, s) calls setKeyBoardLayout with Z=true and s, and
		/// returns the bytes Java produced as a managed byte[].
		/// </summary>
		public unsafe byte[]? SetKeyBoardLayout (bool p0, string? p1)
		{
			if (id_setKeyBoardLayout_ZLjava_lang_String_ == IntPtr.Zero)
				id_setKeyBoardLayout_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setKeyBoardLayout", "(ZLjava/lang/String;)[B");
			// A managed string has no Java counterpart, so NewString creates one, and this method
			// owns the local reference it returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// TransferLocalRef hands the returned local reference to GetArray, which copies the
			// elements into a managed byte[] and releases the reference.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_setKeyBoardLayout_ZLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Deleted only after CallObjectMethod has returned; deleting it before the call would
			// leave __args[1] holding a freed reference.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Shares a delegate type with the String overload, because both take a boolean and a
		/// reference and return a reference.
		/// </summary>
		static Delegate GetSetKeyBoardLayout_ZLjava_util_LinkedHashMap_Handler ()
		{
			if (cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ == null)
				cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_SetKeyBoardLayout_ZLjava_util_LinkedHashMap_);
			return cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
		}

		static IntPtr n_SetKeyBoardLayout_ZLjava_util_LinkedHashMap_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The map stays a Java object, wrapped as Java.Util.LinkedHashMap; it is not converted
			// into a .NET dictionary.
			global::Java.Util.LinkedHashMap? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.LinkedHashMap> (native_p1, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewArray (__this.SetKeyBoardLayout (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Same call shape as the String overload, but the map is already a Java object, so no
		/// temporary reference is created and nothing is deleted afterwards.
		/// </summary>
		public unsafe byte[]? SetKeyBoardLayout (bool p0, global::Java.Util.LinkedHashMap? p1)
		{
			if (id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ == IntPtr.Zero)
				id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ = JNIEnv.GetMethodID (class_ref, "setKeyBoardLayout", "(ZLjava/util/LinkedHashMap;)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		/// <summary>
		/// Like the other byte setters, the callback takes a single sbyte after the two JNI
		/// pointers.
		/// </summary>
		static Delegate GetSetKeyboard_BHandler ()
		{
			if (cb_setKeyboard_B == null)
				cb_setKeyboard_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetKeyboard_B);
			return cb_setKeyboard_B;
		}

		static void n_SetKeyboard_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboard (p0);
		}

		/// <summary>
		/// Forwards one Java byte under "(B)V"; values above 127 must be passed as their negative
		/// sbyte equivalents, for example 255 as -1.
		/// </summary>
		public unsafe void SetKeyboard (sbyte p0)
		{
			if (id_setKeyboard_B == IntPtr.Zero)
				id_setKeyboard_B = JNIEnv.GetMethodID (class_ref, "setKeyboard", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setKeyboard_B, __args);
		}

		/// <summary>
		/// The boolean setters share one delegate shape, but each caches its own instance in its
		/// own field.
		/// </summary>
		static Delegate GetSetKeyboardLayoutLandscape_ZHandler ()
		{
			if (cb_setKeyboardLayoutLandscape_Z == null)
				cb_setKeyboardLayoutLandscape_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardLayoutLandscape_Z);
			return cb_setKeyboardLayoutLandscape_Z;
		}

		static void n_SetKeyboardLayoutLandscape_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboardLayoutLandscape (p0);
		}

		/// <summary>
		/// The bool is packed as a Java boolean to match the Z in "(Z)V".
		/// </summary>
		public unsafe void SetKeyboardLayoutLandscape (bool p0)
		{
			if (id_setKeyboardLayoutLandscape_Z == IntPtr.Zero)
				id_setKeyboardLayoutLandscape_Z = JNIEnv.GetMethodID (class_ref, "setKeyboardLayoutLandscape", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setKeyboardLayoutLandscape_Z, __args);
		}

		static Delegate GetSetKeyboardRandom_ZHandler ()
		{
			if (cb_setKeyboardRandom_Z == null)
				cb_setKeyboardRandom_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardRandom_Z);
			return cb_setKeyboardRandom_Z;
		}

		static void n_SetKeyboardRandom_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboardRandom (p0);
		}

		/// <summary>
		/// Same boolean forwarding as SetKeyboardLayoutLandscape, using the separately cached
		/// setKeyboardRandom ID.
		/// </summary>
		public unsafe void SetKeyboardRandom (bool p0)
		{
			if (id_setKeyboardRandom_Z == IntPtr.Zero)
				id_setKeyboardRandom_Z = JNIEnv.GetMethodID (class_ref, "setKeyboardRandom", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setKeyboardRandom_Z, __args);
		}

		/// <summary>
		/// The native form of setOfflinePinMode takes two bytes and a byte-array reference.
		/// </summary>
		static Delegate GetSetOfflinePinMode_BBarrayBHandler ()
		{
			if (cb_setOfflinePinMode_BBarrayB == null)
				cb_setOfflinePinMode_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_SetOfflinePinMode_BBarrayB);
			return cb_setOfflinePinMode_BBarrayB;
		}

		static void n_SetOfflinePinMode_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array's contents into a new managed array; the result is typed
			// nullable.
			var p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed implementation may change p2's elements, and at this point those changes
			// exist only in the managed copy.
			__this.SetOfflinePinMode (p0, p1, p2);
			// Writes the managed elements back into the Java array, so Java sees what the
			// implementation changed; a null p2 skips the copy.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		/// <summary>
		/// Treats p2 as an in-out buffer: its bytes go to Java, and whatever Java writes into the
		/// array is copied back into p2 after the call.
		/// </summary>
		public unsafe void SetOfflinePinMode (sbyte p0, sbyte p1, byte[]? p2)
		{
			if (id_setOfflinePinMode_BBarrayB == IntPtr.Zero)
				id_setOfflinePinMode_BBarrayB = JNIEnv.GetMethodID (class_ref, "setOfflinePinMode", "(BB[B)V");
			// Allocates a Java byte[] holding a copy of p2 before the call.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_setOfflinePinMode_BBarrayB, __args);
			// Copy-back and release run only for a non-null p2, because there is no managed array
			// to fill otherwise.
			if (p2 != null) {
				// Without this copy, the caller would see only the bytes it sent, not the ones
				// Java wrote.
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate GetSetPinMute_ZHandler ()
		{
			if (cb_setPinMute_Z == null)
				cb_setPinMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPinMute_Z);
			return cb_setPinMute_Z;
		}

		static void n_SetPinMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPinMute (p0);
		}

		public unsafe void SetPinMute (bool p0)
		{
			if (id_setPinMute_Z == IntPtr.Zero)
				id_setPinMute_Z = JNIEnv.GetMethodID (class_ref, "setPinMute", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setPinMute_Z, __args);
		}

		static Delegate GetSetPinVolume_IHandler ()
		{
			if (cb_setPinVolume_I == null)
				cb_setPinVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPinVolume_I);
			return cb_setPinVolume_I;
		}

		static void n_SetPinVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPinVolume (p0);
		}

		/// <summary>
		/// The int goes through unchanged; no range check is made here, so any Int32 value,
		/// negatives included, reaches Java.
		/// </summary>
		public unsafe void SetPinVolume (int p0)
		{
			if (id_setPinVolume_I == IntPtr.Zero)
				id_setPinVolume_I = JNIEnv.GetMethodID (class_ref, "setPinVolume", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setPinVolume_I, __args);
		}

		/// <summary>
		/// setPort takes an EUartPort object reference rather than a primitive.
		/// </summary>
		static Delegate GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler ()
		{
			if (cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ == null)
				cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPort_Lcom_jalrera_dal_entity_EUartPort_);
			return cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		}

		static void n_SetPort_Lcom_jalrera_dal_entity_EUartPort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Jalrera.Dal.Entity.EUartPort? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPort (p0);
		}

		/// <summary>
		/// The port is passed as its JNI handle, and no null check is made on p0.
		/// </summary>
		public unsafe void SetPort (global::Com.Jalrera.Dal.Entity.EUartPort? p0)
		{
			if (id_setPort_Lcom_jalrera_dal_entity_EUartPort_ == IntPtr.Zero)
				id_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNIEnv.GetMethodID (class_ref, "setPort", "(Lcom/jalrera/dal/entity/EUartPort;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setPort_Lcom_jalrera_dal_entity_EUartPort_, __args);
		}

		/// <summary>
		/// This delegate returns void, unlike the setKeyBoardLayout handlers, which also take a
		/// boolean and a reference.
		/// </summary>
		static Delegate GetShowInputBox_ZLjava_lang_String_Handler ()
		{
			if (cb_showInputBox_ZLjava_lang_String_ == null)
				cb_showInputBox_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_ShowInputBox_ZLjava_lang_String_);
			return cb_showInputBox_ZLjava_lang_String_;
		}

		static void n_ShowInputBox_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowInputBox (p0, p1);
		}

		/// <summary>
		/// The temporary Java string for p1 is needed only for the duration of the call.
		/// </summary>
		public unsafe void ShowInputBox (bool p0, string? p1)
		{
			if (id_showInputBox_ZLjava_lang_String_ == IntPtr.Zero)
				id_showInputBox_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "showInputBox", "(ZLjava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_showInputBox_ZLjava_lang_String_, __args);
			// Released right after the void call; no managed code refers to the Java string
			// afterwards.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// The showStr callback takes two bytes, then a string reference.
		/// </summary>
		static Delegate GetShowStr_BBLjava_lang_String_Handler ()
		{
			if (cb_showStr_BBLjava_lang_String_ == null)
				cb_showStr_BBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_ShowStr_BBLjava_lang_String_);
			return cb_showStr_BBLjava_lang_String_;
		}

		static void n_ShowStr_BBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ShowStr (p0, p1, p2);
		}

		/// <summary>
		/// Sends two bytes and a string; the order p0, p1, p2 follows "(BBLjava/lang/String;)V".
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
			JNIEnv.CallVoidMethod  (Handle, id_showStr_BBLjava_lang_String_, __args);
			// Deleted once the call returns, as in ShowInputBox.
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Builds and caches the delegate for the five-argument verifyCipherPin callback.
		/// </summary>
		static Delegate GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIHandler ()
		{
			if (cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI == null)
				cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBI_L) n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI);
			return cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;
		}

		/// <summary>
		/// The five native arguments follow
		/// "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BI)[B". The returned IntPtr is a
		/// fresh local reference to the result array, or zero when the implementation returns null.
		/// </summary>
		static IntPtr n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The key is wrapped, not copied, so the implementation works on the same Java
			// RSAPinKey object.
			global::Com.Jalrera.Dal.Entity.RSAPinKey? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewArray (__this.VerifyCipherPin (p0, p1, p2, p3, p4));
			return __ret;
		}

		/// <summary>
		/// Sends a byte, a string, a key object, a byte and an int, and returns the byte[] Java
		/// produces, copied into a managed array.
		/// </summary>
		public unsafe byte[]? VerifyCipherPin (sbyte p0, string? p1, global::Com.Jalrera.Dal.Entity.RSAPinKey? p2, sbyte p3, int p4)
		{
			if (id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI == IntPtr.Zero)
				id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI = JNIEnv.GetMethodID (class_ref, "verifyCipherPin", "(BLjava/lang/String;Lcom/jalrera/dal/entity/RSAPinKey;BI)[B");
			// Only the string needs a new local reference; p2 is passed through its existing
			// handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// The call, the copy into a managed byte[] and the release of the returned reference
			// happen in one expression, as in SetKeyBoardLayout.
			byte[]? __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Deleted only after the result has been copied, so the Java string was live for the
			// whole call.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// The six-argument verifyCipherPin has its own delegate and cache field, because the extra
		/// trailing int changes the native signature.
		/// </summary>
		static Delegate GetVerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BIIHandler ()
		{
			if (cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII == null)
				cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLBII_L) n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII);
			return cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
		}

		/// <summary>
		/// Same as the five-argument callback with one more int, p5, at the end; the managed
		/// six-argument VerifyCipherPin receives all six values in order.
		/// </summary>
		static IntPtr n_VerifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3, int p4, int p5)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalrera.Dal.Entity.RSAPinKey? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java byte[] reference, which is returned to Java.
			var __ret = JNIEnv.NewArray (__this.VerifyCipherPin (p0, p1, p2, p3, p4, p5));
			return __ret;
		}

	}
}

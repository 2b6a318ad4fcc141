/*
 * Bridges a Java object that implements IPed to managed callers, and lets Java call into a managed
 * IPed, over JNI. Most members come in groups: a static delegate field, a getter that builds and
 * caches a delegate over a static n_ callback, the n_ callback that Java invokes, and an instance
 * method with a cached method-ID field that calls Java through Handle and class_ref. Outward calls
 * look up the method ID once, turn managed arrays and strings into JNI local references, and pack
 * arguments into a stack-allocated JValue block. After the call they convert the result, copy
 * arrays back and release the local references. Inward calls resolve the managed object without
 * taking ownership of the handle, convert arguments, call the managed member and return the result
 * as a new JNI reference. Byte arrays behave as in-out in both directions, so in-place changes
 * made on one side reach the caller's array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal
{

	internal partial class IPedInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.IPed {

		/// <summary>
		/// Cached JNI method ID for calcDes. It stays IntPtr.Zero until the first CalcDes call
		/// looks it up, and later calls on this instance reuse it.
		/// </summary>
		IntPtr id_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_;
		/// <summary>
		/// Holds the delegate for the Java-to-managed calcDesfireAuth path. It is static, so all
		/// instances share it and it is built on first request.
		/// </summary>
		static Delegate cb_calcDesfireAuth_BBarrayBarrayBarrayBB;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_CalcDesfireAuth_... in a delegate whose marshal type spells the callback's
		/// parameter list: two pointers (environment, this), byte, byte, three references and byte,
		/// returning a reference. Later calls return the cached instance.
		/// </summary>
		static Delegate GetCalcDesfireAuth_BBarrayBarrayBarrayBBHandler ()
		{
			if (cb_calcDesfireAuth_BBarrayBarrayBarrayBB == null)
				cb_calcDesfireAuth_BBarrayBarrayBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLLLB_L) n_CalcDesfireAuth_BBarrayBarrayBarrayBB);
			return cb_calcDesfireAuth_BBarrayBarrayBarrayBB;
		}

		/// <summary>
		/// Entry point for Java calling calcDesfireAuth on a managed implementation. The three byte
		/// arrays arrive as JNI references and are copied into managed arrays. After the managed
		/// call, their contents are written back to the Java arrays so the Java caller sees any
		/// changes. The returned managed array becomes a fresh Java array through NewArray.
		/// </summary>
		static IntPtr n_CalcDesfireAuth_BBarrayBarrayBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, sbyte p5)
		{
			// DoNotTransfer is used because the native handle belongs to the JNI caller, so the
			// wrapper must not release it.
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed call runs before the copy-back, so whatever the implementation writes
			// into p2 to p4 is what gets copied.
			var __ret = JNIEnv.NewArray (__this.CalcDesfireAuth (p0, p1, p2, p3, p4, p5));
			// Null arrays are skipped because there is nothing to copy; a null p3, for example,
			// leaves native_p3 untouched.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_calcDesfireAuth_BBarrayBarrayBarrayBB;
		/// <summary>
		/// Calls from managed code into Java. The descriptor (BB[B[B[BB)[B means byte, byte, three
		/// byte arrays and byte, returning a byte array. Java bytes are signed, hence sbyte: to
		/// pass 0xC8, a caller writes unchecked((sbyte)0xC8), which is -56.
		/// </summary>
		public unsafe byte[] CalcDesfireAuth (sbyte p0, sbyte p1, byte[] p2, byte[] p3, byte[] p4, sbyte p5)
		{
			// The method ID is looked up once against class_ref and cached in the instance field.
			// The descriptor must match the Java declaration exactly for the lookup to succeed.
			if (id_calcDesfireAuth_BBarrayBarrayBarrayBB == IntPtr.Zero)
				id_calcDesfireAuth_BBarrayBarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "calcDesfireAuth", "(BB[B[B[BB)[B");
			// Each managed array is copied into a new Java array held as a local reference.
			// Further down, these are copied back and released only for non-null inputs.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			// The argument block lives on the stack for this call only. Slot order must follow the
			// descriptor: six slots for six parameters.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (native_p4);
			__args [5] = new JValue (p5);
			// Invokes the Java object behind Handle, which may modify the arrays it receives.
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_calcDesfireAuth_BBarrayBarrayBarrayBB, __args);
			// TransferLocalRef hands the returned reference to GetArray, which copies the result
			// into a managed byte array and releases the reference. For that reason __rm needs no
			// DeleteLocalRef.
			var __rsval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copies the Java array's contents back into the caller's managed array so in-place
			// changes are visible, then frees the local reference.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
			return __rsval;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed calcHMAC path.
		/// </summary>
		static Delegate cb_calcHMAC_IarrayBI;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once. Its marshal type matches environment, this, int, reference and
		/// int, returning a reference.
		/// </summary>
		static Delegate GetCalcHMAC_IarrayBIHandler ()
		{
			if (cb_calcHMAC_IarrayBI == null)
				cb_calcHMAC_IarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILI_L) n_CalcHMAC_IarrayBI);
			return cb_calcHMAC_IarrayBI;
		}

		/// <summary>
		/// Java calling calcHMAC on a managed IPed: p1 is copied in, the managed result returns as
		/// a new Java byte array, and p1 is copied back afterwards.
		/// </summary>
		static IntPtr n_CalcHMAC_IarrayBI (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.CalcHMAC (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_calcHMAC_IarrayBI;
		/// <summary>
		/// The descriptor (I[BI)[B means int, byte array and int, returning a byte array. The flow
		/// matches CalcDesfireAuth, with a single in-out array.
		/// </summary>
		public unsafe byte[] CalcHMAC (int p0, byte[] p1, int p2)
		{
			if (id_calcHMAC_IarrayBI == IntPtr.Zero)
				id_calcHMAC_IarrayBI = JNIEnv.GetMethodID (class_ref, "calcHMAC", "(I[BI)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_calcHMAC_IarrayBI, __args);
			// Ownership of the result moves to GetArray, which copies it and frees the reference.
			var __rsval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Only a non-null p1 produced a Java array, so only then is there something to copy
			// back and release.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed calcStackUKPT path.
		/// </summary>
		static Delegate cb_calcStackUKPT_BBarrayBarrayBB;
#pragma warning disable 0169
		static Delegate GetCalcStackUKPT_BBarrayBarrayBBHandler ()
		{
			if (cb_calcStackUKPT_BBarrayBarrayBB == null)
				cb_calcStackUKPT_BBarrayBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLLB_L) n_CalcStackUKPT_BBarrayBarrayBB);
			return cb_calcStackUKPT_BBarrayBarrayBB;
		}

		/// <summary>
		/// Converts the two incoming arrays and calls the managed CalcStackUKPT. It then mirrors
		/// any changes to p2 and p3 back into the Java arrays before returning the result array.
		/// </summary>
		static IntPtr n_CalcStackUKPT_BBarrayBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3, sbyte p4)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.CalcStackUKPT (p0, p1, p2, p3, p4));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_calcStackUKPT_BBarrayBarrayBB;
		/// <summary>
		/// The descriptor (BB[B[BB)[B means byte, byte, two byte arrays and byte, returning a byte
		/// array. The five JValue slots follow that order.
		/// </summary>
		public unsafe byte[] CalcStackUKPT (sbyte p0, sbyte p1, byte[] p2, byte[] p3, sbyte p4)
		{
			if (id_calcStackUKPT_BBarrayBarrayBB == IntPtr.Zero)
				id_calcStackUKPT_BBarrayBarrayBB = JNIEnv.GetMethodID (class_ref, "calcStackUKPT", "(BB[B[BB)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			__args [4] = new JValue (p4);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_calcStackUKPT_BBarrayBarrayBB, __args);
			var __rsval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copy-back happens after the result has been read, and each local array reference is
			// deleted right after its copy.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __rsval;
		}

		/// <summary>
		/// Cached delegate for cancelInput, which takes no arguments and returns nothing.
		/// </summary>
		static Delegate cb_cancelInput;
#pragma warning disable 0169
		static Delegate GetCancelInputHandler ()
		{
			if (cb_cancelInput == null)
				cb_cancelInput = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelInput);
			return cb_cancelInput;
		}

		/// <summary>
		/// Parameterless Java-to-managed callback: it resolves the managed object and forwards the
		/// call.
		/// </summary>
		static void n_CancelInput (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CancelInput ();
		}
#pragma warning restore 0169

		IntPtr id_cancelInput;
		/// <summary>
		/// The descriptor ()V means no parameters and a void return, so CallVoidMethod runs without
		/// a JValue block.
		/// </summary>
		public void CancelInput ()
		{
			if (id_cancelInput == IntPtr.Zero)
				id_cancelInput = JNIEnv.GetMethodID (class_ref, "cancelInput", "()V");
			JNIEnv.CallVoidMethod (Handle, id_cancelInput);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed challengeWICKey path.
		/// </summary>
		static Delegate cb_challengeWICKey_BBarrayBarrayB;
#pragma warning disable 0169
		static Delegate GetChallengeWICKey_BBarrayBarrayBHandler ()
		{
			if (cb_challengeWICKey_BBarrayBarrayB == null)
				cb_challengeWICKey_BBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLL_L) n_ChallengeWICKey_BBarrayBarrayB);
			return cb_challengeWICKey_BBarrayBarrayB;
		}

		/// <summary>
		/// Both incoming arrays are copied into managed arrays and passed to ChallengeWICKey. They
		/// are written back afterwards so the Java caller sees any in-place changes.
		/// </summary>
		static IntPtr n_ChallengeWICKey_BBarrayBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = JNIEnv.NewArray (__this.ChallengeWICKey (p0, p1, p2, p3));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_challengeWICKey_BBarrayBarrayB;
		/// <summary>
		/// The descriptor (BB[B[B)[B means byte, byte and two byte arrays, returning a byte array.
		/// </summary>
		public unsafe byte[] ChallengeWICKey (sbyte p0, sbyte p1, byte[] p2, byte[] p3)
		{
			if (id_challengeWICKey_BBarrayBarrayB == IntPtr.Zero)
				id_challengeWICKey_BBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "challengeWICKey", "(BB[B[B)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_challengeWICKey_BBarrayBarrayB, __args);
			// The result is converted before the argument arrays are copied back and freed.
			var __rsval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __rsval;
		}

		/// <summary>
		/// Cached delegate for clearScreen.
		/// </summary>
		static Delegate cb_clearScreen;
#pragma warning disable 0169
		static Delegate GetClearScreenHandler ()
		{
			if (cb_clearScreen == null)
				cb_clearScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearScreen);
			return cb_clearScreen;
		}

		static void n_ClearScreen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearScreen ();
		}
#pragma warning restore 0169

		IntPtr id_clearScreen;
		/// <summary>
		/// Forwards to the Java clearScreen method with no arguments; the descriptor is ()V.
		/// </summary>
		public void ClearScreen ()
		{
			if (id_clearScreen == IntPtr.Zero)
				id_clearScreen = JNIEnv.GetMethodID (class_ref, "clearScreen", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clearScreen);
		}

		/// <summary>
		/// Cached delegate for deriveKeyBySecureData. The marshal type ends in _V because the
		/// method returns nothing.
		/// </summary>
		static Delegate cb_deriveKeyBySecureData_BBBBBarrayBB;
#pragma warning disable 0169
		static Delegate GetDeriveKeyBySecureData_BBBBBarrayBBHandler ()
		{
			if (cb_deriveKeyBySecureData_BBBBBarrayBB == null)
				cb_deriveKeyBySecureData_BBBBBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBBBLB_V) n_DeriveKeyBySecureData_BBBBBarrayBB);
			return cb_deriveKeyBySecureData_BBBBBarrayBB;
		}

		/// <summary>
		/// There is no result to return, so the only work after the managed call is copying p5 back
		/// into the Java array.
		/// </summary>
		static void n_DeriveKeyBySecureData_BBBBBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, IntPtr native_p5, sbyte p6)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p5 = (byte[]) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.DeriveKeyBySecureData (p0, p1, p2, p3, p4, p5, p6);
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
		}
#pragma warning restore 0169

		IntPtr id_deriveKeyBySecureData_BBBBBarrayBB;
		/// <summary>
		/// The descriptor (BBBBB[BB)V means five bytes, one byte array and one byte, with a void
		/// return. Seven slots follow that order, and p5 is the only value copied back.
		/// </summary>
		public unsafe void DeriveKeyBySecureData (sbyte p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6)
		{
			if (id_deriveKeyBySecureData_BBBBBarrayBB == IntPtr.Zero)
				id_deriveKeyBySecureData_BBBBBarrayBB = JNIEnv.GetMethodID (class_ref, "deriveKeyBySecureData", "(BBBBB[BB)V");
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (p6);
			JNIEnv.CallVoidMethod (Handle, id_deriveKeyBySecureData_BBBBBarrayBB, __args);
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Cached delegate for erase; the _Z ending marks a boolean result.
		/// </summary>
		static Delegate cb_erase;
#pragma warning disable 0169
		static Delegate GetEraseHandler ()
		{
			if (cb_erase == null)
				cb_erase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Erase);
			return cb_erase;
		}

		/// <summary>
		/// The managed bool goes straight back to Java, since a primitive needs no handle
		/// conversion.
		/// </summary>
		static bool n_Erase (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Erase ();
		}
#pragma warning restore 0169

		IntPtr id_erase;
		/// <summary>
		/// The descriptor ()Z means no arguments and a boolean result, which CallBooleanMethod
		/// reads.
		/// </summary>
		public bool Erase ()
		{
			if (id_erase == IntPtr.Zero)
				id_erase = JNIEnv.GetMethodID (class_ref, "erase", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_erase);
		}

		/// <summary>
		/// Cached delegate for eraseKey.
		/// </summary>
		static Delegate cb_eraseKey_BB;
#pragma warning disable 0169
		static Delegate GetEraseKey_BBHandler ()
		{
			if (cb_eraseKey_BB == null)
				cb_eraseKey_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_EraseKey_BB);
			return cb_eraseKey_BB;
		}

		static void n_EraseKey_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EraseKey (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_eraseKey_BB;
		/// <summary>
		/// The descriptor (BB)V means two bytes and no result. Only primitives are marshalled, so
		/// no local references need freeing.
		/// </summary>
		public unsafe void EraseKey (sbyte p0, sbyte p1)
		{
			if (id_eraseKey_BB == IntPtr.Zero)
				id_eraseKey_BB = JNIEnv.GetMethodID (class_ref, "eraseKey", "(BB)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_eraseKey_BB, __args);
		}

		/// <summary>
		/// Cached delegate for eraseKeyEx.
		/// </summary>
		static Delegate cb_eraseKeyEx_B;
#pragma warning disable 0169
		static Delegate GetEraseKeyEx_BHandler ()
		{
			if (cb_eraseKeyEx_B == null)
				cb_eraseKeyEx_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_EraseKeyEx_B);
			return cb_eraseKeyEx_B;
		}

		static void n_EraseKeyEx_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EraseKeyEx (p0);
		}
#pragma warning restore 0169

		IntPtr id_eraseKeyEx_B;
		/// <summary>
		/// One byte argument and a void return; the descriptor is (B)V.
		/// </summary>
		public unsafe void EraseKeyEx (sbyte p0)
		{
			if (id_eraseKeyEx_B == IntPtr.Zero)
				id_eraseKeyEx_B = JNIEnv.GetMethodID (class_ref, "eraseKeyEx", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_eraseKeyEx_B, __args);
		}

		/// <summary>
		/// Cached delegate for evolveStackUKPT.
		/// </summary>
		static Delegate cb_evolveStackUKPT_B;
#pragma warning disable 0169
		static Delegate GetEvolveStackUKPT_BHandler ()
		{
			if (cb_evolveStackUKPT_B == null)
				cb_evolveStackUKPT_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_EvolveStackUKPT_B);
			return cb_evolveStackUKPT_B;
		}

		static void n_EvolveStackUKPT_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EvolveStackUKPT (p0);
		}
#pragma warning restore 0169

		IntPtr id_evolveStackUKPT_B;
		/// <summary>
		/// Same shape as EraseKeyEx: one byte in, nothing out.
		/// </summary>
		public unsafe void EvolveStackUKPT (sbyte p0)
		{
			if (id_evolveStackUKPT_B == IntPtr.Zero)
				id_evolveStackUKPT_B = JNIEnv.GetMethodID (class_ref, "evolveStackUKPT", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_evolveStackUKPT_B, __args);
		}

		/// <summary>
		/// Cached delegate for genCSR, which takes and returns a Java String.
		/// </summary>
		static Delegate cb_genCSR_BBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGenCSR_BBLjava_lang_String_Handler ()
		{
			if (cb_genCSR_BBLjava_lang_String_ == null)
				cb_genCSR_BBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_GenCSR_BBLjava_lang_String_);
			return cb_genCSR_BBLjava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is copied into a managed string. The managed result is turned
		/// into a new Java string for the return.
		/// </summary>
		static IntPtr n_GenCSR_BBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GenCSR (p0, p1, p2));
		}
#pragma warning restore 0169

		IntPtr id_genCSR_BBLjava_lang_String_;
		/// <summary>
		/// The descriptor (BBLjava/lang/String;)Ljava/lang/String; means two bytes and a String,
		/// returning a String.
		/// </summary>
		public unsafe string GenCSR (sbyte p0, sbyte p1, string p2)
		{
			if (id_genCSR_BBLjava_lang_String_ == IntPtr.Zero)
				id_genCSR_BBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "genCSR", "(BBLjava/lang/String;)Ljava/lang/String;");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_genCSR_BBLjava_lang_String_, __args);
			// GetString takes over the returned local reference. The argument string's reference
			// is deleted afterwards without a null check, unlike the array cases.
			var __rsval = JNIEnv.GetString (__rm, JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_p2);
			return __rsval;
		}

		/// <summary>
		/// Cached delegate for genRSAKey; the S in the marshal type is a Java short.
		/// </summary>
		static Delegate cb_genRSAKey_BBSB;
#pragma warning disable 0169
		static Delegate GetGenRSAKey_BBSBHandler ()
		{
			if (cb_genRSAKey_BBSB == null)
				cb_genRSAKey_BBSB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBSB_V) n_GenRSAKey_BBSB);
			return cb_genRSAKey_BBSB;
		}

		static void n_GenRSAKey_BBSB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, short p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GenRSAKey (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_genRSAKey_BBSB;
		/// <summary>
		/// The descriptor (BBSB)V means byte, byte, short and byte. p2 is a C# short because a Java
		/// short is 16-bit signed (-32768 to 32767), so 2048 fits but 40000 does not.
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

		/// <summary>
		/// Cached delegate for genSM2KeyPair.
		/// </summary>
		static Delegate cb_genSM2KeyPair_I;
#pragma warning disable 0169
		static Delegate GetGenSM2KeyPair_IHandler ()
		{
			if (cb_genSM2KeyPair_I == null)
				cb_genSM2KeyPair_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GenSM2KeyPair_I);
			return cb_genSM2KeyPair_I;
		}

		/// <summary>
		/// The result is a Java object, so the managed SM2KeyPair is turned into a local JNI handle
		/// with ToLocalJniHandle rather than NewArray.
		/// </summary>
		static IntPtr n_GenSM2KeyPair_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GenSM2KeyPair (p0));
		}
#pragma warning restore 0169

		IntPtr id_genSM2KeyPair_I;
		/// <summary>
		/// The descriptor (I)Lcom/jalrera/dal/entity/SM2KeyPair; means int in, object out. The
		/// returned local reference goes to GetObject with TransferLocalRef, so the wrapper takes
		/// ownership of it.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.SM2KeyPair GenSM2KeyPair (int p0)
		{
			if (id_genSM2KeyPair_I == IntPtr.Zero)
				id_genSM2KeyPair_I = JNIEnv.GetMethodID (class_ref, "genSM2KeyPair", "(I)Lcom/jalrera/dal/entity/SM2KeyPair;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_genSM2KeyPair_I, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (__rm, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for getAesDUKPTKsn.
		/// </summary>
		static Delegate cb_getAesDUKPTKsn_B;
#pragma warning disable 0169
		static Delegate GetGetAesDUKPTKsn_BHandler ()
		{
			if (cb_getAesDUKPTKsn_B == null)
				cb_getAesDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_GetAesDUKPTKsn_B);
			return cb_getAesDUKPTKsn_B;
		}

		/// <summary>
		/// No arrays come in, so nothing is copied back; only the result array is created.
		/// </summary>
		static IntPtr n_GetAesDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetAesDUKPTKsn (p0));
		}
#pragma warning restore 0169

		IntPtr id_getAesDUKPTKsn_B;
		/// <summary>
		/// The descriptor (B)[B means one byte in and a byte array out, which GetArray converts and
		/// releases.
		/// </summary>
		public unsafe byte[] GetAesDUKPTKsn (sbyte p0)
		{
			if (id_getAesDUKPTKsn_B == IntPtr.Zero)
				id_getAesDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "getAesDUKPTKsn", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_getAesDUKPTKsn_B, __args);
			return (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getAesDUKPTMac path.
		/// </summary>
		static Delegate cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
#pragma warning disable 0169
		static Delegate GetGetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler ()
		{
			if (cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == null)
				cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLB_L) n_GetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B);
			return cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		}

		/// <summary>
		/// Takes a byte, a byte array, an EAlgorithmType object and a byte. The array is copied
		/// into managed memory and back after the call, and the EAlgorithmType reference is wrapped
		/// with DoNotTransfer because the caller owns it. The result goes back through
		/// ToLocalJniHandle, as it is a Java object rather than an array.
		/// </summary>
		static IntPtr n_GetAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EAlgorithmType p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p2, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.ToLocalJniHandle (__this.GetAesDUKPTMac (p0, p1, p2, p3));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Java-to-managed callback for calcDes. It copies p1 in, wraps the EPedDesMode reference
		/// without taking ownership, calls CalcDes, and copies p1 back after building the result
		/// array.
		/// </summary>
		static IntPtr n_CalcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.IPed __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPed> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Jalrera.Dal.Entity.EPedDesMode p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedDesMode> (native_p2, JniHandleOwnership.DoNotTransfer);
			var __ret = JNIEnv.NewArray (__this.CalcDes (p0, p1, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The descriptor (B[BLcom/jalrera/dal/entity/EPedDesMode;)[B means byte, byte array and
		/// EPedDesMode object, returning a byte array. It uses the method-ID field declared at the
		/// top of the class.
		/// </summary>
		public unsafe byte[] CalcDes (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.EPedDesMode p2)
		{
			if (id_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_ == IntPtr.Zero)
				id_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_ = JNIEnv.GetMethodID (class_ref, "calcDes", "(B[BLcom/jalrera/dal/entity/EPedDesMode;)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null mode goes to Java as a null reference (IntPtr.Zero). Otherwise the wrapper's
			// existing handle is passed directly, so no local reference is created or deleted for
			// it.
			__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_, __args);
			var __rsval = (byte[]) JNIEnv.GetArray (__rm, JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Same in-out handling as the other arrays: changes are copied back into p1, then the
			// temporary Java array is freed.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}
	}
}

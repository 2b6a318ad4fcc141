/*
 * Lets .NET code on Android call the Java PED key isolation interface, and lets Java call back
 * into managed implementations of it. Each public method looks up its Java method ID once and
 * keeps it in a field. It then packs its arguments into a stack-allocated JValue array in the
 * order of the JNI signature, calls the Java object behind Handle and converts the result to
 * managed form. Each n_ static method runs the other way: Java reaches it through a delegate that
 * the matching Get...Handler builds once and caches, and it forwards the call to the managed
 * implementation. Byte arrays are copied across in both directions as in/out buffers.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;

using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='getPinBlockStackUKPT' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte'] and parameter[5][@type='int']]"
		[Register ("getPinBlockStackUKPT", "(BLjava/lang/String;[BBI)[B", "")]
		public unsafe byte[] GetPinBlockStackUKPT (sbyte p0, string? p1, byte[]? p2, sbyte p3, int p4)
		{
			// A zero ID means the lookup has not run yet. After the first call the cached ID is
			// reused, so the name and signature strings here must match the Java method exactly,
			// or GetMethodID fails on first use.
			if (id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI == IntPtr.Zero)
				id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI = JNIEnv.GetMethodID (class_ref, "getPinBlockStackUKPT", "(BLjava/lang/String;[BBI)[B");
			// Java byte is signed, so p0 and p3 are sbyte. To pass 0xFF, the caller must pass -1.
			// The string becomes a new Java string local reference that has to be released after
			// the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// JNIEnv.NewArray makes a Java copy of the managed buffer. The Java method works on
			// that copy, not on p2 itself.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			// There is one slot per parameter in the signature "(BLjava/lang/String;[BBI)[B":
			// byte, String, byte[], byte, int. The slot order has to follow that signature.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// TransferLocalRef hands the returned local reference to GetArray, which copies the
			// Java byte[] into a new managed array and takes over releasing that reference.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// The string reference is only needed for the duration of the call. Releasing it here
			// keeps local references from piling up when this is called many times on one thread.
			JNIEnv.DeleteLocalRef (native_p1);
			// Only a non-null p2 was turned into a Java array. Copying native_p2 back into p2
			// before the delete lets the caller see any bytes the Java side wrote into the buffer.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			// Unlike the other methods here, this one's Register attribute has an empty connector,
			// so no n_ callback is paired with it.
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only on the first request and hands back the same cached instance
		/// after that. The Register attribute on IdKeyCalc names this method as its connector.
		/// </summary>
		static Delegate GetIdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_Handler ()
		{
			// The cast to _JniMarshal_PPBLLL_L has to match the n_ method's shape: env, this, one
			// sbyte, three handles in, and a handle out.
			if (cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ == null)
				cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLL_L) n_IdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_);
			return cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;
		}

		/// <summary>
		/// Java enters managed code here. The env and this handles come first, followed by the Java
		/// arguments in signature order, with arrays and objects passed as raw handles.
		/// </summary>
		static IntPtr n_IdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			// DoNotTransfer is used because Java still owns these references during the callback.
			// The managed side only wraps them and does not free them.
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java byte[] is copied into a new managed array. A Java null comes through as
			// null.
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The enum-like argument is wrapped as a managed peer of the Java object, again
			// without taking ownership of the reference.
			global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode? p3 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode> (native_p3, JniHandleOwnership.DoNotTransfer);
			// NewArray turns the managed result into a new Java array local reference. That
			// reference becomes the return value Java receives.
			var __ret = JNIEnv.NewArray (__this.IdKeyCalc (p0, p1!, p2!, p3!));
			// The implementation works on managed copies, so any changes it made to p1 and p2 are
			// written back into the Java arrays here. This lets the Java caller see them, as it
			// would with a direct Java call.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='idKeyCalc' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='com.jalrera.dal.entity.EIdKeycCalcMode']]"
		[Register ("idKeyCalc", "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B", "GetIdKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_Handler")]
		public unsafe byte[] IdKeyCalc (sbyte p0, byte[] p1, byte[] p2, global::Com.Jalrera.Dal.Entity.EIdKeycCalcMode? p3)
		{
			// The ID is resolved once against the signature
			// "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B". Later calls reuse the cached
			// value.
			if (id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ == IntPtr.Zero)
				id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_ = JNIEnv.GetMethodID (class_ref, "idKeyCalc", "(B[B[BLcom/jalrera/dal/entity/EIdKeycCalcMode;)[B");
			// Both buffers are copied into new Java arrays before the call. After the call they
			// are copied back and released separately.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			// A null p3 is passed as a zero handle, which Java sees as null. Otherwise the Java
			// object wrapped by p3 is passed directly and is not copied.
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The returned Java byte[] is read into managed memory before the argument buffers are
			// copied back. Each of these steps works on its own reference.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Each buffer is copied back and released only if the caller supplied one. A null
			// buffer allocates nothing and so needs no cleanup.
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

#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate that Java uses to reach n_IncAesDUKPTKsn_B. It is
		/// created once per process.
		/// </summary>
		static Delegate GetIncAesDUKPTKsn_BHandler ()
		{
			if (cb_incAesDUKPTKsn_B == null)
				cb_incAesDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_IncAesDUKPTKsn_B);
			return cb_incAesDUKPTKsn_B;
		}

		/// <summary>
		/// This call returns nothing, so no result has to be marshalled back. The single byte
		/// argument arrives already converted to sbyte.
		/// </summary>
		static void n_IncAesDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Only a primitive is passed, so there are no arrays to copy back and no references to
			// release.
			__this.IncAesDUKPTKsn (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='incAesDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("incAesDUKPTKsn", "(B)V", "GetIncAesDUKPTKsn_BHandler")]
		public unsafe void IncAesDUKPTKsn (sbyte p0)
		{
			// The ID for "(B)V" is cached on the first call. With no array or string arguments,
			// this path allocates no JNI local references.
			if (id_incAesDUKPTKsn_B == IntPtr.Zero)
				id_incAesDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "incAesDUKPTKsn", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallVoidMethod is used because the Java method returns void. Any return value would
			// be thrown away.
			JNIEnv.CallVoidMethod (Handle, id_incAesDUKPTKsn_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other handlers. Its delegate type _JniMarshal_PPB_V matches a
		/// void method taking one sbyte after env and this.
		/// </summary>
		static Delegate GetIncDUKPTKsn_BHandler ()
		{
			if (cb_incDUKPTKsn_B == null)
				cb_incDUKPTKsn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_IncDUKPTKsn_B);
			return cb_incDUKPTKsn_B;
		}

		/// <summary>
		/// Forwards a Java call on the non-AES counterpart to the managed implementation. It
		/// follows the same steps as n_IncAesDUKPTKsn_B.
		/// </summary>
		static void n_IncDUKPTKsn_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IncDUKPTKsn (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='incDUKPTKsn' and count(parameter)=1 and parameter[1][@type='byte']]"
		[Register ("incDUKPTKsn", "(B)V", "GetIncDUKPTKsn_BHandler")]
		public unsafe void IncDUKPTKsn (sbyte p0)
		{
			if (id_incDUKPTKsn_B == IntPtr.Zero)
				id_incDUKPTKsn_B = JNIEnv.GetMethodID (class_ref, "incDUKPTKsn", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_incDUKPTKsn_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback that takes a string, a long and a byte. The
		/// delegate type _JniMarshal_PPLJB_V lists those three after env and this.
		/// </summary>
		static Delegate GetInputPin_Ljava_lang_String_JBHandler ()
		{
			if (cb_inputPin_Ljava_lang_String_JB == null)
				cb_inputPin_Ljava_lang_String_JB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJB_V) n_InputPin_Ljava_lang_String_JB);
			return cb_inputPin_Ljava_lang_String_JB;
		}

		/// <summary>
		/// The Java long (J) arrives as a C# long, and the Java String arrives as a handle that is
		/// converted below.
		/// </summary>
		static void n_InputPin_Ljava_lang_String_JB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is converted into a managed string, while Java keeps ownership of
			// its reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InputPin (p0!, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='inputPin' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='byte']]"
		[Register ("inputPin", "(Ljava/lang/String;JB)V", "GetInputPin_Ljava_lang_String_JBHandler")]
		public unsafe void InputPin (string p0, long p1, sbyte p2)
		{
			// The ID is resolved against "(Ljava/lang/String;JB)V": a String, then a long, then a
			// byte, in that order.
			if (id_inputPin_Ljava_lang_String_JB == IntPtr.Zero)
				id_inputPin_Ljava_lang_String_JB = JNIEnv.GetMethodID (class_ref, "inputPin", "(Ljava/lang/String;JB)V");
			// A new Java string is made from p0 and has to be released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_inputPin_Ljava_lang_String_JB, __args);
			// The string reference is released after CallVoidMethod returns, because Java reads it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback that returns a string. The _L in the delegate type
		/// marks a handle being returned to Java.
		/// </summary>
		static Delegate GetInputStr_BBBIHandler ()
		{
			if (cb_inputStr_BBBI == null)
				cb_inputStr_BBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBI_L) n_InputStr_BBBI);
			return cb_inputStr_BBBI;
		}

		/// <summary>
		/// Takes three bytes and an int from Java and returns a handle to a Java string.
		/// </summary>
		static IntPtr n_InputStr_BBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, int p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString makes a new Java local reference from the managed result, and Java
			// receives it as the return value.
			return JNIEnv.NewString (__this.InputStr (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='inputStr' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='int']]"
		[Register ("inputStr", "(BBBI)Ljava/lang/String;", "GetInputStr_BBBIHandler")]
		public unsafe string InputStr (sbyte p0, sbyte p1, sbyte p2, int p3)
		{
			// The ID is looked up once for "(BBBI)Ljava/lang/String;" and cached.
			if (id_inputStr_BBBI == IntPtr.Zero)
				id_inputStr_BBBI = JNIEnv.GetMethodID (class_ref, "inputStr", "(BBBI)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// GetString reads the returned Java string and releases its local reference through
			// TransferLocalRef.
			string? __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_inputStr_BBBI, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback with two bytes, a byte[] and a byte, which returns
		/// a byte[].
		/// </summary>
		static Delegate GetKeyCalcMac_BBarrayBBHandler ()
		{
			if (cb_keyCalcMac_BBarrayBB == null)
				cb_keyCalcMac_BBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLB_L) n_KeyCalcMac_BBarrayBB);
			return cb_keyCalcMac_BBarrayBB;
		}

		/// <summary>
		/// The byte[] argument comes in as a handle between the two leading bytes and the trailing
		/// byte, following the signature order.
		/// </summary>
		static IntPtr n_KeyCalcMac_BBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is converted to a Java array before the input buffer is copied back. Both
			// steps happen before control returns to Java.
			var __ret = JNIEnv.NewArray (__this.KeyCalcMac (p0, p1, p2!, p3));
			// This writes back any changes the implementation made to its copy of p2, so the Java
			// caller's array reflects them.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='keyCalcMac' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte']]"
		[Register ("keyCalcMac", "(BB[BB)[B", "GetKeyCalcMac_BBarrayBBHandler")]
		public unsafe byte[] KeyCalcMac (sbyte p0, sbyte p1, byte[] p2, sbyte p3)
		{
			// The ID for "(BB[BB)[B" is cached on the first call.
			if (id_keyCalcMac_BBarrayBB == IntPtr.Zero)
				id_keyCalcMac_BBarrayBB = JNIEnv.GetMethodID (class_ref, "keyCalcMac", "(BB[BB)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			// The returned Java array is copied into managed memory and its reference released.
			// Then p2 gets back whatever the Java side wrote into its copy of the buffer.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_keyCalcMac_BBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the void callback that takes four bytes and a byte[].
		/// </summary>
		static Delegate GetM1AuthorityDiversified_BBBBarrayBHandler ()
		{
			if (cb_m1AuthorityDiversified_BBBBarrayB == null)
				cb_m1AuthorityDiversified_BBBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBBL_V) n_M1AuthorityDiversified_BBBBarrayB);
			return cb_m1AuthorityDiversified_BBBBarrayB;
		}

		/// <summary>
		/// The four sbyte values are passed through unchanged. Only the trailing array needs
		/// conversion.
		/// </summary>
		static void n_M1AuthorityDiversified_BBBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr native_p4)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p4 = (byte[]?) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.M1AuthorityDiversified (p0, p1, p2, p3, p4!);
			// The method returns nothing, so copying back p4 is the only way results in the buffer
			// reach the Java caller.
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='m1AuthorityDiversified' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte'] and parameter[4][@type='byte'] and parameter[5][@type='byte[]']]"
		[Register ("m1AuthorityDiversified", "(BBBB[B)V", "GetM1AuthorityDiversified_BBBBarrayBHandler")]
		public unsafe void M1AuthorityDiversified (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4)
		{
			// The ID for "(BBBB[B)V" is cached on the first call.
			if (id_m1AuthorityDiversified_BBBBarrayB == IntPtr.Zero)
				id_m1AuthorityDiversified_BBBBarrayB = JNIEnv.GetMethodID (class_ref, "m1AuthorityDiversified", "(BBBB[B)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			JNIEnv.CallVoidMethod (Handle, id_m1AuthorityDiversified_BBBBarrayB, __args);
			// Because the call returns void, whatever the Java side writes into the buffer can
			// only reach the caller through this copy back into p4.
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback with two bytes and a byte[], which returns a
		/// byte[].
		/// </summary>
		static Delegate GetJalreraCARecover_BBarrayBHandler ()
		{
			if (cb_jalreraCARecover_BBarrayB == null)
				cb_jalreraCARecover_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_JalreraCARecover_BBarrayB);
			return cb_jalreraCARecover_BBarrayB;
		}

		/// <summary>
		/// Java passes two bytes and a byte[] handle. The result goes back to Java as a new array
		/// handle.
		/// </summary>
		static IntPtr n_JalreraCARecover_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The returned bytes are turned into a new Java array. The input copy is then written
			// back so that Java sees any in-place changes.
			var __ret = JNIEnv.NewArray (__this.JalreraCARecover (p0, p1, p2!));
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='jalreraCARecover' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]']]"
		[Register ("jalreraCARecover", "(BB[B)[B", "GetJalreraCARecover_BBarrayBHandler")]
		public unsafe byte[] JalreraCARecover (sbyte p0, sbyte p1, byte[] p2)
		{
			// The ID for "(BB[B)[B" is cached on the first call.
			if (id_jalreraCARecover_BBarrayB == IntPtr.Zero)
				id_jalreraCARecover_BBarrayB = JNIEnv.GetMethodID (class_ref, "jalreraCARecover", "(BB[B)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			// The returned Java array becomes a managed array, and its local reference is released
			// through TransferLocalRef.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_jalreraCARecover_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback that returns an object, so the _L return is a
		/// handle to a result object rather than an array.
		/// </summary>
		static Delegate GetPinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler ()
		{
			if (cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == null)
				cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLLB_L) n_PinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B);
			return cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
		}

		/// <summary>
		/// Takes a byte, a byte[], an algorithm object handle and a byte, and returns a result
		/// object handle.
		/// </summary>
		static IntPtr n_PinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, IntPtr native_p2, sbyte p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The algorithm argument is wrapped as a managed peer without taking ownership. A Java
			// null comes through as null.
			global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EAlgorithmType> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The result is an object, not an array, so ToLocalJniHandle gives Java a local
			// reference to the result's underlying Java object.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PinEndGetAesDukptPin (p0, p1!, p2!, p3));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='pinEndGetAesDukptPin' and count(parameter)=4 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='com.jalrera.dal.entity.EAlgorithmType'] and parameter[4][@type='byte']]"
		[Register ("pinEndGetAesDukptPin", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;", "GetPinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_BHandler")]
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? PinEndGetAesDukptPin (sbyte p0, byte[] p1, global::Com.Jalrera.Dal.Entity.EAlgorithmType? p2, sbyte p3)
		{
			// The ID is cached against a signature whose return type is the DUKPTResult class, not
			// a byte array.
			if (id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B == IntPtr.Zero)
				id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B = JNIEnv.GetMethodID (class_ref, "pinEndGetAesDukptPin", "(B[BLcom/jalrera/dal/entity/EAlgorithmType;B)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// A null algorithm is passed as a zero handle. Otherwise the existing Java object
			// behind p2 is passed.
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JValue (p3);
			// GetObject wraps the returned Java object as a managed DUKPTResult and takes
			// ownership of its local reference. A Java null return gives null.
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback with a byte, a byte[] and a byte, which returns a
		/// result object.
		/// </summary>
		static Delegate GetPinEndGetDukptPin_BarrayBBHandler ()
		{
			if (cb_pinEndGetDukptPin_BarrayBB == null)
				cb_pinEndGetDukptPin_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndGetDukptPin_BarrayBB);
			return cb_pinEndGetDukptPin_BarrayBB;
		}

		/// <summary>
		/// Follows the AES variant above, but without the algorithm argument.
		/// </summary>
		static IntPtr n_PinEndGetDukptPin_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed result becomes a Java local reference, and then the buffer copy is
			// written back into the Java array.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.PinEndGetDukptPin (p0, p1!, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='pinEndGetDukptPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("pinEndGetDukptPin", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;", "GetPinEndGetDukptPin_BarrayBBHandler")]
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? PinEndGetDukptPin (sbyte p0, byte[] p1, sbyte p2)
		{
			// The ID for "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;" is cached on the first call.
			if (id_pinEndGetDukptPin_BarrayBB == IntPtr.Zero)
				id_pinEndGetDukptPin_BarrayBB = JNIEnv.GetMethodID (class_ref, "pinEndGetDukptPin", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// The returned object is wrapped and owned on the managed side before the input buffer
			// is copied back and released.
			global::Com.Jalrera.Dal.Entity.DUKPTResult? __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (Handle, id_pinEndGetDukptPin_BarrayBB, __args), JniHandleOwnership.TransferLocalRef);
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback that has the same argument shape but returns a
		/// byte[] instead of a result object.
		/// </summary>
		static Delegate GetPinEndGetPinBlock_BarrayBBHandler ()
		{
			if (cb_pinEndGetPinBlock_BarrayBB == null)
				cb_pinEndGetPinBlock_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndGetPinBlock_BarrayBB);
			return cb_pinEndGetPinBlock_BarrayBB;
		}

		/// <summary>
		/// Same parameter layout as n_PinEndGetDukptPin_BarrayBB. Here the result is marshalled as
		/// an array.
		/// </summary>
		static IntPtr n_PinEndGetPinBlock_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// NewArray copies the returned bytes into a new Java array, which becomes the value
			// returned to Java.
			var __ret = JNIEnv.NewArray (__this.PinEndGetPinBlock (p0, p1!, p2));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='pinEndGetPinBlock' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		[Register ("pinEndGetPinBlock", "(B[BB)[B", "GetPinEndGetPinBlock_BarrayBBHandler")]
		public unsafe byte[] PinEndGetPinBlock (sbyte p0, byte[] p1, sbyte p2)
		{
			// The ID for "(B[BB)[B" is cached on the first call.
			if (id_pinEndGetPinBlock_BarrayBB == IntPtr.Zero)
				id_pinEndGetPinBlock_BarrayBB = JNIEnv.GetMethodID (class_ref, "pinEndGetPinBlock", "(B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// The returned Java array is copied into managed memory before p1 is updated from the
			// Java copy of its buffer.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_pinEndGetPinBlock_BarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback that takes an RSAPinKey object and returns a
		/// byte[].
		/// </summary>
		static Delegate GetPinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_BHandler ()
		{
			if (cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B == null)
				cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B);
			return cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
		}

		/// <summary>
		/// There is no byte[] argument here, so this path needs no copy-back step.
		/// </summary>
		static IntPtr n_PinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The key object is wrapped as a managed peer without taking ownership of the Java
			// reference.
			global::Com.Jalrera.Dal.Entity.RSAPinKey? p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed to Java as a new array local reference.
			return JNIEnv.NewArray (__this.PinEndVerifyCipherPin (p0, p1!, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='pinEndVerifyCipherPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[3][@type='byte']]"
		[Register ("pinEndVerifyCipherPin", "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B", "GetPinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_BHandler")]
		public unsafe byte[] PinEndVerifyCipherPin (sbyte p0, global::Com.Jalrera.Dal.Entity.RSAPinKey? p1, sbyte p2)
		{
			// The ID for "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B" is cached on the first call.
			if (id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B == IntPtr.Zero)
				id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B = JNIEnv.GetMethodID (class_ref, "pinEndVerifyCipherPin", "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// A null key is passed as a zero handle. Otherwise the Java object behind p1 is passed
			// by reference and not copied.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			// Only primitives and an existing object handle were passed, so nothing has to be
			// released afterwards except the returned array, which TransferLocalRef takes care of.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the callback that takes two bytes and returns a byte[].
		/// </summary>
		static Delegate GetPinEndVerifyPlainPin_BBHandler ()
		{
			if (cb_pinEndVerifyPlainPin_BB == null)
				cb_pinEndVerifyPlainPin_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_L) n_PinEndVerifyPlainPin_BB);
			return cb_pinEndVerifyPlainPin_BB;
		}

		/// <summary>
		/// There are two primitive arguments and no buffers, so the only marshalling step is on the
		/// result.
		/// </summary>
		static IntPtr n_PinEndVerifyPlainPin_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray gives Java a fresh array holding the bytes the implementation returned.
			return JNIEnv.NewArray (__this.PinEndVerifyPlainPin (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='pinEndVerifyPlainPin' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		[Register ("pinEndVerifyPlainPin", "(BB)[B", "GetPinEndVerifyPlainPin_BBHandler")]
		public unsafe byte[] PinEndVerifyPlainPin (sbyte p0, sbyte p1)
		{
			// The ID for "(BB)[B" is cached on the first call.
			if (id_pinEndVerifyPlainPin_BB == IntPtr.Zero)
				id_pinEndVerifyPlainPin_BB = JNIEnv.GetMethodID (class_ref, "pinEndVerifyPlainPin", "(BB)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// The returned Java array is read into a new managed array, and its local reference is
			// released through TransferLocalRef.
			byte[] __ret = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_pinEndVerifyPlainPin_BB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy caching as the other handlers. The delegate has type
		/// _JniMarshal_PPBB_L: two sbyte arguments after env and this, and a handle returned.
		/// </summary>
		static Delegate GetQueryKeyInfo_BBHandler ()
		{
			if (cb_queryKeyInfo_BB == null)
				cb_queryKeyInfo_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_L) n_QueryKeyInfo_BB);
			return cb_queryKeyInfo_BB;
		}
#pragma warning restore 0169
	}
}

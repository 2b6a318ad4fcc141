/*
 * Bridges the Java interface com.jalrera.dal.IPedKeyIsolationManager and .NET through JNI, in both
 * directions. Each public method looks up its Java method ID once and caches it. It then packs its
 * arguments into a stack-allocated JValue array, calls the Java object behind this instance's
 * Handle, and turns the returned local reference into a managed byte array or wrapper object. Each
 * static Get...Handler builds a delegate around its n_ method once and caches it. An n_ method is
 * the entry Java reaches when it calls into a managed implementation: it wraps the raw JNI
 * handles, calls the matching member through an IPed cast, and converts the result back to a JNI
 * handle. Java bytes cross as sbyte because Java's byte type is signed.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']"
	internal partial class IPedKeyIsolationManagerInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.IPedKeyIsolationManager {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='pinEndGetDukptPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
		public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult PinEndGetDukptPin (sbyte p0, byte[] p1, sbyte p2)
		{
			// The method ID is looked up on first use and kept in this field, so later calls skip
			// the lookup. The signature "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;" reads as byte,
			// byte[], byte returning DUKPTResult. It must match the Java method exactly, or the
			// lookup fails.
			if (id_pinEndGetDukptPin_BarrayBB == IntPtr.Zero)
				id_pinEndGetDukptPin_BarrayBB = JNIEnv.GetMethodID (class_ref, "pinEndGetDukptPin", "(B[BB)Lcom/jalrera/dal/entity/DUKPTResult;");
			// The managed array is copied into a new Java array so the Java method receives its
			// contents. native_p1 is a local reference, and this method is responsible for
			// releasing it.
			IntPtr native_p1 = JNIEnv.NewArray ((Array) p1);
			// stackalloc keeps the argument block on this call's stack, so it needs no pinning and
			// is gone when the method returns. The three slots must follow the order of the Java
			// parameters in the signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// TransferLocalRef hands the returned local reference to GetObject, which takes
			// ownership of it. No separate DeleteLocalRef is needed for the result.
			global::Com.Jalrera.Dal.Entity.DUKPTResult __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_pinEndGetDukptPin_BarrayBB, __args), JniHandleOwnership.TransferLocalRef);
			// The Java method may have written into the array, so its contents are copied back
			// into p1 and only then is the local reference released. Deleting first would leave
			// CopyArray reading an invalid handle. Both steps run only when p1 is non-null.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='pinEndGetPinBlock' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetPinEndGetPinBlock_BarrayBBHandler ()
		{
			// The delegate is created on first request and stored, so later requests return the
			// same instance. The cast type must match n_PinEndGetPinBlock_BarrayBB exactly: two
			// IntPtr pointers, sbyte, IntPtr, sbyte, returning IntPtr.
			if (cb_pinEndGetPinBlock_BarrayBB == null)
				cb_pinEndGetPinBlock_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndGetPinBlock_BarrayBB);
			return cb_pinEndGetPinBlock_BarrayBB;
		}

		/// <summary>
		/// Java reaches this method when it calls pinEndGetPinBlock on an object implemented in
		/// .NET. jnienv and native__this come straight from JNI, and the managed peer for
		/// native__this is looked up from them.
		/// </summary>
		static IntPtr n_PinEndGetPinBlock_BarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller. JNI frees
			// references passed into a native method when that method returns.
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array's contents are copied into a managed byte[], so the implementation
			// works on .NET data rather than on the Java array.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The implementation's byte[] result becomes a new Java array, and its handle is
			// returned to Java as the method result.
			IntPtr __ret = JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).PinEndGetPinBlock (p0, p1, p2));
			// Anything the implementation wrote into p1 is copied back into the caller's Java
			// array, so the Java side sees in-out changes in the same way the managed caller does
			// in PinEndGetPinBlock.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshalling is the same as in PinEndGetDukptPin. The difference is the result: the
		/// signature ends in "[B", so Java returns a byte array rather than an object and the
		/// result is read with GetArray.
		/// </summary>
		public unsafe byte[] PinEndGetPinBlock (sbyte p0, byte[] p1, sbyte p2)
		{
			if (id_pinEndGetPinBlock_BarrayBB == IntPtr.Zero)
				id_pinEndGetPinBlock_BarrayBB = JNIEnv.GetMethodID (class_ref, "pinEndGetPinBlock", "(B[BB)[B");
			IntPtr native_p1 = JNIEnv.NewArray ((Array) p1);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			// GetArray copies the returned Java array into a new byte[]. Through TransferLocalRef
			// it also takes ownership of the returned local reference.
			byte[] __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_pinEndGetPinBlock_BarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copy-back must come before DeleteLocalRef, because native_p1 is no longer a usable
			// handle once it has been deleted.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='pinEndVerifyCipherPin' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='com.jalrera.dal.entity.RSAPinKey'] and parameter[3][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetPinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_BHandler ()
		{
			// The same delegate type as PinEndGetPinBlock fits here, because the RSAPinKey
			// argument also crosses as an IntPtr handle between the two sbyte parameters.
			if (cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B == null)
				cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLB_L) n_PinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B);
			return cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
		}

		static IntPtr n_PinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The RSAPinKey handle is wrapped in its managed peer without taking ownership of the
			// reference.
			global::Com.Jalrera.Dal.Entity.RSAPinKey p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAPinKey> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The byte[] result goes back to Java as a new array handle created by NewArray.
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).PinEndVerifyCipherPin (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B" describes byte, RSAPinKey
		/// object, byte, returning a byte array.
		/// </summary>
		public unsafe byte[] PinEndVerifyCipherPin (sbyte p0, global::Com.Jalrera.Dal.Entity.RSAPinKey p1, sbyte p2)
		{
			if (id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B == IntPtr.Zero)
				id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B = JNIEnv.GetMethodID (class_ref, "pinEndVerifyCipherPin", "(BLcom/jalrera/dal/entity/RSAPinKey;B)[B");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			// A null RSAPinKey is sent as IntPtr.Zero, which Java receives as null. Otherwise the
			// peer's existing Handle is passed, so no new reference is created and nothing has to
			// be deleted afterwards.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			// This method creates no temporary JNI references, so it can return the converted
			// result directly, without cleanup steps.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='pinEndVerifyPlainPin' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetPinEndVerifyPlainPin_BBHandler ()
		{
			// _JniMarshal_PPBB_L matches n_PinEndVerifyPlainPin_BB: two pointers and two sbyte
			// values, with an IntPtr result.
			if (cb_pinEndVerifyPlainPin_BB == null)
				cb_pinEndVerifyPlainPin_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_L) n_PinEndVerifyPlainPin_BB);
			return cb_pinEndVerifyPlainPin_BB;
		}

		static IntPtr n_PinEndVerifyPlainPin_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).PinEndVerifyPlainPin (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Both arguments are primitives, so the JValue block has two slots and the method holds no
		/// references that need releasing.
		/// </summary>
		public unsafe byte[] PinEndVerifyPlainPin (sbyte p0, sbyte p1)
		{
			if (id_pinEndVerifyPlainPin_BB == IntPtr.Zero)
				id_pinEndVerifyPlainPin_BB = JNIEnv.GetMethodID (class_ref, "pinEndVerifyPlainPin", "(BB)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_pinEndVerifyPlainPin_BB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='queryKeyInfo' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetQueryKeyInfo_BBHandler ()
		{
			// This handler uses the same delegate type as PinEndVerifyPlainPin, because both Java
			// methods take two bytes and return an object handle.
			if (cb_queryKeyInfo_BB == null)
				cb_queryKeyInfo_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_L) n_QueryKeyInfo_BB);
			return cb_queryKeyInfo_BB;
		}

		static IntPtr n_QueryKeyInfo_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// KeyInfo is a Java object, so ToLocalJniHandle returns a local reference to the Java
			// instance behind the returned wrapper. The byte[] methods build a new array instead.
			return JNIEnv.ToLocalJniHandle (((global::Com.Jalrera.Dal.IPed) __this).QueryKeyInfo (p0, p1));
		}
#pragma warning restore 0169

		public unsafe global::Com.Jalrera.Dal.Entity.KeyInfo QueryKeyInfo (sbyte p0, sbyte p1)
		{
			if (id_queryKeyInfo_BB == IntPtr.Zero)
				id_queryKeyInfo_BB = JNIEnv.GetMethodID (class_ref, "queryKeyInfo", "(BB)Lcom/jalrera/dal/entity/KeyInfo;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// GetObject wraps the returned reference in a KeyInfo peer and takes ownership of it
			// through TransferLocalRef.
			global::Com.Jalrera.Dal.Entity.KeyInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_queryKeyInfo_BB, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='readKeyInfo' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetReadKeyInfo_BBBHandler ()
		{
			// _JniMarshal_PPBBB_L carries three sbyte parameters after the two pointers, matching
			// n_ReadKeyInfo_BBB.
			if (cb_readKeyInfo_BBB == null)
				cb_readKeyInfo_BBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBB_L) n_ReadKeyInfo_BBB);
			return cb_readKeyInfo_BBB;
		}

		static IntPtr n_ReadKeyInfo_BBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).ReadKeyInfo (p0, p1, p2));
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(BBB)[B" takes three bytes and returns a byte array, which GetArray
		/// copies into a managed byte[].
		/// </summary>
		public unsafe byte[] ReadKeyInfo (sbyte p0, sbyte p1, sbyte p2)
		{
			if (id_readKeyInfo_BBB == IntPtr.Zero)
				id_readKeyInfo_BBB = JNIEnv.GetMethodID (class_ref, "readKeyInfo", "(BBB)[B");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readKeyInfo_BBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='readJalreraCA' and count(parameter)=1 and parameter[1][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetReadJalreraCA_BHandler ()
		{
			// ReadJalreraCA, ReadRSAKey and ReadRkiInfo all take one byte and return a reference,
			// so they share the _JniMarshal_PPB_L delegate type.
			if (cb_readJalreraCA_B == null)
				cb_readJalreraCA_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadJalreraCA_B);
			return cb_readJalreraCA_B;
		}

		static IntPtr n_ReadJalreraCA_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).ReadJalreraCA (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// A single byte goes in, and the Java byte[] result is copied into a managed array before
		/// it is returned.
		/// </summary>
		public unsafe byte[] ReadJalreraCA (sbyte p0)
		{
			if (id_readJalreraCA_B == IntPtr.Zero)
				id_readJalreraCA_B = JNIEnv.GetMethodID (class_ref, "readJalreraCA", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readJalreraCA_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='readRSAKey' and count(parameter)=1 and parameter[1][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetReadRSAKey_BHandler ()
		{
			if (cb_readRSAKey_B == null)
				cb_readRSAKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadRSAKey_B);
			return cb_readRSAKey_B;
		}

		static IntPtr n_ReadRSAKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// RSAKeyInfo is returned to Java as a local reference to its existing Java object
			// rather than as a new array.
			return JNIEnv.ToLocalJniHandle (((global::Com.Jalrera.Dal.IPed) __this).ReadRSAKey (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// The result is wrapped in an RSAKeyInfo peer that owns the returned local reference, in
		/// the same way QueryKeyInfo wraps its KeyInfo.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.RSAKeyInfo ReadRSAKey (sbyte p0)
		{
			if (id_readRSAKey_B == IntPtr.Zero)
				id_readRSAKey_B = JNIEnv.GetMethodID (class_ref, "readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			global::Com.Jalrera.Dal.Entity.RSAKeyInfo __ret = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_readRSAKey_B, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='readRkiInfo' and count(parameter)=1 and parameter[1][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetReadRkiInfo_BHandler ()
		{
			if (cb_readRkiInfo_B == null)
				cb_readRkiInfo_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadRkiInfo_B);
			return cb_readRkiInfo_B;
		}

		static IntPtr n_ReadRkiInfo_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).ReadRkiInfo (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// This follows the same byte-in, byte[]-out pattern as ReadJalreraCA, with its own cached
		/// method ID.
		/// </summary>
		public unsafe byte[] ReadRkiInfo (sbyte p0)
		{
			if (id_readRkiInfo_B == IntPtr.Zero)
				id_readRkiInfo_B = JNIEnv.GetMethodID (class_ref, "readRkiInfo", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readRkiInfo_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
#pragma warning disable 0169
		static Delegate GetSetAmount_Ljava_lang_String_Handler ()
		{
			// _JniMarshal_PPL_V has one reference parameter and no result, matching the void
			// n_SetAmount_Ljava_lang_String_.
			if (cb_setAmount_Ljava_lang_String_ == null)
				cb_setAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_String_);
			return cb_setAmount_Ljava_lang_String_;
		}

		static void n_SetAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string. DoNotTransfer leaves the
			// reference for JNI to free when the call returns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetAmount (p0);
		}
#pragma warning restore 0169

		public unsafe void SetAmount (string p0)
		{
			if (id_setAmount_Ljava_lang_String_ == IntPtr.Zero)
				id_setAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAmount", "(Ljava/lang/String;)V");
			// NewString creates a Java string holding p0 and returns a local reference to it. That
			// reference is deleted below, so repeated calls do not fill the JNI local reference
			// table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// CallVoidMethod is used because the signature ends in V, so there is no result to
			// convert.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setAmount_Ljava_lang_String_, __args);
			// Deletion comes after the call, because the Java method must be able to read the
			// string for its whole run.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setDoubleTapKeyboardLanguage' and count(parameter)=1 and parameter[1][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetSetDoubleTapKeyboardLanguage_BHandler ()
		{
			// One-byte void methods such as this one use _JniMarshal_PPB_V: two pointers and one
			// sbyte, with no return value.
			if (cb_setDoubleTapKeyboardLanguage_B == null)
				cb_setDoubleTapKeyboardLanguage_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetDoubleTapKeyboardLanguage_B);
			return cb_setDoubleTapKeyboardLanguage_B;
		}

		static void n_SetDoubleTapKeyboardLanguage_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetDoubleTapKeyboardLanguage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(B)V" takes one byte and returns nothing, so no result handling or
		/// reference cleanup is needed.
		/// </summary>
		public unsafe void SetDoubleTapKeyboardLanguage (sbyte p0)
		{
			if (id_setDoubleTapKeyboardLanguage_B == IntPtr.Zero)
				id_setDoubleTapKeyboardLanguage_B = JNIEnv.GetMethodID (class_ref, "setDoubleTapKeyboardLanguage", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setDoubleTapKeyboardLanguage_B, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setExMode' and count(parameter)=1 and parameter[1][@type='int']]"
#pragma warning disable 0169
		static Delegate GetSetExMode_IHandler ()
		{
			// _JniMarshal_PPI_V carries one int. Java's int and C#'s int are both 32-bit signed,
			// so the value passes unchanged.
			if (cb_setExMode_I == null)
				cb_setExMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetExMode_I);
			return cb_setExMode_I;
		}

		static void n_SetExMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetExMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(I)V" takes a single int, which is placed in the only JValue slot.
		/// </summary>
		public unsafe void SetExMode (int p0)
		{
			if (id_setExMode_I == IntPtr.Zero)
				id_setExMode_I = JNIEnv.GetMethodID (class_ref, "setExMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setExMode_I, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetSetFunctionKey_BHandler ()
		{
			// SetFunctionKey has two Java overloads. This handler serves the byte form and the
			// next one serves the EFuncKeyMode form. The _B and _Lcom_..._ suffixes keep their
			// cached fields apart.
			if (cb_setFunctionKey_B == null)
				cb_setFunctionKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetFunctionKey_B);
			return cb_setFunctionKey_B;
		}

		static void n_SetFunctionKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetFunctionKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This looks up the "(B)V" overload. Its method ID field is separate from the EFuncKeyMode
		/// overload's, so the two never share a cached ID.
		/// </summary>
		public unsafe void SetFunctionKey (sbyte p0)
		{
			if (id_setFunctionKey_B == IntPtr.Zero)
				id_setFunctionKey_B = JNIEnv.GetMethodID (class_ref, "setFunctionKey", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setFunctionKey_B, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EFuncKeyMode']]"
#pragma warning disable 0169
		static Delegate GetSetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_Handler ()
		{
			// This handler uses _JniMarshal_PPL_V like SetAmount, since an EFuncKeyMode value also
			// arrives as an object handle.
			if (cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ == null)
				cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_);
			return cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
		}

		static void n_SetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The EFuncKeyMode handle is wrapped in its managed peer before the overload taking
			// that type is called.
			global::Com.Jalrera.Dal.Entity.EFuncKeyMode p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFuncKeyMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetFunctionKey (p0);
		}
#pragma warning restore 0169

		public unsafe void SetFunctionKey (global::Com.Jalrera.Dal.Entity.EFuncKeyMode p0)
		{
			// The signature "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V" selects this Java overload
			// rather than the "(B)V" one.
			if (id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ == IntPtr.Zero)
				id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ = JNIEnv.GetMethodID (class_ref, "setFunctionKey", "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V");
			JValue* __args = stackalloc JValue [1];
			// A null mode is sent as IntPtr.Zero. Otherwise the peer's existing Handle is passed,
			// which creates no reference needing release.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setInputPinListener' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IPed.IPedInputPinListener']]"
#pragma warning disable 0169
		static Delegate GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler ()
		{
			// The listener arrives as an object reference, so this handler again uses the
			// one-reference, void-result delegate type.
			if (cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ == null)
				cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_);
			return cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
		}

		static void n_SetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java listener handle is wrapped in a managed IPedPedInputPinListener peer.
			// DoNotTransfer is used because the reference belongs to the JNI call.
			global::Com.Jalrera.Dal.IPedPedInputPinListener p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedPedInputPinListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetInputPinListener (p0);
		}
#pragma warning restore 0169

		public unsafe void SetInputPinListener (global::Com.Jalrera.Dal.IPedPedInputPinListener p0)
		{
			// The "$" in "com/jalrera/dal/IPed$IPedInputPinListener" is the JNI form of the nested
			// interface IPed.IPedInputPinListener.
			if (id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ == IntPtr.Zero)
				id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ = JNIEnv.GetMethodID (class_ref, "setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener is sent as IntPtr.Zero. Otherwise the listener's own Handle is
			// passed to Java directly.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setIntervalTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
#pragma warning disable 0169
		static Delegate GetSetIntervalTime_IIHandler ()
		{
			// _JniMarshal_PPII_V carries two int parameters and no result, matching
			// n_SetIntervalTime_II.
			if (cb_setIntervalTime_II == null)
				cb_setIntervalTime_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetIntervalTime_II);
			return cb_setIntervalTime_II;
		}

		static void n_SetIntervalTime_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetIntervalTime (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature "(II)V" takes two ints, which are placed in the JValue block in parameter
		/// order.
		/// </summary>
		public unsafe void SetIntervalTime (int p0, int p1)
		{
			if (id_setIntervalTime_II == IntPtr.Zero)
				id_setIntervalTime_II = JNIEnv.GetMethodID (class_ref, "setIntervalTime", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_setIntervalTime_II, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
#pragma warning disable 0169
		static Delegate GetSetKeyBoardLayout_ZLjava_lang_String_Handler ()
		{
			// _JniMarshal_PPZL_L carries a bool (JNI boolean) and a reference and returns a
			// reference. Both SetKeyBoardLayout overloads use this shape.
			if (cb_setKeyBoardLayout_ZLjava_lang_String_ == null)
				cb_setKeyBoardLayout_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_SetKeyBoardLayout_ZLjava_lang_String_);
			return cb_setKeyBoardLayout_ZLjava_lang_String_;
		}

		static IntPtr n_SetKeyBoardLayout_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string before the String overload of
			// SetKeyBoardLayout is called.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).SetKeyBoardLayout (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// The String second parameter selects this overload; "Z" in its signature is the JNI code
		/// for boolean.
		/// </summary>
		public unsafe byte[] SetKeyBoardLayout (bool p0, string p1)
		{
			if (id_setKeyBoardLayout_ZLjava_lang_String_ == IntPtr.Zero)
				id_setKeyBoardLayout_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setKeyBoardLayout", "(ZLjava/lang/String;)[B");
			// native_p1 is a new local reference to a Java copy of p1, and it is deleted once the
			// call has finished.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The result is copied into __rsval before the string reference is deleted, so
			// native_p1 stays valid for the whole Java call.
			byte[] __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setKeyBoardLayout_ZLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __rsval;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.LinkedHashMap']]"
#pragma warning disable 0169
		static Delegate GetSetKeyBoardLayout_ZLjava_util_LinkedHashMap_Handler ()
		{
			if (cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ == null)
				cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_SetKeyBoardLayout_ZLjava_util_LinkedHashMap_);
			return cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
		}

		/// <summary>
		/// The Java map handle is wrapped in a managed LinkedHashMap peer without taking ownership,
		/// and the LinkedHashMap overload is then called.
		/// </summary>
		static IntPtr n_SetKeyBoardLayout_ZLjava_util_LinkedHashMap_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.LinkedHashMap p1 = global::Java.Lang.Object.GetObject<global::Java.Util.LinkedHashMap> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (((global::Com.Jalrera.Dal.IPed) __this).SetKeyBoardLayout (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// This overload passes the map's existing handle, so, unlike the String overload, it
		/// creates no reference that needs deleting.
		/// </summary>
		public unsafe byte[] SetKeyBoardLayout (bool p0, global::Java.Util.LinkedHashMap p1)
		{
			if (id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ == IntPtr.Zero)
				id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ = JNIEnv.GetMethodID (class_ref, "setKeyBoardLayout", "(ZLjava/util/LinkedHashMap;)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// A null map is sent as IntPtr.Zero, which Java receives as null.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal']/interface[@name='IPedKeyIsolationManager']/method[@name='setKeyboard' and count(parameter)=1 and parameter[1][@type='byte']]"
#pragma warning disable 0169
		static Delegate GetSetKeyboard_BHandler ()
		{
			// SetKeyboard's handler uses _JniMarshal_PPB_V, the same delegate type as the other
			// one-byte void methods.
			if (cb_setKeyboard_B == null)
				cb_setKeyboard_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetKeyboard_B);
			return cb_setKeyboard_B;
		}

		static void n_SetKeyboard_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			// The managed peer for native__this is looked up, and the byte is passed unchanged to
			// SetKeyboard through the IPed cast.
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Com.Jalrera.Dal.IPed) __this).SetKeyboard (p0);
		}
#pragma warning restore 0169
	}
}

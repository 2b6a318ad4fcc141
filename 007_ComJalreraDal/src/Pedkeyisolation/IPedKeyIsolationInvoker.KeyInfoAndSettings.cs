/*
 * Implements the key-isolation PED interface in managed code by forwarding each call to a Java
 * object through JNI, and lets Java reach managed implementations through static n_ callbacks.
 * Outgoing calls look up a Java method ID the first time they run and cache it in a static id_
 * field. They then pack their arguments into a stack-allocated JValue array, invoke the method on
 * Handle, and turn the result into a managed byte[] or wrapper object. Incoming callbacks wrap the
 * Java receiver and arguments without taking ownership, call the managed interface member, and
 * convert any result into a new Java reference. Each Get...Handler builds its marshaling delegate
 * on first request and stores it in a static cb_ field so later requests reuse it.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {

#pragma warning disable 0169
		/// <summary>
		/// Java-to-managed entry for queryKeyInfo. jnienv and native__this arrive as raw JNI
		/// pointers. The two Java bytes arrive as sbyte because Java's byte is signed and ranges
		/// from -128 to 127, so a Java byte of -1 is seen here as -1.
		/// </summary>
		static IntPtr n_QueryKeyInfo_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			// DoNotTransfer is used because the local reference to the receiver belongs to the
			// calling JNI frame, and the wrapper must not delete it. The null-forgiving operator
			// only silences the compiler; it performs no runtime check.
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the Java object behind the
			// returned KeyInfo. The JNI caller then owns that reference.
			return JNIEnv.ToLocalJniHandle (__this.QueryKeyInfo (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='queryKeyInfo' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='byte']]"
		public unsafe global::Com.Jalrera.Dal.Entity.KeyInfo QueryKeyInfo (sbyte p0, sbyte p1)
		{
			// The method ID is resolved against class_ref only while the static field is still
			// IntPtr.Zero, so only the first call pays for the lookup. The signature string must
			// match the Java declaration exactly or the lookup fails.
			if (id_queryKeyInfo_BB == IntPtr.Zero)
				id_queryKeyInfo_BB = JNIEnv.GetMethodID (class_ref, "queryKeyInfo", "(BB)Lcom/jalrera/dal/entity/KeyInfo;");
			// Arguments are packed on the stack, one JValue per parameter in declaration order.
			// The buffer only has to live until the JNI call returns, so no heap allocation is
			// needed.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// CallObjectMethod dispatches on Handle, so the Java object's own implementation runs.
			// TransferLocalRef lets GetObject take over the returned local reference and release
			// it once the KeyInfo wrapper exists.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (JNIEnv.CallObjectMethod (Handle, id_queryKeyInfo_BB, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Returns the marshaling delegate for the readKeyInfo callback and caches it in
		/// cb_readKeyInfo_BBB. The _JniMarshal_PPBBB_L cast fixes the native shape: two pointers
		/// and three bytes in, one reference out.
		/// </summary>
		static Delegate GetReadKeyInfo_BBBHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_ReadKeyInfo_BBB with the runtime's exception
			// handling around the native boundary. The static check means the delegate is built
			// once and then reused.
			if (cb_readKeyInfo_BBB == null)
				cb_readKeyInfo_BBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBB_L) n_ReadKeyInfo_BBB);
			return cb_readKeyInfo_BBB;
		}

		/// <summary>
		/// Java-to-managed entry for readKeyInfo. The three signed bytes are passed to the managed
		/// implementation unchanged and in the same order.
		/// </summary>
		static IntPtr n_ReadKeyInfo_BBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed byte[] returned by the implementation is copied into a newly created
			// Java byte array, and that array's local reference is returned to the JNI caller.
			return JNIEnv.NewArray (__this.ReadKeyInfo (p0, p1, p2));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='readKeyInfo' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte']]"
		public unsafe byte[] ReadKeyInfo (sbyte p0, sbyte p1, sbyte p2)
		{
			// The signature (BBB)[B means three Java bytes in and a Java byte array out. It is
			// cached in its own field, separate from queryKeyInfo's.
			if (id_readKeyInfo_BBB == IntPtr.Zero)
				id_readKeyInfo_BBB = JNIEnv.GetMethodID (class_ref, "readKeyInfo", "(BBB)[B");
			// Three JValue slots are used, one for each byte parameter, in the order Java declares
			// them.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// GetArray copies the Java array's contents into a new managed byte[]. With
			// TransferLocalRef it also frees the returned local reference, so the managed result
			// is independent of Java memory.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_readKeyInfo_BBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the readJalreraCA callback delegate. The _JniMarshal_PPB_L shape takes
		/// one byte and returns one reference, which is also the shape used by the readRSAKey and
		/// readRkiInfo handlers below.
		/// </summary>
		static Delegate GetReadJalreraCA_BHandler ()
		{
			if (cb_readJalreraCA_B == null)
				cb_readJalreraCA_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadJalreraCA_B);
			return cb_readJalreraCA_B;
		}

		/// <summary>
		/// Follows the same pattern as n_ReadKeyInfo_BBB, but with a single byte argument.
		/// </summary>
		static IntPtr n_ReadJalreraCA_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The byte[] result is copied into a new Java array, because JNI can only return a
			// Java reference and not a managed array.
			return JNIEnv.NewArray (__this.ReadJalreraCA (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='readJalreraCA' and count(parameter)=1 and parameter[1][@type='byte']]"
		public unsafe byte[] ReadJalreraCA (sbyte p0)
		{
			// Resolved with signature (B)[B. The static id_readJalreraCA_B field stays IntPtr.Zero
			// until the first call.
			if (id_readJalreraCA_B == IntPtr.Zero)
				id_readJalreraCA_B = JNIEnv.GetMethodID (class_ref, "readJalreraCA", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For example, ReadJalreraCA(3) packs one JValue holding 3, calls readJalreraCA on the
			// Java object, and copies the returned Java byte array into a new managed byte[].
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_readJalreraCA_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the same cached-delegate pattern as the byte-array readers. The callback it wraps,
		/// however, returns an object reference instead of an array.
		/// </summary>
		static Delegate GetReadRSAKey_BHandler ()
		{
			if (cb_readRSAKey_B == null)
				cb_readRSAKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadRSAKey_B);
			return cb_readRSAKey_B;
		}

		/// <summary>
		/// Java-to-managed entry for readRSAKey. The byte argument is forwarded to the managed
		/// implementation as is.
		/// </summary>
		static IntPtr n_ReadRSAKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the array readers, the RSAKeyInfo result is returned as a new local reference
			// to its Java object rather than as a copied array.
			return JNIEnv.ToLocalJniHandle (__this.ReadRSAKey (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='readRSAKey' and count(parameter)=1 and parameter[1][@type='byte']]"
		public unsafe global::Com.Jalrera.Dal.Entity.RSAKeyInfo ReadRSAKey (sbyte p0)
		{
			// The return type in the signature uses the JNI class name
			// com/jalrera/dal/entity/RSAKeyInfo, written with slashes instead of dots.
			if (id_readRSAKey_B == IntPtr.Zero)
				id_readRSAKey_B = JNIEnv.GetMethodID (class_ref, "readRSAKey", "(B)Lcom/jalrera/dal/entity/RSAKeyInfo;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Because of TransferLocalRef, GetObject wraps the returned reference as RSAKeyInfo
			// and takes responsibility for releasing the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.RSAKeyInfo> (JNIEnv.CallObjectMethod (Handle, id_readRSAKey_B, __args), JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the readRkiInfo callback delegate using the one-byte-in,
		/// reference-out marshaling shape.
		/// </summary>
		static Delegate GetReadRkiInfo_BHandler ()
		{
			if (cb_readRkiInfo_B == null)
				cb_readRkiInfo_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_ReadRkiInfo_B);
			return cb_readRkiInfo_B;
		}

		static IntPtr n_ReadRkiInfo_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As with the other array readers, the managed result is copied into a fresh Java byte
			// array before being handed back.
			return JNIEnv.NewArray (__this.ReadRkiInfo (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='readRkiInfo' and count(parameter)=1 and parameter[1][@type='byte']]"
		public unsafe byte[] ReadRkiInfo (sbyte p0)
		{
			// Resolved with signature (B)[B, the same shape as readJalreraCA but under its own
			// Java method name and cache field.
			if (id_readRkiInfo_B == IntPtr.Zero)
				id_readRkiInfo_B = JNIEnv.GetMethodID (class_ref, "readRkiInfo", "(B)[B");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The returned Java array is copied into a managed byte[] and its local reference is
			// released.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_readRkiInfo_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPL_V shape takes one object reference and returns nothing. Here that
		/// reference is the Java string for setAmount.
		/// </summary>
		static Delegate GetSetAmount_Ljava_lang_String_Handler ()
		{
			if (cb_setAmount_Ljava_lang_String_ == null)
				cb_setAmount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAmount_Ljava_lang_String_);
			return cb_setAmount_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setAmount. The String argument arrives as a raw jstring handle
		/// rather than as a managed string.
		/// </summary>
		static void n_SetAmount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The jstring is read into a managed string without taking ownership, because the
			// caller's JNI frame still owns that reference.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAmount (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setAmount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe void SetAmount (string? p0)
		{
			// The signature (Ljava/lang/String;)V declares one java.lang.String parameter and a
			// void return.
			if (id_setAmount_Ljava_lang_String_ == IntPtr.Zero)
				id_setAmount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAmount", "(Ljava/lang/String;)V");
			// NewString creates a Java string together with a local reference that this method
			// owns and must delete itself.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// CallVoidMethod is used because setAmount returns nothing, so there is no result to
			// convert.
			JNIEnv.CallVoidMethod (Handle, id_setAmount_Ljava_lang_String_, __args);
			// Deleting the local reference right after the call keeps repeated calls from filling
			// the thread's JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setDoubleTapKeyboardLanguage callback delegate. The
		/// _JniMarshal_PPB_V shape takes one byte and returns nothing.
		/// </summary>
		static Delegate GetSetDoubleTapKeyboardLanguage_BHandler ()
		{
			if (cb_setDoubleTapKeyboardLanguage_B == null)
				cb_setDoubleTapKeyboardLanguage_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetDoubleTapKeyboardLanguage_B);
			return cb_setDoubleTapKeyboardLanguage_B;
		}

		/// <summary>
		/// Java-to-managed entry. The byte is forwarded unchanged, and since the method returns
		/// void there is nothing to convert back.
		/// </summary>
		static void n_SetDoubleTapKeyboardLanguage_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDoubleTapKeyboardLanguage (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setDoubleTapKeyboardLanguage' and count(parameter)=1 and parameter[1][@type='byte']]"
		public unsafe void SetDoubleTapKeyboardLanguage (sbyte p0)
		{
			// Resolved with signature (B)V: one Java byte in, void out.
			if (id_setDoubleTapKeyboardLanguage_B == IntPtr.Zero)
				id_setDoubleTapKeyboardLanguage_B = JNIEnv.GetMethodID (class_ref, "setDoubleTapKeyboardLanguage", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A single signed byte is passed to Java. No local references are created, so there is
			// nothing to clean up afterwards.
			JNIEnv.CallVoidMethod (Handle, id_setDoubleTapKeyboardLanguage_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPI_V shape takes one 32-bit int and returns nothing.
		/// </summary>
		static Delegate GetSetExMode_IHandler ()
		{
			if (cb_setExMode_I == null)
				cb_setExMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetExMode_I);
			return cb_setExMode_I;
		}

		/// <summary>
		/// A Java int and a C# int are both 32-bit signed, so p0 is passed through with no range
		/// change.
		/// </summary>
		static void n_SetExMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetExMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setExMode' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void SetExMode (int p0)
		{
			// Resolved with signature (I)V and cached in id_setExMode_I.
			if (id_setExMode_I == IntPtr.Zero)
				id_setExMode_I = JNIEnv.GetMethodID (class_ref, "setExMode", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Because the only argument is a primitive, no references need to be deleted after the
			// call.
			JNIEnv.CallVoidMethod (Handle, id_setExMode_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// This handler is for the byte overload of setFunctionKey. The EFuncKeyMode overload has
		/// its own handler and cache field because the two overloads have different JNI signatures.
		/// </summary>
		static Delegate GetSetFunctionKey_BHandler ()
		{
			if (cb_setFunctionKey_B == null)
				cb_setFunctionKey_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetFunctionKey_B);
			return cb_setFunctionKey_B;
		}

		/// <summary>
		/// Java-to-managed entry for the byte overload of setFunctionKey.
		/// </summary>
		static void n_SetFunctionKey_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFunctionKey (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='byte']]"
		public unsafe void SetFunctionKey (sbyte p0)
		{
			// Kept in a separate ID field from the EFuncKeyMode overload, since GetMethodID
			// selects the overload by its exact signature, here (B)V.
			if (id_setFunctionKey_B == IntPtr.Zero)
				id_setFunctionKey_B = JNIEnv.GetMethodID (class_ref, "setFunctionKey", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setFunctionKey_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Uses the reference-in, void-out shape, because EFuncKeyMode crosses JNI as a Java object
		/// and not as a primitive.
		/// </summary>
		static Delegate GetSetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_Handler ()
		{
			if (cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ == null)
				cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_);
			return cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
		}

		/// <summary>
		/// Java-to-managed entry for the EFuncKeyMode overload of setFunctionKey.
		/// </summary>
		static void n_SetFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The EFuncKeyMode argument is wrapped as a managed peer without taking ownership. The
			// `!` on the next line does not prevent a null from Java from reaching the
			// implementation.
			global::Com.Jalrera.Dal.Entity.EFuncKeyMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EFuncKeyMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetFunctionKey (p0!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EFuncKeyMode']]"
		public unsafe void SetFunctionKey (global::Com.Jalrera.Dal.Entity.EFuncKeyMode p0)
		{
			// The signature (Lcom/jalrera/dal/entity/EFuncKeyMode;)V is what distinguishes this
			// overload from the (B)V one.
			if (id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ == IntPtr.Zero)
				id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_ = JNIEnv.GetMethodID (class_ref, "setFunctionKey", "(Lcom/jalrera/dal/entity/EFuncKeyMode;)V");
			JValue* __args = stackalloc JValue [1];
			// A null argument is sent as IntPtr.Zero, so Java receives null. Otherwise the peer's
			// Handle is passed; the cast to Java.Lang.Object is what exposes that Handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle); // Metadata.xml XPath parameter reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setFunctionKey' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EFuncKeyMode']]/parameter[1]"
			JNIEnv.CallVoidMethod (Handle, id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setInputPinListener callback delegate, which takes one object
		/// reference and returns nothing.
		/// </summary>
		static Delegate GetSetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_Handler ()
		{
			if (cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ == null)
				cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_);
			return cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
		}

		static void n_SetInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener reference is wrapped as a managed IPedPedInputPinListener peer over the
			// same Java object, without taking ownership of the incoming reference.
			global::Com.Jalrera.Dal.IPedPedInputPinListener? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedPedInputPinListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInputPinListener (p0!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setInputPinListener' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IPed.IPedInputPinListener']]"
		public unsafe void SetInputPinListener (global::Com.Jalrera.Dal.IPedPedInputPinListener? p0)
		{
			// In JNI signatures the nested Java interface is written IPed$IPedInputPinListener.
			// The managed binding flattens that name to IPedPedInputPinListener.
			if (id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ == IntPtr.Zero)
				id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_ = JNIEnv.GetMethodID (class_ref, "setInputPinListener", "(Lcom/jalrera/dal/IPed$IPedInputPinListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener reaches Java as a null reference, while a non-null one is passed by
			// its Java Handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle); // Metadata.xml XPath parameter reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setInputPinListener' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.IPed.IPedInputPinListener']]/parameter[1]"
			JNIEnv.CallVoidMethod (Handle, id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPII_V shape takes two ints and returns nothing.
		/// </summary>
		static Delegate GetSetIntervalTime_IIHandler ()
		{
			if (cb_setIntervalTime_II == null)
				cb_setIntervalTime_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetIntervalTime_II);
			return cb_setIntervalTime_II;
		}

		/// <summary>
		/// Java-to-managed entry. The two ints are passed through in the order Java supplied them.
		/// </summary>
		static void n_SetIntervalTime_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIntervalTime (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setIntervalTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		public unsafe void SetIntervalTime (int p0, int p1)
		{
			// Resolved with signature (II)V: two Java ints in, void out.
			if (id_setIntervalTime_II == IntPtr.Zero)
				id_setIntervalTime_II = JNIEnv.GetMethodID (class_ref, "setIntervalTime", "(II)V");
			// For example, SetIntervalTime(500, 1000) stores 500 in __args[0] and 1000 in
			// __args[1], matching the Java parameter order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_setIntervalTime_II, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Both setKeyBoardLayout overloads share the _JniMarshal_PPZL_L shape (a boolean and a
		/// reference in, a reference out). Each one still wraps its own n_ method and uses its own
		/// cache field.
		/// </summary>
		static Delegate GetSetKeyBoardLayout_ZLjava_lang_String_Handler ()
		{
			if (cb_setKeyBoardLayout_ZLjava_lang_String_ == null)
				cb_setKeyBoardLayout_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_SetKeyBoardLayout_ZLjava_lang_String_);
			return cb_setKeyBoardLayout_ZLjava_lang_String_;
		}

		/// <summary>
		/// A Java boolean arrives as a C# bool, and the String argument arrives as a raw jstring
		/// handle.
		/// </summary>
		static IntPtr n_SetKeyBoardLayout_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// The implementation's byte[] result is copied into a new Java array, which becomes
			// the return value.
			return JNIEnv.NewArray (__this.SetKeyBoardLayout (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		public unsafe byte[] SetKeyBoardLayout (bool p0, string? p1)
		{
			// The signature (ZLjava/lang/String;)[B selects the String overload over the
			// LinkedHashMap one.
			if (id_setKeyBoardLayout_ZLjava_lang_String_ == IntPtr.Zero)
				id_setKeyBoardLayout_ZLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setKeyBoardLayout", "(ZLjava/lang/String;)[B");
			// The local reference created for the string is owned here and is released after the
			// call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			// The result is stored in __rm before the string's local reference is deleted, so the
			// cleanup on the next line still runs before the method returns.
			byte[] __rm = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_setKeyBoardLayout_ZLjava_lang_String_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the callback delegate for the LinkedHashMap overload of
		/// setKeyBoardLayout.
		/// </summary>
		static Delegate GetSetKeyBoardLayout_ZLjava_util_LinkedHashMap_Handler ()
		{
			if (cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ == null)
				cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_L) n_SetKeyBoardLayout_ZLjava_util_LinkedHashMap_);
			return cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
		}

		static IntPtr n_SetKeyBoardLayout_ZLjava_util_LinkedHashMap_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The map is wrapped as a Java.Util.LinkedHashMap peer over the caller's Java object.
			// The managed implementation therefore works on that object itself and not on a copy.
			global::Java.Util.LinkedHashMap? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.LinkedHashMap> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.SetKeyBoardLayout (p0, p1!));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.LinkedHashMap']]"
		public unsafe byte[] SetKeyBoardLayout (bool p0, global::Java.Util.LinkedHashMap? p1)
		{
			// Resolved with signature (ZLjava/util/LinkedHashMap;)[B.
			if (id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ == IntPtr.Zero)
				id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_ = JNIEnv.GetMethodID (class_ref, "setKeyBoardLayout", "(ZLjava/util/LinkedHashMap;)[B");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// The map is not converted here: only its Handle is passed, or IntPtr.Zero when it is
			// null. No local reference is created, so no cleanup follows.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle); // Metadata.xml XPath parameter reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setKeyBoardLayout' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.util.LinkedHashMap']]/parameter[2]"
			// The returned Java byte array is copied into a managed byte[] and its local reference
			// is released.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setKeyboard callback delegate using the one-byte, void-return
		/// shape.
		/// </summary>
		static Delegate GetSetKeyboard_BHandler ()
		{
			if (cb_setKeyboard_B == null)
				cb_setKeyboard_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetKeyboard_B);
			return cb_setKeyboard_B;
		}

		static void n_SetKeyboard_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboard (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setKeyboard' and count(parameter)=1 and parameter[1][@type='byte']]"
		public unsafe void SetKeyboard (sbyte p0)
		{
			// Resolved with signature (B)V under the Java name setKeyboard.
			if (id_setKeyboard_B == IntPtr.Zero)
				id_setKeyboard_B = JNIEnv.GetMethodID (class_ref, "setKeyboard", "(B)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setKeyboard_B, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPZ_V shape takes one boolean and returns nothing.
		/// </summary>
		static Delegate GetSetKeyboardLayoutLandscape_ZHandler ()
		{
			if (cb_setKeyboardLayoutLandscape_Z == null)
				cb_setKeyboardLayoutLandscape_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardLayoutLandscape_Z);
			return cb_setKeyboardLayoutLandscape_Z;
		}

		static void n_SetKeyboardLayoutLandscape_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboardLayoutLandscape (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setKeyboardLayoutLandscape' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetKeyboardLayoutLandscape (bool p0)
		{
			// Resolved with signature (Z)V. The Java boolean maps directly to a C# bool.
			if (id_setKeyboardLayoutLandscape_Z == IntPtr.Zero)
				id_setKeyboardLayoutLandscape_Z = JNIEnv.GetMethodID (class_ref, "setKeyboardLayoutLandscape", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setKeyboardLayoutLandscape_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setKeyboardRandom callback delegate, which has the same
		/// boolean-in, void-out shape as the landscape setter above.
		/// </summary>
		static Delegate GetSetKeyboardRandom_ZHandler ()
		{
			if (cb_setKeyboardRandom_Z == null)
				cb_setKeyboardRandom_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetKeyboardRandom_Z);
			return cb_setKeyboardRandom_Z;
		}

		static void n_SetKeyboardRandom_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetKeyboardRandom (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setKeyboardRandom' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetKeyboardRandom (bool p0)
		{
			// Resolved with signature (Z)V under the Java name setKeyboardRandom.
			if (id_setKeyboardRandom_Z == IntPtr.Zero)
				id_setKeyboardRandom_Z = JNIEnv.GetMethodID (class_ref, "setKeyboardRandom", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setKeyboardRandom_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPBBL_V shape takes two bytes and one reference and returns nothing. The
		/// reference is the Java byte[] argument.
		/// </summary>
		static Delegate GetSetOfflinePinMode_BBarrayBHandler ()
		{
			if (cb_setOfflinePinMode_BBarrayB == null)
				cb_setOfflinePinMode_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_SetOfflinePinMode_BBarrayB);
			return cb_setOfflinePinMode_BBarrayB;
		}

		static void n_SetOfflinePinMode_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java array into a new managed byte[] without freeing the
			// caller's reference.
			byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetOfflinePinMode (p0, p1, p2!);
			// Copying p2 back after the implementation runs makes any bytes it wrote visible in
			// the caller's Java array, which gives the array in-out behavior. When Java passed
			// null, there is nothing to copy.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setOfflinePinMode' and count(parameter)=3 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='byte[]']]"
		public unsafe void SetOfflinePinMode (sbyte p0, sbyte p1, byte[] p2)
		{
			// Resolved with signature (BB[B)V: two Java bytes followed by a Java byte array.
			if (id_setOfflinePinMode_BBarrayB == IntPtr.Zero)
				id_setOfflinePinMode_BBarrayB = JNIEnv.GetMethodID (class_ref, "setOfflinePinMode", "(BB[B)V");
			// NewArray copies p2 into a new Java byte array, so Java works on that copy and not on
			// the managed buffer.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_setOfflinePinMode_BBarrayB, __args);
			// After the call, the Java array's contents are copied back into p2. For example, if
			// Java overwrote element 0 with 7, then p2[0] is 7 on return. The local reference is
			// deleted afterwards.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setPinMute callback delegate, which has the boolean-in, void-out
		/// shape.
		/// </summary>
		static Delegate GetSetPinMute_ZHandler ()
		{
			if (cb_setPinMute_Z == null)
				cb_setPinMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPinMute_Z);
			return cb_setPinMute_Z;
		}

		static void n_SetPinMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPinMute (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setPinMute' and count(parameter)=1 and parameter[1][@type='boolean']]"
		public unsafe void SetPinMute (bool p0)
		{
			// Resolved with signature (Z)V under the Java name setPinMute.
			if (id_setPinMute_Z == IntPtr.Zero)
				id_setPinMute_Z = JNIEnv.GetMethodID (class_ref, "setPinMute", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setPinMute_Z, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setPinVolume callback delegate, which takes one int and returns
		/// nothing.
		/// </summary>
		static Delegate GetSetPinVolume_IHandler ()
		{
			if (cb_setPinVolume_I == null)
				cb_setPinVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPinVolume_I);
			return cb_setPinVolume_I;
		}

		static void n_SetPinVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPinVolume (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='setPinVolume' and count(parameter)=1 and parameter[1][@type='int']]"
		public unsafe void SetPinVolume (int p0)
		{
			// Resolved with signature (I)V. The int is passed to Java unchanged.
			if (id_setPinVolume_I == IntPtr.Zero)
				id_setPinVolume_I = JNIEnv.GetMethodID (class_ref, "setPinVolume", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_setPinVolume_I, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the setPort callback delegate, which takes one object reference and
		/// returns nothing.
		/// </summary>
		static Delegate GetSetPort_Lcom_jalrera_dal_entity_EUartPort_Handler ()
		{
			if (cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ == null)
				cb_setPort_Lcom_jalrera_dal_entity_EUartPort_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPort_Lcom_jalrera_dal_entity_EUartPort_);
			return cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
		}

		static void n_SetPort_Lcom_jalrera_dal_entity_EUartPort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The EUartPort argument is wrapped as a managed peer without taking ownership and
			// then passed to the managed SetPort implementation.
			global::Com.Jalrera.Dal.Entity.EUartPort? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EUartPort> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetPort (p0!);
		}
#pragma warning restore 0169
	}
}

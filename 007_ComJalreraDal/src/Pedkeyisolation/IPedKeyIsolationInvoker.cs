/*
 * A JNI-backed proxy that lets .NET code call a Java object implementing
 * com.jalrera.dal.pedkeyisolation.IPedKeyIsolation, and lets Java call managed implementations of
 * the same interface. The constructor checks the handle against the interface class, then keeps a
 * global reference to the object's own runtime class in class_ref. Each forwarding member resolves
 * its JNI method ID against class_ref on first use, caches it in an instance field, and calls
 * through Handle. The static n_ functions, reached through delegates that the Get...Handler
 * methods create once and cache in static fields, work the other way: they wrap the Java receiver
 * and arguments as managed peers and call the interface member. Dispose releases class_ref before
 * handing off to the base class.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation;

[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/IPedKeyIsolation", DoNotGenerateAcw=true)]
internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {

	/// <summary>
	/// Global reference to the runtime class of the wrapped Java object, not the interface class.
	/// It is set in the constructor and deleted and zeroed in Dispose, and every GetMethodID call
	/// in this class resolves against it.
	/// </summary>
	IntPtr class_ref;
	/// <summary>
	/// Class of the Java interface itself, taken from the shared peer members; only Validate uses
	/// it, for the instance-of check.
	/// </summary>
	static IntPtr java_class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Gives the base class the same concrete class reference that the method-ID lookups use.
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Hides the inherited GetObject so callers get the interface type; the transfer argument
	/// decides whether the returned peer takes over the handle's JNI reference.
	/// </summary>
	public static new global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (handle, transfer);
	}

	/// <summary>
	/// Rejects any handle whose Java object does not implement
	/// com.jalrera.dal.pedkeyisolation.IPedKeyIsolation. It is static because it must run inside the
	/// base-constructor argument, before the instance exists.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		// The exception message names the Java class of the rejected object, taken from
		// GetClassNameFromInstance, so a wrong handle is easy to identify.
		if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new global::System.InvalidCastException (
			        $"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'com.jalrera.dal.pedkeyisolation.IPedKeyIsolation'.");
		return handle;
	}

	/// <summary>
	/// The class reference is freed before base.Dispose runs. Zeroing the field afterwards means a
	/// second Dispose call skips DeleteGlobalRef instead of deleting the same reference twice.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	/// <summary>
	/// Validate runs as the base constructor argument, so a handle of the wrong Java type throws
	/// before the base constructor is reached.
	/// </summary>
	public IPedKeyIsolationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		// is promoted to a global reference for the lifetime of this proxy, then the local one is
		// deleted so it does not take up a local-reference slot.
		var c = JNIEnv.GetObjectClass (Handle);
		class_ref = JNIEnv.NewGlobalRef (c);
		JNIEnv.DeleteLocalRef (c);
	}

	/// <summary>
	/// Static, so one delegate serves every instance; it stays null until the handler getter below
	/// is first called.
	/// </summary>
	static Delegate? cb_changeRSAKeyOwner_ILjava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Builds the native-callable delegate on the first call and returns the cached one afterwards.
	/// Every Get...Handler method in this class has the same lazy shape.
	/// </summary>
	static Delegate GetChangeRSAKeyOwner_ILjava_lang_String_Handler ()
	{
		if (cb_changeRSAKeyOwner_ILjava_lang_String_ == null)
			cb_changeRSAKeyOwner_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ChangeRSAKeyOwner_ILjava_lang_String_);
		return cb_changeRSAKeyOwner_ILjava_lang_String_;
	}

	/// <summary>
	/// Entry point from Java into a managed implementation. Both references belong to the Java
	/// caller's frame, so they are wrapped with DoNotTransfer and this code does not release them.
	/// </summary>
	static void n_ChangeRSAKeyOwner_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the Java string argument to a managed string before the interface call, because
		// the managed method takes string? and not a JNI handle.
		string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.ChangeRSAKeyOwner (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_changeRSAKeyOwner_ILjava_lang_String_;
	/// <summary>
	/// Managed-to-Java direction: the arguments are packed into a JValue array whose order matches
	/// the signature "(ILjava/lang/String;)V", and the Java method is called on Handle.
	/// </summary>
	public unsafe void ChangeRSAKeyOwner (int p0, string? p1)
	{
		// A zero ID means the lookup has not happened yet. After the first call the resolved ID is
		// reused for this instance only, because it is resolved against this instance's class_ref.
		if (id_changeRSAKeyOwner_ILjava_lang_String_ == IntPtr.Zero)
			id_changeRSAKeyOwner_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changeRSAKeyOwner", "(ILjava/lang/String;)V");
		// NewString creates a local reference that holds the Java copy of p1; it must stay alive
		// until CallVoidMethod returns.
		IntPtr native_p1 = JNIEnv.NewString (p1);
		// stackalloc keeps the two-element argument block on the stack for the duration of the
		// call, so nothing is allocated on the heap.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_changeRSAKeyOwner_ILjava_lang_String_, __args);
		// Releases the local string reference once Java no longer needs it, so repeated calls do
		// not build up local references.
		JNIEnv.DeleteLocalRef (native_p1);
	}

	static Delegate? cb_changeTDKOwner_ILjava_lang_String_;
#pragma warning disable 0169
	static Delegate GetChangeTDKOwner_ILjava_lang_String_Handler ()
	{
		if (cb_changeTDKOwner_ILjava_lang_String_ == null)
			cb_changeTDKOwner_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ChangeTDKOwner_ILjava_lang_String_);
		return cb_changeTDKOwner_ILjava_lang_String_;
	}

	static void n_ChangeTDKOwner_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
		__this.ChangeTDKOwner (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_changeTDKOwner_ILjava_lang_String_;
	/// <summary>
	/// Same shape as ChangeRSAKeyOwner: it differs only in the Java method name it resolves,
	/// changeTDKOwner.
	/// </summary>
	public unsafe void ChangeTDKOwner (int p0, string? p1)
	{
		if (id_changeTDKOwner_ILjava_lang_String_ == IntPtr.Zero)
			id_changeTDKOwner_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changeTDKOwner", "(ILjava/lang/String;)V");
		IntPtr native_p1 = JNIEnv.NewString (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_changeTDKOwner_ILjava_lang_String_, __args);
		JNIEnv.DeleteLocalRef (native_p1);
	}

	static Delegate? cb_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_;
#pragma warning disable 0169
	static Delegate GetGetAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_Handler ()
	{
		if (cb_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_ == null)
			cb_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_);
		return cb_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_;
	}

	/// <summary>
	/// Converts the Java enum argument to its managed peer, calls the implementation, and turns the
	/// returned IList into a new local Java list handle, which becomes the JNI return value that
	/// Java receives.
	/// </summary>
	static IntPtr n_GetAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.EPedKeySort? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EPedKeySort> (native_p0, JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JavaList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo>.ToLocalJniHandle (__this.GetAllocatedKeys (p0));
	}
#pragma warning restore 0169

	IntPtr id_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_;
	/// <summary>
	/// The Java method returns java.util.List; FromJniHandle wraps the result as a managed IList of
	/// AllocatedKeyInfo. TransferLocalRef hands the returned local reference to that wrapper.
	/// </summary>
	public unsafe global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo>? GetAllocatedKeys (global::Com.Jalrera.Dal.Entity.EPedKeySort? p0)
	{
		if (id_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_ == IntPtr.Zero)
			id_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_ = JNIEnv.GetMethodID (class_ref, "getAllocatedKeys", "(Lcom/jalrera/dal/entity/EPedKeySort;)Ljava/util/List;");
		JValue* __args = stackalloc JValue [1];
		// A null p0 is passed as a null jobject (IntPtr.Zero); otherwise the cast to
		// Java.Lang.Object reaches the peer's Handle.
		__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
		return global::Android.Runtime.JavaList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_, __args), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_getKeyBoardType;
#pragma warning disable 0169
	static Delegate GetGetKeyBoardTypeHandler ()
	{
		if (cb_getKeyBoardType == null)
			cb_getKeyBoardType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetKeyBoardType);
		return cb_getKeyBoardType;
	}

	/// <summary>
	/// An int maps directly to jint, so the property value is returned without any conversion.
	/// </summary>
	static int n_GetKeyBoardType (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.KeyBoardType;
	}
#pragma warning restore 0169

	static Delegate? cb_setKeyBoardType_I;
#pragma warning disable 0169
	static Delegate GetSetKeyBoardType_IHandler ()
	{
		if (cb_setKeyBoardType_I == null)
			cb_setKeyBoardType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetKeyBoardType_I);
		return cb_setKeyBoardType_I;
	}

	/// <summary>
	/// Java-side setter entry: the int argument is assigned straight to the managed property.
	/// </summary>
	static void n_SetKeyBoardType_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.KeyBoardType = p0;
	}
#pragma warning restore 0169

	IntPtr id_getKeyBoardType;
	IntPtr id_setKeyBoardType_I;
	/// <summary>
	/// The getter and setter map to two separate Java methods, getKeyBoardType "()I" and
	/// setKeyBoardType "(I)V", so each one caches its own method ID.
	/// </summary>
	public unsafe int KeyBoardType {
		get {
			if (id_getKeyBoardType == IntPtr.Zero)
				id_getKeyBoardType = JNIEnv.GetMethodID (class_ref, "getKeyBoardType", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_getKeyBoardType);
		}
		set {
			if (id_setKeyBoardType_I == IntPtr.Zero)
				id_setKeyBoardType_I = JNIEnv.GetMethodID (class_ref, "setKeyBoardType", "(I)V");
			// The setter passes its single int through a one-element JValue block.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_setKeyBoardType_I, __args);
		}
	}

	static Delegate? cb_getSN;
#pragma warning disable 0169
	static Delegate GetGetSNHandler ()
	{
		if (cb_getSN == null)
			cb_getSN = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSN);
		return cb_getSN;
	}

	/// <summary>
	/// NewString turns the managed SN into a local Java string reference that is handed back to
	/// Java as the return value.
	/// </summary>
	static IntPtr n_GetSN (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.SN);
	}
#pragma warning restore 0169

	IntPtr id_getSN;
	/// <summary>
	/// Read-only: it has only a Java getter, with signature "()Ljava/lang/String;".
	/// </summary>
	public unsafe string? SN {
		get {
			if (id_getSN == IntPtr.Zero)
				id_getSN = JNIEnv.GetMethodID (class_ref, "getSN", "()Ljava/lang/String;");
			// With TransferLocalRef, GetString takes ownership of the local reference that
			// CallObjectMethod returns, so this getter does not delete it separately.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSN), JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_getVersion;
#pragma warning disable 0169
	static Delegate GetGetVersionHandler ()
	{
		if (cb_getVersion == null)
			cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
		return cb_getVersion;
	}

	static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Version);
	}
#pragma warning restore 0169

	IntPtr id_getVersion;
	/// <summary>
	/// Same pattern as SN, but resolved against getVersion.
	/// </summary>
	public unsafe string? Version {
		get {
			if (id_getVersion == IntPtr.Zero)
				id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_RSARecover_BarrayB;
#pragma warning disable 0169
	/// <summary>
	/// Lazily creates and caches the delegate for RSARecover in the same way as the other handlers,
	/// using the _JniMarshal_PPBL_L delegate type.
	/// </summary>
	static Delegate GetRSARecover_BarrayBHandler ()
	{
		if (cb_RSARecover_BarrayB == null)
			cb_RSARecover_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_RSARecover_BarrayB);
		return cb_RSARecover_BarrayB;
	}
#pragma warning restore 0169

	IntPtr id_RSARecover_BarrayB;

	/// <summary>
	/// Static cb_ fields hold callback delegates and instance id_ fields hold JNI method IDs. Each
	/// name is the Java method name followed by its encoded parameter list, so a delegate and an ID
	/// with the same suffix belong to the same Java method.
	/// </summary>
	static Delegate? cb_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_;
	IntPtr id_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_;
	static Delegate? cb_SM2Sign_BBarrayBarrayB;
	IntPtr id_SM2Sign_BBarrayBarrayB;
	static Delegate? cb_SM2Verify_BarrayBarrayBarrayB;
	IntPtr id_SM2Verify_BarrayBarrayBarrayB;
	static Delegate? cb_SM3_arrayBB;
	IntPtr id_SM3_arrayBB;
	static Delegate? cb_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
	IntPtr id_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
	static Delegate? cb_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
	IntPtr id_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
	static Delegate? cb_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
	IntPtr id_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
	static Delegate? cb_calcDUKPTData_BBarrayBarrayBB;
	IntPtr id_calcDUKPTData_BBarrayBarrayBB;
	static Delegate? cb_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_;
	IntPtr id_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_;
	/// <summary>
	/// Overloads of one Java method, here two calcDes signatures, get separate field pairs because
	/// their suffixes encode different parameter lists, and a JNI method ID identifies exactly one
	/// signature.
	/// </summary>
	static Delegate? cb_calcDes_BarrayBarrayBB;
	IntPtr id_calcDes_BarrayBarrayBB;
	static Delegate? cb_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_;
	IntPtr id_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_;
	static Delegate? cb_calcDesfireAuth_BBarrayBarrayBarrayBB;
	IntPtr id_calcDesfireAuth_BBarrayBarrayBarrayBB;
	static Delegate? cb_calcHMAC_IarrayBI;
	IntPtr id_calcHMAC_IarrayBI;
	static Delegate? cb_calcStackUKPT_BBarrayBarrayBB;
	IntPtr id_calcStackUKPT_BBarrayBarrayBB;
	static Delegate? cb_cancelInput;
	IntPtr id_cancelInput;
	static Delegate? cb_challengeWICKey_BBarrayBarrayB;
	IntPtr id_challengeWICKey_BBarrayBarrayB;
	static Delegate? cb_clearScreen;
	IntPtr id_clearScreen;
	static Delegate? cb_deriveKeyBySecureData_BBBBBarrayBB;
	IntPtr id_deriveKeyBySecureData_BBBBBarrayBB;
	static Delegate? cb_erase;
	IntPtr id_erase;
	static Delegate? cb_eraseKey_BB;
	IntPtr id_eraseKey_BB;
	static Delegate? cb_eraseKeyEx_B;
	IntPtr id_eraseKeyEx_B;
	static Delegate? cb_evolveStackUKPT_B;
	IntPtr id_evolveStackUKPT_B;
	static Delegate? cb_genCSR_BBLjava_lang_String_;
	IntPtr id_genCSR_BBLjava_lang_String_;
	static Delegate? cb_genRSAKey_BBSB;
	IntPtr id_genRSAKey_BBSB;
	static Delegate? cb_genSM2KeyPair_I;
	IntPtr id_genSM2KeyPair_I;
	static Delegate? cb_getAesDUKPTKsn_B;
	IntPtr id_getAesDUKPTKsn_B;
	static Delegate? cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
	IntPtr id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
	static Delegate? cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
	IntPtr id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
	static Delegate? cb_getDUKPTKsn_B;
	IntPtr id_getDUKPTKsn_B;
	/// <summary>
	/// getDUKPTMac appears twice: once with a byte-array-byte parameter list and once ending in
	/// EDUKPTMacMode. Each overload has its own cached ID.
	/// </summary>
	static Delegate? cb_getDUKPTMac_BarrayBB;
	IntPtr id_getDUKPTMac_BarrayBB;
	static Delegate? cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
	IntPtr id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
	/// <summary>
	/// The two getDUKPTPin pairs differ after the byte array: one takes EDUKPTPinMode and an int,
	/// the other a Boolean, two Strings and an int.
	/// </summary>
	static Delegate? cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
	IntPtr id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
	static Delegate? cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
	IntPtr id_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
	static Delegate? cb_getInfoStackUKPT_BB;
	IntPtr id_getInfoStackUKPT_BB;
	IntPtr id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;
	static Delegate? cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;
	IntPtr id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;
	static Delegate? cb_incAesDUKPTKsn_B;
	IntPtr id_incAesDUKPTKsn_B;
	static Delegate? cb_incDUKPTKsn_B;
	IntPtr id_incDUKPTKsn_B;
	static Delegate? cb_inputPin_Ljava_lang_String_JB;
	IntPtr id_inputPin_Ljava_lang_String_JB;
	static Delegate? cb_inputStr_BBBI;
	IntPtr id_inputStr_BBBI;
	static Delegate? cb_keyCalcMac_BBarrayBB;
	IntPtr id_keyCalcMac_BBarrayBB;
	static Delegate? cb_m1AuthorityDiversified_BBBBarrayB;
	IntPtr id_m1AuthorityDiversified_BBBBarrayB;
	static Delegate? cb_jalreraCARecover_BBarrayB;
	IntPtr id_jalreraCARecover_BBarrayB;
	static Delegate? cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
	IntPtr id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
	static Delegate? cb_pinEndGetDukptPin_BarrayBB;
	IntPtr id_pinEndGetDukptPin_BarrayBB;
	static Delegate? cb_pinEndGetPinBlock_BarrayBB;
	IntPtr id_pinEndGetPinBlock_BarrayBB;
	static Delegate? cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
	IntPtr id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
	static Delegate? cb_pinEndVerifyPlainPin_BB;
	IntPtr id_pinEndVerifyPlainPin_BB;
	static Delegate? cb_queryKeyInfo_BB;
	IntPtr id_queryKeyInfo_BB;
	static Delegate? cb_readKeyInfo_BBB;
	IntPtr id_readKeyInfo_BBB;
	static Delegate? cb_readJalreraCA_B;
	IntPtr id_readJalreraCA_B;
	static Delegate? cb_readRSAKey_B;
	IntPtr id_readRSAKey_B;
	static Delegate? cb_readRkiInfo_B;
	IntPtr id_readRkiInfo_B;
	static Delegate? cb_setAmount_Ljava_lang_String_;
	IntPtr id_setAmount_Ljava_lang_String_;
	static Delegate? cb_setDoubleTapKeyboardLanguage_B;
	IntPtr id_setDoubleTapKeyboardLanguage_B;
	static Delegate? cb_setExMode_I;
	IntPtr id_setExMode_I;
	static Delegate? cb_setFunctionKey_B;
	IntPtr id_setFunctionKey_B;
	static Delegate? cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
	IntPtr id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
	static Delegate? cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
	IntPtr id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
	static Delegate? cb_setIntervalTime_II;
	IntPtr id_setIntervalTime_II;
	/// <summary>
	/// setKeyBoardLayout takes a boolean followed by either a String or a LinkedHashMap, so each
	/// variant keeps its own delegate and ID.
	/// </summary>
	static Delegate? cb_setKeyBoardLayout_ZLjava_lang_String_;
	IntPtr id_setKeyBoardLayout_ZLjava_lang_String_;
	static Delegate? cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
	IntPtr id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
	static Delegate? cb_setKeyboard_B;
	IntPtr id_setKeyboard_B;
	static Delegate? cb_setKeyboardLayoutLandscape_Z;
	IntPtr id_setKeyboardLayoutLandscape_Z;
	static Delegate? cb_setKeyboardRandom_Z;
	IntPtr id_setKeyboardRandom_Z;
	static Delegate? cb_setOfflinePinMode_BBarrayB;
	IntPtr id_setOfflinePinMode_BBarrayB;
	static Delegate? cb_setPinMute_Z;
	IntPtr id_setPinMute_Z;
	static Delegate? cb_setPinVolume_I;
	IntPtr id_setPinVolume_I;
	static Delegate? cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
	IntPtr id_setPort_Lcom_jalrera_dal_entity_EUartPort_;
	static Delegate? cb_showInputBox_ZLjava_lang_String_;
	IntPtr id_showInputBox_ZLjava_lang_String_;
	static Delegate? cb_showStr_BBLjava_lang_String_;
	IntPtr id_showStr_BBLjava_lang_String_;
	/// <summary>
	/// The verifyCipherPin pairs differ only in a trailing int (BI versus BII). The same split
	/// appears for verifyPlainPin below.
	/// </summary>
	static Delegate? cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;
	IntPtr id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;
	static Delegate? cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
	IntPtr id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
	static Delegate? cb_verifyPlainPin_BLjava_lang_String_BI;
	IntPtr id_verifyPlainPin_BLjava_lang_String_BI;
	static Delegate? cb_verifyPlainPin_BLjava_lang_String_BII;
	IntPtr id_verifyPlainPin_BLjava_lang_String_BII;
	static Delegate? cb_writeAesDUKPTTIK_BBarrayBarrayBBarrayB;
	IntPtr id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB;
	static Delegate? cb_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
	IntPtr id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
	/// <summary>
	/// The writeAesKey pairs differ in their first parameter: a byte in one, an EPedKeyType in the
	/// other.
	/// </summary>
	static Delegate? cb_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
	IntPtr id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
	static Delegate? cb_writeCipherKey_BBarrayBarrayBB;
	IntPtr id_writeCipherKey_BBarrayBarrayBB;
	static Delegate? cb_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	IntPtr id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	static Delegate? cb_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB;
	IntPtr id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB;
	static Delegate? cb_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	IntPtr id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	static Delegate? cb_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_;
	IntPtr id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_;
	static Delegate? cb_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB;
	IntPtr id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB;
	static Delegate? cb_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB;
	IntPtr id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB;
	static Delegate? cb_writeSaltKey_arrayB;
	IntPtr id_writeSaltKey_arrayB;
	/// <summary>
	/// writeSaltKey appears both with a single byte array and with a byte array followed by an int.
	/// </summary>
	static Delegate? cb_writeSaltKey_arrayBI;
	IntPtr id_writeSaltKey_arrayBI;
	static Delegate? cb_writeStackUKPTKey_BarrayBarrayBBB;
	IntPtr id_writeStackUKPTKey_BarrayBarrayBBB;
	static Delegate? cb_writeTIK_BBBarrayB;
	IntPtr id_writeTIK_BBBarrayB;
	/// <summary>
	/// The writeTIK pairs differ in parameter list: one takes three bytes and a byte array, the
	/// other adds byte arrays and an ECheckMode.
	/// </summary>
	static Delegate? cb_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	IntPtr id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
	static Delegate? cb_writeTR31Key_BBBarrayB;
	IntPtr id_writeTR31Key_BBBarrayB;
}

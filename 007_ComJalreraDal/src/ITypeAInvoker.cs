/*
 * Lets managed code call a Java object that implements ITypeA, and lets Java call a managed ITypeA
 * through static n_ callbacks. Each outbound call follows the same path: it resolves the Java
 * method ID on first use against class_ref, packs the arguments into a stack JValue array in
 * descriptor order, calls through JNIEnv, converts the result and copies any byte arrays back into
 * the caller's arrays. Inbound n_ methods run the reverse path: they find the managed peer without
 * taking the caller's reference, convert JNI arguments to managed values, call the interface
 * member, write arrays back to Java and return object results as new JNI references. Each
 * Get…Handler method builds the delegate for its n_ method on first request and caches it in a
 * static field. The constructor sets class_ref, every method lookup depends on it, and Dispose
 * releases it.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal;

/// <summary>
/// Managed proxy for a Java object that implements com/jalrera/dal/ITypeA. Every member forwards to the
/// Java method with the same name through JNI. DoNotGenerateAcw=true stops a Java callable wrapper
/// from being emitted for this type, because the Java side already exists.
/// </summary>
[global::Android.Runtime.Register ("com/jalrera/dal/ITypeA", DoNotGenerateAcw=true)]
internal class ITypeAInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.ITypeA {
	/// <summary>
	/// Per-type JNI metadata shared by every instance. Its JniPeerType holds the Java interface
	/// class that Validate tests against, and its ManagedPeerType reports the managed type passed
	/// here. JniPeerMembers and ThresholdType both read from it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/ITypeA", typeof (ITypeAInvoker));

	/// <summary>
	/// Global reference to the runtime Java class of the wrapped object, which may be any class
	/// implementing the interface. Every GetMethodID call below resolves against it, so the cached
	/// IDs point at that class's implementations. It is set in the constructor and reset to zero in
	/// Dispose.
	/// </summary>
	IntPtr class_ref;
	
	/// <summary>
	/// Raw handle of the interface class itself, read from _members on each access. Only Validate
	/// uses it, to check an incoming handle before the wrapper adopts it.
	/// </summary>
	static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

	/// <summary>
	/// Gives the runtime the shared member table, so lookups made through the peer machinery use
	/// the interface's JNI type and not this invoker's own registration.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

	/// <summary>
	/// Reports the concrete class held in class_ref. Because Dispose zeroes that field, this
	/// returns IntPtr.Zero on a disposed wrapper.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass => class_ref;

	/// <summary>
	/// Reports the managed type registered with _members, not the runtime type of this instance.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType => _members.ManagedPeerType;

	/// <summary>
	/// Hides the inherited GetObject so that callers receive the result typed as ITypeA. The
	/// transfer flag follows JniHandleOwnership: TransferLocalRef and TransferGlobalRef hand the
	/// reference over to the wrapper, and DoNotTransfer leaves it with the caller.
	/// </summary>
	public static new global::Com.Jalrera.Dal.ITypeA? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (handle, transfer);
	}

	/// <summary>
	/// Runs inside the constructor's base(...) argument list, so the check happens before the
	/// Java.Lang.Object constructor takes the handle. A mismatch therefore throws before any
	/// wrapper exists. On success the handle comes back unchanged.
	/// </summary>
	static IntPtr Validate (IntPtr handle)
	{
		// IsInstanceOf follows Java instanceof rules, so any class implementing the interface
		// passes, including subclasses. A handle to a java.lang.String, for example, fails, and
		// the message names java.lang.String as the actual type.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (
				$"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.jalrera.dal.ITypeA"}'.");
		return handle;
	}

	/// <summary>
	/// Releases the class reference this wrapper owns and then passes disposal on to the base
	/// class, which deals with the object handle.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		// This guard makes a second Dispose call harmless: after the first call the field is zero,
		// so DeleteGlobalRef is not called again on a freed reference.
		if (class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (class_ref);
		class_ref = IntPtr.Zero;
		// Base disposal runs last, after class_ref is already released, so the base class never
		// sees this wrapper's class reference.
		base.Dispose (disposing);
	}

	/// <summary>
	/// Order of work: Validate checks the handle, the base constructor adopts it according to
	/// transfer, and only then is Handle usable for the class lookup in the body.
	/// </summary>
	public ITypeAInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns the object's runtime class as a local reference, which is valid
		// only in the current native frame.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		// The class is promoted to a global reference because later member calls use class_ref
		// from other frames and possibly other threads. A local reference would be invalid once
		// the frame that ran this constructor ends.
		class_ref = JNIEnv.NewGlobalRef (local_ref);
		// The local copy is dropped right away because the global reference now keeps the class
		// reachable. Without this line, each construction would leave one extra local reference in
		// the caller's frame.
		JNIEnv.DeleteLocalRef (local_ref);
	}

	/// <summary>
	/// Static delegate cache shared by all instances. It stays null until GetGetKeyHandler first
	/// runs.
	/// </summary>
	static Delegate? cb_getKey;
	/// <summary>
	/// Builds the delegate on the first call and returns the cached instance afterwards.
	/// JNINativeWrapper.CreateDelegate wraps n_GetKey in the runtime's native-callback wrapper. The
	/// cast fixes the delegate shape to match n_GetKey: two pointers in, one pointer out.
	/// </summary>
	static Delegate GetGetKeyHandler ()
	{
		if (cb_getKey is null)
			cb_getKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
		return cb_getKey;
	}

	/// <summary>
	/// Entry point for a Java caller reading getKey on a managed ITypeA. native__this belongs to
	/// the JNI caller, hence DoNotTransfer. The EKeyCode result goes back as a new local reference,
	/// which becomes the Java return value.
	/// </summary>
	static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.Key);
	}

	/// <summary>
	/// Method ID cache for getKey, where zero means not yet resolved. class_ref is held as a global
	/// reference, which keeps the class loaded, so the ID stays usable for this wrapper's lifetime.
	/// </summary>
	IntPtr id_getKey;
	public unsafe global::Com.Jalrera.Dal.Entity.EKeyCode Key {
		get {
			// Lazy lookup: the first read resolves the ID and later reads reuse it. The descriptor
			// "()L…EKeyCode;" means no arguments and an object result.
			if (id_getKey == IntPtr.Zero)
				id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Lcom/jalrera/dal/entity/EKeyCode;");
			// CallObjectMethod yields a local reference. TransferLocalRef lets GetObject take it
			// over and delete it, so repeated reads do not pile up local references. The trailing
			// ! affects only compile-time nullability checks.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (JNIEnv.CallObjectMethod (Handle, id_getKey), JniHandleOwnership.TransferLocalRef)!;
		}
	}

	static Delegate? cb_getRecvTimeout;
	/// <summary>
	/// Same lazy pattern as the getKey handler. The delegate shape takes the env and this pointers
	/// and returns an int, matching n_GetRecvTimeout.
	/// </summary>
	static Delegate GetGetRecvTimeoutHandler ()
	{
		if (cb_getRecvTimeout is null)
			cb_getRecvTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRecvTimeout);
		return cb_getRecvTimeout;
	}

	/// <summary>
	/// A Java int maps directly to a C# int, so the property value is returned to Java without any
	/// conversion or reference handling.
	/// </summary>
	static int n_GetRecvTimeout (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.RecvTimeout;
	}

	static Delegate? cb_setRecvTimeout_I;
	/// <summary>
	/// The setter callback has its own cached delegate. Java calls it with the new timeout as a
	/// third argument.
	/// </summary>
	static Delegate GetSetRecvTimeout_IHandler ()
	{
		if (cb_setRecvTimeout_I is null)
			cb_setRecvTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRecvTimeout_I);
		return cb_setRecvTimeout_I;
	}

	/// <summary>
	/// Assigns through the interface so that the managed implementation's setter runs. Nothing is
	/// returned to Java.
	/// </summary>
	static void n_SetRecvTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.RecvTimeout = p0;
	}

	/// <summary>
	/// Getter and setter are separate Java methods, so each keeps its own ID. A read never resolves
	/// the setter's ID, and a write never resolves the getter's.
	/// </summary>
	IntPtr id_getRecvTimeout;
	IntPtr id_setRecvTimeout_I;
	public unsafe int RecvTimeout {
		get {
			if (id_getRecvTimeout == IntPtr.Zero)
				id_getRecvTimeout = JNIEnv.GetMethodID (class_ref, "getRecvTimeout", "()I");
			// CallIntMethod returns the Java int directly. No reference is created, so nothing
			// needs releasing.
			return JNIEnv.CallIntMethod (Handle, id_getRecvTimeout);
		}
		set {
			// "(I)V" means one int in and no result.
			if (id_setRecvTimeout_I == IntPtr.Zero)
				id_setRecvTimeout_I = JNIEnv.GetMethodID (class_ref, "setRecvTimeout", "(I)V");
			// One JValue slot per Java parameter. stackalloc places the array on the stack, and it
			// lives only until this accessor returns, which covers the synchronous JNI call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_setRecvTimeout_I, __args);
		}
	}

	static Delegate? cb_getSN;
	/// <summary>
	/// Delegate cache for the inbound getSN call, built on first request like the others.
	/// </summary>
	static Delegate GetGetSNHandler ()
	{
		if (cb_getSN is null)
			cb_getSN = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSN);
		return cb_getSN;
	}

	/// <summary>
	/// JNIEnv.NewString builds a Java string from the managed SN value and returns a local
	/// reference for Java to receive.
	/// </summary>
	static IntPtr n_GetSN (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.SN);
	}

	/// <summary>
	/// Method ID for getSN, resolved once against class_ref.
	/// </summary>
	IntPtr id_getSN;
	public unsafe string SN {
		get {
			if (id_getSN == IntPtr.Zero)
				id_getSN = JNIEnv.GetMethodID (class_ref, "getSN", "()Ljava/lang/String;");
			// The descriptor "()Ljava/lang/String;" means no arguments and a string result.
			// GetString copies the characters into a managed string and, under TransferLocalRef,
			// deletes the local reference returned by the call.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSN), JniHandleOwnership.TransferLocalRef)!;
		}
	}

	static Delegate? cb_getVersion;
	static Delegate GetGetVersionHandler ()
	{
		if (cb_getVersion is null)
			cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
		return cb_getVersion;
	}

	/// <summary>
	/// Works like n_GetSN: the managed Version string is turned into a new Java string reference.
	/// </summary>
	static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Version);
	}

	IntPtr id_getVersion;
	public unsafe string Version {
		get {
			if (id_getVersion == IntPtr.Zero)
				id_getVersion = JNIEnv.GetMethodID (class_ref, "getVersion", "()Ljava/lang/String;");
			// The same string conversion as SN. The local reference returned by getVersion is
			// released once the managed string exists.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVersion), JniHandleOwnership.TransferLocalRef)!;
		}
	}

	static Delegate? cb_EPS_BarrayB;
	/// <summary>
	/// Delegate cache for the inbound EPS call. The delegate takes a byte and an array reference
	/// and returns a reference.
	/// </summary>
	static Delegate GetEPS_BarrayBHandler ()
	{
		if (cb_EPS_BarrayB is null)
			cb_EPS_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_EPS_BarrayB);
		return cb_EPS_BarrayB;
	}

	/// <summary>
	/// Inbound array handling: GetArray with DoNotTransfer copies the Java byte[] into a new
	/// managed array and leaves the caller's reference alone. After EPS returns, CopyArray writes
	/// the managed array back into the Java array, so in-place edits made by the managed
	/// implementation reach the Java caller.
	/// </summary>
	static IntPtr n_EPS_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The result is converted to a new Java array before the write-back. If EPS throws,
		// neither the conversion nor the write-back happens.
		var __ret = JNIEnv.NewArray (__this.EPS (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_EPS_BarrayB;
	/// <summary>
	/// Outbound array round trip: p1 is copied into a fresh Java array, passed by reference, and
	/// copied back after the call, so writes made by the Java method land in p1. For example, if p1
	/// is {1,2,3} and the Java side sets element 0 to 9, p1 is {9,2,3} afterwards.
	/// </summary>
	public unsafe byte[] EPS (sbyte p0, byte[] p1)
	{
		// "(B[B)[B" means a Java byte and a byte[] in, and a byte[] out. Java bytes are signed,
		// hence sbyte: a raw value of 0xFF must be passed as -1.
		if (id_EPS_BarrayB == IntPtr.Zero)
			id_EPS_BarrayB = JNIEnv.GetMethodID (class_ref, "EPS", "(B[B)[B");
		// NewArray creates a Java array holding a copy of p1 and returns it as a local reference,
		// which is deleted below once the copy-back is done.
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		// The returned Java array is copied into a new managed byte[], and TransferLocalRef
		// releases its local reference in the same step.
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_EPS_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		// Copy-back runs before DeleteLocalRef because CopyArray still needs the Java array. When
		// p1 is null, both steps are skipped.
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_SM2Sign_BarrayB;
	static Delegate GetSM2Sign_BarrayBHandler ()
	{
		if (cb_SM2Sign_BarrayB is null)
			cb_SM2Sign_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_SM2Sign_BarrayB);
		return cb_SM2Sign_BarrayB;
	}

	/// <summary>
	/// Same inbound flow as n_EPS_BarrayB: the array is copied to managed, SM2Sign runs, and the
	/// array is written back before the result reference is returned.
	/// </summary>
	static IntPtr n_SM2Sign_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.SM2Sign (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_SM2Sign_BarrayB;
	/// <summary>
	/// Same round trip and descriptor "(B[B)[B" as EPS, but with its own cached method ID for the
	/// Java method named SM2Sign.
	/// </summary>
	public unsafe byte[] SM2Sign (sbyte p0, byte[] p1)
	{
		if (id_SM2Sign_BarrayB == IntPtr.Zero)
			id_SM2Sign_BarrayB = JNIEnv.GetMethodID (class_ref, "SM2Sign", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		// The result array is taken over from the call's local reference before p1 is refreshed.
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_SM2Sign_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_SM2Verify_BarrayB;
	/// <summary>
	/// The delegate for SM2Verify returns nothing, so its shape ends in void, unlike the
	/// array-returning callbacks above.
	/// </summary>
	static Delegate GetSM2Verify_BarrayBHandler ()
	{
		if (cb_SM2Verify_BarrayB is null)
			cb_SM2Verify_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_SM2Verify_BarrayB);
		return cb_SM2Verify_BarrayB;
	}

	/// <summary>
	/// No result to convert. The only work after the call is writing the possibly modified managed
	/// array back into the Java one.
	/// </summary>
	static void n_SM2Verify_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.SM2Verify (p0, p1);
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
	}

	IntPtr id_SM2Verify_BarrayB;
	/// <summary>
	/// "(B[B)V" means a byte and a byte[] in and void out. The array is still copied back after the
	/// call, so p1 reflects any change the Java side made.
	/// </summary>
	public unsafe void SM2Verify (sbyte p0, byte[] p1)
	{
		if (id_SM2Verify_BarrayB == IntPtr.Zero)
			id_SM2Verify_BarrayB = JNIEnv.GetMethodID (class_ref, "SM2Verify", "(B[B)V");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		// CallVoidMethod returns nothing, so the only output path from this call is the contents
		// of p1.
		JNIEnv.CallVoidMethod (Handle, id_SM2Verify_BarrayB, __args);
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate? cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
	static Delegate GetBeep_Lcom_jalrera_dal_entity_EBeepMode_IHandler ()
	{
		if (cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I is null)
			cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_Beep_Lcom_jalrera_dal_entity_EBeepMode_I);
		return cb_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
	}

	/// <summary>
	/// The EBeepMode argument arrives as a Java object reference. GetObject with DoNotTransfer
	/// finds or creates its managed wrapper without taking over the caller's reference.
	/// </summary>
	static void n_Beep_Lcom_jalrera_dal_entity_EBeepMode_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.EBeepMode? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EBeepMode> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.Beep (p0!, p1);
	}

	IntPtr id_beep_Lcom_jalrera_dal_entity_EBeepMode_I;
	/// <summary>
	/// The descriptor "(L…EBeepMode;I)V" takes an object then an int. JValue(p0) packs the
	/// wrapper's JNI handle, so the Java method receives the same Java object that p0 represents.
	/// </summary>
	public unsafe void Beep (global::Com.Jalrera.Dal.Entity.EBeepMode p0, int p1)
	{
		if (id_beep_Lcom_jalrera_dal_entity_EBeepMode_I == IntPtr.Zero)
			id_beep_Lcom_jalrera_dal_entity_EBeepMode_I = JNIEnv.GetMethodID (class_ref, "beep", "(Lcom/jalrera/dal/entity/EBeepMode;I)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_beep_Lcom_jalrera_dal_entity_EBeepMode_I, __args);
	}

	static Delegate? cb_calcDes_BBarrayB;
	static Delegate GetCalcDes_BBarrayBHandler ()
	{
		if (cb_calcDes_BBarrayB is null)
			cb_calcDes_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_CalcDes_BBarrayB);
		return cb_calcDes_BBarrayB;
	}

	/// <summary>
	/// Two leading bytes, then the array: GetArray and the write-back handle only the third
	/// argument.
	/// </summary>
	static IntPtr n_CalcDes_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CalcDes (p0, p1, p2));
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
		return __ret;
	}

	IntPtr id_calcDes_BBarrayB;
	/// <summary>
	/// "(BB[B)[B" takes two bytes and an array, so three slots are filled in descriptor order, with
	/// the array at index 2.
	/// </summary>
	public unsafe byte[] CalcDes (sbyte p0, sbyte p1, byte[] p2)
	{
		if (id_calcDes_BBarrayB == IntPtr.Zero)
			id_calcDes_BBarrayB = JNIEnv.GetMethodID (class_ref, "calcDes", "(BB[B)[B");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		// The result is read first. p2's Java copy stays alive until the copy-back below, then it
		// is deleted.
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_calcDes_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
		return __rm!;
	}

	static Delegate? cb_calcExtDes_BarrayB;
	static Delegate GetCalcExtDes_BarrayBHandler ()
	{
		if (cb_calcExtDes_BarrayB is null)
			cb_calcExtDes_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_CalcExtDes_BarrayB);
		return cb_calcExtDes_BarrayB;
	}

	/// <summary>
	/// Same shape as the EPS callback: one byte, one array, an array result, and a write-back of
	/// the argument array after the call.
	/// </summary>
	static IntPtr n_CalcExtDes_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CalcExtDes (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_calcExtDes_BarrayB;
	/// <summary>
	/// Follows the EPS pattern with the calcExtDes method. Null p1 skips only the copy-back and
	/// delete, not the call itself.
	/// </summary>
	public unsafe byte[] CalcExtDes (sbyte p0, byte[] p1)
	{
		if (id_calcExtDes_BarrayB == IntPtr.Zero)
			id_calcExtDes_BarrayB = JNIEnv.GetMethodID (class_ref, "calcExtDes", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_calcExtDes_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_calcSM2Data_BarrayB;
	static Delegate GetCalcSM2Data_BarrayBHandler ()
	{
		if (cb_calcSM2Data_BarrayB is null)
			cb_calcSM2Data_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_CalcSM2Data_BarrayB);
		return cb_calcSM2Data_BarrayB;
	}

	/// <summary>
	/// Inbound path for calcSM2Data: the managed result array is turned into a new Java array
	/// reference, and p1 is written back first.
	/// </summary>
	static IntPtr n_CalcSM2Data_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CalcSM2Data (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_calcSM2Data_BarrayB;
	/// <summary>
	/// "(B[B)[B" again, resolved separately as calcSM2Data. Each method name keeps its own ID field
	/// even when descriptors match.
	/// </summary>
	public unsafe byte[] CalcSM2Data (sbyte p0, byte[] p1)
	{
		if (id_calcSM2Data_BarrayB == IntPtr.Zero)
			id_calcSM2Data_BarrayB = JNIEnv.GetMethodID (class_ref, "calcSM2Data", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_calcSM2Data_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_calcSM4Data_BarrayB;
	static Delegate GetCalcSM4Data_BarrayBHandler ()
	{
		if (cb_calcSM4Data_BarrayB is null)
			cb_calcSM4Data_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_CalcSM4Data_BarrayB);
		return cb_calcSM4Data_BarrayB;
	}

	/// <summary>
	/// Inbound path for calcSM4Data, with the same array handling as the other byte-plus-array
	/// callbacks.
	/// </summary>
	static IntPtr n_CalcSM4Data_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CalcSM4Data (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_calcSM4Data_BarrayB;
	/// <summary>
	/// Uses the same array round trip; any in-place changes made by the Java method are visible in
	/// p1 after return.
	/// </summary>
	public unsafe byte[] CalcSM4Data (sbyte p0, byte[] p1)
	{
		if (id_calcSM4Data_BarrayB == IntPtr.Zero)
			id_calcSM4Data_BarrayB = JNIEnv.GetMethodID (class_ref, "calcSM4Data", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_calcSM4Data_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_cancelInputPin;
	static Delegate GetCancelInputPinHandler ()
	{
		if (cb_cancelInputPin is null)
			cb_cancelInputPin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CancelInputPin);
		return cb_cancelInputPin;
	}

	/// <summary>
	/// A callback with no arguments: it only resolves the managed peer and calls CancelInputPin.
	/// </summary>
	static void n_CancelInputPin (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.CancelInputPin ();
	}

	IntPtr id_cancelInputPin;
	/// <summary>
	/// "()V" has no parameters, so CallVoidMethod is used without an argument array and nothing is
	/// stackallocated.
	/// </summary>
	public unsafe void CancelInputPin ()
	{
		if (id_cancelInputPin == IntPtr.Zero)
			id_cancelInputPin = JNIEnv.GetMethodID (class_ref, "cancelInputPin", "()V");
		JNIEnv.CallVoidMethod (Handle, id_cancelInputPin);
	}

	static Delegate? cb_changeBaudRate_B;
	static Delegate GetChangeBaudRate_BHandler ()
	{
		if (cb_changeBaudRate_B is null)
			cb_changeBaudRate_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_ChangeBaudRate_B);
		return cb_changeBaudRate_B;
	}

	/// <summary>
	/// The single Java byte arrives as sbyte and is passed on unchanged.
	/// </summary>
	static void n_ChangeBaudRate_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ChangeBaudRate (p0);
	}

	IntPtr id_changeBaudRate_B;
	/// <summary>
	/// One byte argument. A value above 127 has to be passed as its signed form, for example 200 as
	/// -56.
	/// </summary>
	public unsafe void ChangeBaudRate (sbyte p0)
	{
		if (id_changeBaudRate_B == IntPtr.Zero)
			id_changeBaudRate_B = JNIEnv.GetMethodID (class_ref, "changeBaudRate", "(B)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_changeBaudRate_B, __args);
	}

	static Delegate? cb_clearKeyBuffer_B;
	static Delegate GetClearKeyBuffer_BHandler ()
	{
		if (cb_clearKeyBuffer_B is null)
			cb_clearKeyBuffer_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_ClearKeyBuffer_B);
		return cb_clearKeyBuffer_B;
	}

	static void n_ClearKeyBuffer_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ClearKeyBuffer (p0);
	}

	IntPtr id_clearKeyBuffer_B;
	/// <summary>
	/// "(B)V": one slot holds the byte.
	/// </summary>
	public unsafe void ClearKeyBuffer (sbyte p0)
	{
		if (id_clearKeyBuffer_B == IntPtr.Zero)
			id_clearKeyBuffer_B = JNIEnv.GetMethodID (class_ref, "clearKeyBuffer", "(B)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_clearKeyBuffer_B, __args);
	}

	static Delegate? cb_clearScreen;
	static Delegate GetClearScreenHandler ()
	{
		if (cb_clearScreen is null)
			cb_clearScreen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearScreen);
		return cb_clearScreen;
	}

	/// <summary>
	/// Inbound clearScreen with no arguments and no result.
	/// </summary>
	static void n_ClearScreen (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ClearScreen ();
	}

	IntPtr id_clearScreen;
	/// <summary>
	/// No arguments, so no JValue array is needed.
	/// </summary>
	public unsafe void ClearScreen ()
	{
		if (id_clearScreen == IntPtr.Zero)
			id_clearScreen = JNIEnv.GetMethodID (class_ref, "clearScreen", "()V");
		JNIEnv.CallVoidMethod (Handle, id_clearScreen);
	}

	static Delegate? cb_clearScreenByLine_B;
	static Delegate GetClearScreenByLine_BHandler ()
	{
		if (cb_clearScreenByLine_B is null)
			cb_clearScreenByLine_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_ClearScreenByLine_B);
		return cb_clearScreenByLine_B;
	}

	static void n_ClearScreenByLine_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ClearScreenByLine (p0);
	}

	IntPtr id_clearScreenByLine_B;
	/// <summary>
	/// A single-byte call like ClearKeyBuffer, resolved under the name clearScreenByLine.
	/// </summary>
	public unsafe void ClearScreenByLine (sbyte p0)
	{
		if (id_clearScreenByLine_B == IntPtr.Zero)
			id_clearScreenByLine_B = JNIEnv.GetMethodID (class_ref, "clearScreenByLine", "(B)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_clearScreenByLine_B, __args);
	}

	static Delegate? cb_cmdExchange_arrayB;
	static Delegate GetCmdExchange_arrayBHandler ()
	{
		if (cb_cmdExchange_arrayB is null)
			cb_cmdExchange_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CmdExchange_arrayB);
		return cb_cmdExchange_arrayB;
	}

	/// <summary>
	/// The only argument is the array: it is copied to managed, CmdExchange runs, the argument is
	/// written back, and the result goes out as a new Java array.
	/// </summary>
	static IntPtr n_CmdExchange_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.CmdExchange (p0));
		if (p0 is not null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}

	IntPtr id_cmdExchange_arrayB;
	/// <summary>
	/// "([B)[B" takes just an array, so the array sits in slot 0. The same copy-back and delete
	/// order applies to p0.
	/// </summary>
	public unsafe byte[] CmdExchange (byte[] p0)
	{
		if (id_cmdExchange_arrayB == IntPtr.Zero)
			id_cmdExchange_arrayB = JNIEnv.GetMethodID (class_ref, "cmdExchange", "([B)[B");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_cmdExchange_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p0 is not null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		return __rm!;
	}

	static Delegate? cb_connect;
	static Delegate GetConnectHandler ()
	{
		if (cb_connect is null)
			cb_connect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Connect);
		return cb_connect;
	}

	static void n_Connect (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Connect ();
	}

	IntPtr id_connect;
	/// <summary>
	/// No arguments and no result. Any failure on the Java side surfaces through the JNI call and
	/// not through a return value.
	/// </summary>
	public unsafe void Connect ()
	{
		if (id_connect == IntPtr.Zero)
			id_connect = JNIEnv.GetMethodID (class_ref, "connect", "()V");
		JNIEnv.CallVoidMethod (Handle, id_connect);
	}

	static Delegate? cb_derivedTWK_BBBB;
	static Delegate GetDerivedTWK_BBBBHandler ()
	{
		if (cb_derivedTWK_BBBB is null)
			cb_derivedTWK_BBBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBB_V) n_DerivedTWK_BBBB);
		return cb_derivedTWK_BBBB;
	}

	/// <summary>
	/// Four Java bytes map to four sbyte parameters in the same order.
	/// </summary>
	static void n_DerivedTWK_BBBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DerivedTWK (p0, p1, p2, p3);
	}

	IntPtr id_derivedTWK_BBBB;
	/// <summary>
	/// "(BBBB)V": four slots filled p0 to p3. Swapping the order here would silently pass values to
	/// the wrong Java parameters, because all four have the same type.
	/// </summary>
	public unsafe void DerivedTWK (sbyte p0, sbyte p1, sbyte p2, sbyte p3)
	{
		if (id_derivedTWK_BBBB == IntPtr.Zero)
			id_derivedTWK_BBBB = JNIEnv.GetMethodID (class_ref, "derivedTWK", "(BBBB)V");
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		JNIEnv.CallVoidMethod (Handle, id_derivedTWK_BBBB, __args);
	}

	static Delegate? cb_detect_B;
	static Delegate GetDetect_BHandler ()
	{
		if (cb_detect_B is null)
			cb_detect_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_Detect_B);
		return cb_detect_B;
	}

	/// <summary>
	/// The PiccCardInfo result goes back to Java as a new local reference made by ToLocalJniHandle.
	/// </summary>
	static IntPtr n_Detect_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.Detect (p0));
	}

	IntPtr id_detect_B;
	/// <summary>
	/// "(B)L…PiccCardInfo;" takes one byte and returns an object. The return type is nullable, and
	/// GetObject takes over the call's local reference.
	/// </summary>
	public unsafe global::Com.Jalrera.Dal.Entity.PiccCardInfo? Detect (sbyte p0)
	{
		if (id_detect_B == IntPtr.Zero)
			id_detect_B = JNIEnv.GetMethodID (class_ref, "detect", "(B)Lcom/jalrera/dal/entity/PiccCardInfo;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccCardInfo> (JNIEnv.CallObjectMethod (Handle, id_detect_B, __args), JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_disconnect;
	static Delegate GetDisconnectHandler ()
	{
		if (cb_disconnect is null)
			cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
		return cb_disconnect;
	}

	static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Disconnect ();
	}

	IntPtr id_disconnect;
	/// <summary>
	/// The counterpart of Connect: no arguments, no result.
	/// </summary>
	public unsafe void Disconnect ()
	{
		if (id_disconnect == IntPtr.Zero)
			id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
		JNIEnv.CallVoidMethod (Handle, id_disconnect);
	}

	static Delegate? cb_eraseDUKPTKey_BBB;
	static Delegate GetEraseDUKPTKey_BBBHandler ()
	{
		if (cb_eraseDUKPTKey_BBB is null)
			cb_eraseDUKPTKey_BBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBB_V) n_EraseDUKPTKey_BBB);
		return cb_eraseDUKPTKey_BBB;
	}

	/// <summary>
	/// Three bytes are forwarded in order to EraseDUKPTKey.
	/// </summary>
	static void n_EraseDUKPTKey_BBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.EraseDUKPTKey (p0, p1, p2);
	}

	IntPtr id_eraseDUKPTKey_BBB;
	/// <summary>
	/// "(BBB)V": three byte slots in parameter order.
	/// </summary>
	public unsafe void EraseDUKPTKey (sbyte p0, sbyte p1, sbyte p2)
	{
		if (id_eraseDUKPTKey_BBB == IntPtr.Zero)
			id_eraseDUKPTKey_BBB = JNIEnv.GetMethodID (class_ref, "eraseDUKPTKey", "(BBB)V");
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		JNIEnv.CallVoidMethod (Handle, id_eraseDUKPTKey_BBB, __args);
	}

	static Delegate? cb_eraseKey;
	static Delegate GetEraseKeyHandler ()
	{
		if (cb_eraseKey is null)
			cb_eraseKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EraseKey);
		return cb_eraseKey;
	}

	static void n_EraseKey (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.EraseKey ();
	}

	IntPtr id_eraseKey;
	/// <summary>
	/// No arguments and no result, like Connect and Disconnect.
	/// </summary>
	public unsafe void EraseKey ()
	{
		if (id_eraseKey == IntPtr.Zero)
			id_eraseKey = JNIEnv.GetMethodID (class_ref, "eraseKey", "()V");
		JNIEnv.CallVoidMethod (Handle, id_eraseKey);
	}

	static Delegate? cb_extEPS_BBarrayB;
	static Delegate GetExtEPS_BBarrayBHandler ()
	{
		if (cb_extEPS_BBarrayB is null)
			cb_extEPS_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_L) n_ExtEPS_BBarrayB);
		return cb_extEPS_BBarrayB;
	}

	/// <summary>
	/// Two bytes then the array, with the usual write-back of the array after ExtEPS returns.
	/// </summary>
	static IntPtr n_ExtEPS_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.ExtEPS (p0, p1, p2));
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
		return __ret;
	}

	IntPtr id_extEPS_BBarrayB;
	/// <summary>
	/// "(BB[B)[B" matches CalcDes in shape but targets extEPS. The array is in slot 2.
	/// </summary>
	public unsafe byte[] ExtEPS (sbyte p0, sbyte p1, byte[] p2)
	{
		if (id_extEPS_BBarrayB == IntPtr.Zero)
			id_extEPS_BBarrayB = JNIEnv.GetMethodID (class_ref, "extEPS", "(BB[B)[B");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_extEPS_BBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
		return __rm!;
	}

	static Delegate? cb_genSM2Key_BarrayB;
	static Delegate GetGenSM2Key_BarrayBHandler ()
	{
		if (cb_genSM2Key_BarrayB is null)
			cb_genSM2Key_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_GenSM2Key_BarrayB);
		return cb_genSM2Key_BarrayB;
	}

	/// <summary>
	/// The SM2KeyPair result is converted with ToLocalJniHandle rather than NewArray, because it is
	/// an object and not an array.
	/// </summary>
	static IntPtr n_GenSM2Key_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.ToLocalJniHandle (__this.GenSM2Key (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_genSM2Key_BarrayB;
	/// <summary>
	/// "(B[B)L…SM2KeyPair;" returns an object. It is wrapped into __rm before the copy-back, so the
	/// call's local reference is taken over first.
	/// </summary>
	public unsafe global::Com.Jalrera.Dal.Entity.SM2KeyPair? GenSM2Key (sbyte p0, byte[] p1)
	{
		if (id_genSM2Key_BarrayB == IntPtr.Zero)
			id_genSM2Key_BarrayB = JNIEnv.GetMethodID (class_ref, "genSM2Key", "(B[B)Lcom/jalrera/dal/entity/SM2KeyPair;");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (JNIEnv.CallObjectMethod (Handle, id_genSM2Key_BarrayB, __args), JniHandleOwnership.TransferLocalRef);
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm;
	}

	static Delegate? cb_getDUKPTMac_BBBarrayB;
	static Delegate GetGetDUKPTMac_BBBarrayBHandler ()
	{
		if (cb_getDUKPTMac_BBBarrayB is null)
			cb_getDUKPTMac_BBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBL_L) n_GetDUKPTMac_BBBarrayB);
		return cb_getDUKPTMac_BBBarrayB;
	}

	/// <summary>
	/// Three bytes and an array in, a DUKPTResult object out. Only the array argument needs a
	/// write-back.
	/// </summary>
	static IntPtr n_GetDUKPTMac_BBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, IntPtr native_p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.ToLocalJniHandle (__this.GetDUKPTMac (p0, p1, p2, p3));
		if (p3 is not null)
			JNIEnv.CopyArray (p3, native_p3);
		return __ret;
	}

	IntPtr id_getDUKPTMac_BBBarrayB;
	/// <summary>
	/// Four slots: three bytes, then the array at index 3. The result object's local reference is
	/// taken over by GetObject.
	/// </summary>
	public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTMac (sbyte p0, sbyte p1, sbyte p2, byte[] p3)
	{
		if (id_getDUKPTMac_BBBarrayB == IntPtr.Zero)
			id_getDUKPTMac_BBBarrayB = JNIEnv.GetMethodID (class_ref, "getDUKPTMac", "(BBB[B)Lcom/jalrera/dal/entity/DUKPTResult;");
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (native_p3);
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getDUKPTMac_BBBarrayB, __args), JniHandleOwnership.TransferLocalRef);
		if (p3 is not null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
		return __rm;
	}

	static Delegate? cb_getDUKPTPin_BBBBarrayBBI;
	static Delegate GetGetDUKPTPin_BBBBarrayBBIHandler ()
	{
		if (cb_getDUKPTPin_BBBBarrayBBI is null)
			cb_getDUKPTPin_BBBBarrayBBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBBLBI_L) n_GetDUKPTPin_BBBBarrayBBI);
		return cb_getDUKPTPin_BBBBarrayBBI;
	}

	/// <summary>
	/// Seven arguments arrive in Java order; only p4 is an array, so only p4 is converted and
	/// written back.
	/// </summary>
	static IntPtr n_GetDUKPTPin_BBBBarrayBBI (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3, IntPtr native_p4, sbyte p5, int p6)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p4 = (byte[]?) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.ToLocalJniHandle (__this.GetDUKPTPin (p0, p1, p2, p3, p4, p5, p6));
		if (p4 is not null)
			JNIEnv.CopyArray (p4, native_p4);
		return __ret;
	}

	IntPtr id_getDUKPTPin_BBBBarrayBBI;
	/// <summary>
	/// "(BBBB[BBI)L…DUKPTResult;" fills seven slots: four bytes at 0 to 3, the array at 4, a byte
	/// at 5 and an int at 6.
	/// </summary>
	public unsafe global::Com.Jalrera.Dal.Entity.DUKPTResult? GetDUKPTPin (sbyte p0, sbyte p1, sbyte p2, sbyte p3, byte[] p4, sbyte p5, int p6)
	{
		if (id_getDUKPTPin_BBBBarrayBBI == IntPtr.Zero)
			id_getDUKPTPin_BBBBarrayBBI = JNIEnv.GetMethodID (class_ref, "getDUKPTPin", "(BBBB[BBI)Lcom/jalrera/dal/entity/DUKPTResult;");
		IntPtr native_p4 = JNIEnv.NewArray (p4);
		JValue* __args = stackalloc JValue [7];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		__args [4] = new JValue (native_p4);
		__args [5] = new JValue (p5);
		__args [6] = new JValue (p6);
		// The result object is captured before native_p4 is copied back and deleted.
		var __rm = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (JNIEnv.CallObjectMethod (Handle, id_getDUKPTPin_BBBBarrayBBI, __args), JniHandleOwnership.TransferLocalRef);
		if (p4 is not null) {
			JNIEnv.CopyArray (native_p4, p4);
			JNIEnv.DeleteLocalRef (native_p4);
		}
		return __rm;
	}

	static Delegate? cb_getExtMac_BarrayB;
	static Delegate GetGetExtMac_BarrayBHandler ()
	{
		if (cb_getExtMac_BarrayB is null)
			cb_getExtMac_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_GetExtMac_BarrayB);
		return cb_getExtMac_BarrayB;
	}

	/// <summary>
	/// Byte plus array in, array out, with the same write-back as EPS.
	/// </summary>
	static IntPtr n_GetExtMac_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetExtMac (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_getExtMac_BarrayB;
	/// <summary>
	/// "(B[B)[B" resolved as getExtMac, with its own cached ID.
	/// </summary>
	public unsafe byte[] GetExtMac (sbyte p0, byte[] p1)
	{
		if (id_getExtMac_BarrayB == IntPtr.Zero)
			id_getExtMac_BarrayB = JNIEnv.GetMethodID (class_ref, "getExtMac", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getExtMac_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_getInputAmount_BBBB;
	static Delegate GetGetInputAmount_BBBBHandler ()
	{
		if (cb_getInputAmount_BBBB is null)
			cb_getInputAmount_BBBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBB_L) n_GetInputAmount_BBBB);
		return cb_getInputAmount_BBBB;
	}

	/// <summary>
	/// No arrays, so there is no write-back. The managed string result becomes a new Java string.
	/// </summary>
	static IntPtr n_GetInputAmount_BBBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, sbyte p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.GetInputAmount (p0, p1, p2, p3));
	}

	IntPtr id_getInputAmount_BBBB;
	/// <summary>
	/// "(BBBB)Ljava/lang/String;" takes four bytes and returns a string. There are no array
	/// arguments, so there is nothing to copy back or delete.
	/// </summary>
	public unsafe string GetInputAmount (sbyte p0, sbyte p1, sbyte p2, sbyte p3)
	{
		if (id_getInputAmount_BBBB == IntPtr.Zero)
			id_getInputAmount_BBBB = JNIEnv.GetMethodID (class_ref, "getInputAmount", "(BBBB)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		// GetString copies the Java string and releases its local reference under
		// TransferLocalRef.
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getInputAmount_BBBB, __args), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_getInputCipherString_BBB;
	static Delegate GetGetInputCipherString_BBBHandler ()
	{
		if (cb_getInputCipherString_BBB is null)
			cb_getInputCipherString_BBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBB_L) n_GetInputCipherString_BBB);
		return cb_getInputCipherString_BBB;
	}

	/// <summary>
	/// Three bytes in and a string out, converted with NewString for the Java caller.
	/// </summary>
	static IntPtr n_GetInputCipherString_BBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.GetInputCipherString (p0, p1, p2));
	}

	IntPtr id_getInputCipherString_BBB;
	/// <summary>
	/// "(BBB)Ljava/lang/String;": three byte slots, with the string result converted like in
	/// GetInputAmount.
	/// </summary>
	public unsafe string GetInputCipherString (sbyte p0, sbyte p1, sbyte p2)
	{
		if (id_getInputCipherString_BBB == IntPtr.Zero)
			id_getInputCipherString_BBB = JNIEnv.GetMethodID (class_ref, "getInputCipherString", "(BBB)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getInputCipherString_BBB, __args), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_getInputString_BBB;
	static Delegate GetGetInputString_BBBHandler ()
	{
		if (cb_getInputString_BBB is null)
			cb_getInputString_BBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBB_L) n_GetInputString_BBB);
		return cb_getInputString_BBB;
	}

	/// <summary>
	/// Same shape as the cipher-string callback, but calling GetInputString.
	/// </summary>
	static IntPtr n_GetInputString_BBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.GetInputString (p0, p1, p2));
	}

	IntPtr id_getInputString_BBB;
	/// <summary>
	/// Separate Java method with the same descriptor as getInputCipherString and its own cached ID.
	/// </summary>
	public unsafe string GetInputString (sbyte p0, sbyte p1, sbyte p2)
	{
		if (id_getInputString_BBB == IntPtr.Zero)
			id_getInputString_BBB = JNIEnv.GetMethodID (class_ref, "getInputString", "(BBB)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getInputString_BBB, __args), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_getMac_BBBarrayB;
	static Delegate GetGetMac_BBBarrayBHandler ()
	{
		if (cb_getMac_BBBarrayB is null)
			cb_getMac_BBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBL_L) n_GetMac_BBBarrayB);
		return cb_getMac_BBBarrayB;
	}

	/// <summary>
	/// Three bytes plus an array: the array is written back after GetMac returns.
	/// </summary>
	static IntPtr n_GetMac_BBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, IntPtr native_p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetMac (p0, p1, p2, p3));
		if (p3 is not null)
			JNIEnv.CopyArray (p3, native_p3);
		return __ret;
	}

	IntPtr id_getMac_BBBarrayB;
	/// <summary>
	/// "(BBB[B)[B": the array occupies slot 3. The result is copied out before p3 is refreshed.
	/// </summary>
	public unsafe byte[] GetMac (sbyte p0, sbyte p1, sbyte p2, byte[] p3)
	{
		if (id_getMac_BBBarrayB == IntPtr.Zero)
			id_getMac_BBBarrayB = JNIEnv.GetMethodID (class_ref, "getMac", "(BBB[B)[B");
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (native_p3);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMac_BBBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p3 is not null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
		return __rm!;
	}

	static Delegate? cb_getPinBlock_ZBBBBarrayBI;
	static Delegate GetGetPinBlock_ZBBBBarrayBIHandler ()
	{
		if (cb_getPinBlock_ZBBBBarrayBI is null)
			cb_getPinBlock_ZBBBBarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZBBBBLI_L) n_GetPinBlock_ZBBBBarrayBI);
		return cb_getPinBlock_ZBBBBarrayBI;
	}

	/// <summary>
	/// The Java boolean arrives as a C# bool in first position, followed by four bytes, the array
	/// and an int.
	/// </summary>
	static IntPtr n_GetPinBlock_ZBBBBarrayBI (IntPtr jnienv, IntPtr native__this, bool p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, IntPtr native_p5, int p6)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p5 = (byte[]?) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetPinBlock (p0, p1, p2, p3, p4, p5, p6));
		if (p5 is not null)
			JNIEnv.CopyArray (p5, native_p5);
		return __ret;
	}

	IntPtr id_getPinBlock_ZBBBBarrayBI;
	/// <summary>
	/// "(ZBBBB[BI)[B": Z is a Java boolean. Seven slots: the bool at 0, bytes at 1 to 4, the array
	/// at 5 and the int at 6.
	/// </summary>
	public unsafe byte[] GetPinBlock (bool p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, byte[] p5, int p6)
	{
		if (id_getPinBlock_ZBBBBarrayBI == IntPtr.Zero)
			id_getPinBlock_ZBBBBarrayBI = JNIEnv.GetMethodID (class_ref, "getPinBlock", "(ZBBBB[BI)[B");
		IntPtr native_p5 = JNIEnv.NewArray (p5);
		JValue* __args = stackalloc JValue [7];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		__args [4] = new JValue (p4);
		__args [5] = new JValue (native_p5);
		__args [6] = new JValue (p6);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlock_ZBBBBarrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p5 is not null) {
			JNIEnv.CopyArray (native_p5, p5);
			JNIEnv.DeleteLocalRef (native_p5);
		}
		return __rm!;
	}

	static Delegate? cb_getPinBlock_arrayBI;
	static Delegate GetGetPinBlock_arrayBIHandler ()
	{
		if (cb_getPinBlock_arrayBI is null)
			cb_getPinBlock_arrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetPinBlock_arrayBI);
		return cb_getPinBlock_arrayBI;
	}

	/// <summary>
	/// Inbound path for the two-argument getPinBlock overload. The array comes first and the int
	/// second.
	/// </summary>
	static IntPtr n_GetPinBlock_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetPinBlock (p0, p1));
		if (p0 is not null)
			JNIEnv.CopyArray (p0, native_p0);
		return __ret;
	}

	IntPtr id_getPinBlock_arrayBI;
	/// <summary>
	/// A distinct Java overload, told apart by the descriptor "([BI)[B" and cached in its own ID
	/// field. The C# overload is chosen by argument types.
	/// </summary>
	public unsafe byte[] GetPinBlock (byte[] p0, int p1)
	{
		if (id_getPinBlock_arrayBI == IntPtr.Zero)
			id_getPinBlock_arrayBI = JNIEnv.GetMethodID (class_ref, "getPinBlock", "([BI)[B");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getPinBlock_arrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p0 is not null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		return __rm!;
	}

	static Delegate? cb_getSM3Hash_BarrayB;
	static Delegate GetGetSM3Hash_BarrayBHandler ()
	{
		if (cb_getSM3Hash_BarrayB is null)
			cb_getSM3Hash_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_GetSM3Hash_BarrayB);
		return cb_getSM3Hash_BarrayB;
	}

	/// <summary>
	/// Byte plus array in, array out, then the usual write-back of the argument array.
	/// </summary>
	static IntPtr n_GetSM3Hash_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetSM3Hash (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_getSM3Hash_BarrayB;
	/// <summary>
	/// "(B[B)[B" resolved as getSM3Hash. p1 is copied out and back around the call.
	/// </summary>
	public unsafe byte[] GetSM3Hash (sbyte p0, byte[] p1)
	{
		if (id_getSM3Hash_BarrayB == IntPtr.Zero)
			id_getSM3Hash_BarrayB = JNIEnv.GetMethodID (class_ref, "getSM3Hash", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSM3Hash_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_getSM4Mac_BarrayB;
	static Delegate GetGetSM4Mac_BarrayBHandler ()
	{
		if (cb_getSM4Mac_BarrayB is null)
			cb_getSM4Mac_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_GetSM4Mac_BarrayB);
		return cb_getSM4Mac_BarrayB;
	}

	/// <summary>
	/// The same inbound handling as the other byte-plus-array methods, here for getSM4Mac.
	/// </summary>
	static IntPtr n_GetSM4Mac_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetSM4Mac (p0, p1));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_getSM4Mac_BarrayB;
	/// <summary>
	/// A separate cached ID for getSM4Mac, even though its descriptor matches getSM3Hash.
	/// </summary>
	public unsafe byte[] GetSM4Mac (sbyte p0, byte[] p1)
	{
		if (id_getSM4Mac_BarrayB == IntPtr.Zero)
			id_getSM4Mac_BarrayB = JNIEnv.GetMethodID (class_ref, "getSM4Mac", "(B[B)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSM4Mac_BarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_getSM4PinBlock_BarrayBI;
	static Delegate GetGetSM4PinBlock_BarrayBIHandler ()
	{
		if (cb_getSM4PinBlock_BarrayBI is null)
			cb_getSM4PinBlock_BarrayBI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBLI_L) n_GetSM4PinBlock_BarrayBI);
		return cb_getSM4PinBlock_BarrayBI;
	}

	/// <summary>
	/// The array sits between a byte and an int, so only the middle argument is converted and
	/// written back.
	/// </summary>
	static IntPtr n_GetSM4PinBlock_BarrayBI (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1, int p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetSM4PinBlock (p0, p1, p2));
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_getSM4PinBlock_BarrayBI;
	/// <summary>
	/// "(B[BI)[B": the byte at slot 0, the array at 1 and the int at 2.
	/// </summary>
	public unsafe byte[] GetSM4PinBlock (sbyte p0, byte[] p1, int p2)
	{
		if (id_getSM4PinBlock_BarrayBI == IntPtr.Zero)
			id_getSM4PinBlock_BarrayBI = JNIEnv.GetMethodID (class_ref, "getSM4PinBlock", "(B[BI)[B");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		__args [2] = new JValue (p2);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSM4PinBlock_BarrayBI, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_getTXK_arrayBarrayB;
	static Delegate GetGetTXK_arrayBarrayBHandler ()
	{
		if (cb_getTXK_arrayBarrayB is null)
			cb_getTXK_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetTXK_arrayBarrayB);
		return cb_getTXK_arrayBarrayB;
	}

	/// <summary>
	/// Two arrays are converted and written back independently, so a null in one does not affect
	/// handling of the other.
	/// </summary>
	static IntPtr n_GetTXK_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = JNIEnv.NewArray (__this.GetTXK (p0, p1));
		if (p0 is not null)
			JNIEnv.CopyArray (p0, native_p0);
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
		return __ret;
	}

	IntPtr id_getTXK_arrayBarrayB;
	/// <summary>
	/// Both arrays are copied into Java before the call, and each is copied back and released in
	/// its own null-guarded block.
	/// </summary>
	public unsafe byte[] GetTXK (byte[] p0, byte[] p1)
	{
		if (id_getTXK_arrayBarrayB == IntPtr.Zero)
			id_getTXK_arrayBarrayB = JNIEnv.GetMethodID (class_ref, "getTXK", "([B[B)[B");
		// Both Java copies are created before the argument slots are filled, because each slot
		// needs its array's reference.
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (native_p1);
		var __rm = (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getTXK_arrayBarrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
		if (p0 is not null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
		return __rm!;
	}

	static Delegate? cb_getTXKCheckValue;
	static Delegate GetGetTXKCheckValueHandler ()
	{
		if (cb_getTXKCheckValue is null)
			cb_getTXKCheckValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTXKCheckValue);
		return cb_getTXKCheckValue;
	}

	/// <summary>
	/// No arguments. The managed byte[] result is copied into a new Java array.
	/// </summary>
	static IntPtr n_GetTXKCheckValue (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewArray (__this.GetTXKCheckValue ());
	}

	IntPtr id_getTXKCheckValue;
	/// <summary>
	/// "()[B": no arguments and an array result, which is copied and released through
	/// TransferLocalRef.
	/// </summary>
	public unsafe byte[] GetTXKCheckValue ()
	{
		if (id_getTXKCheckValue == IntPtr.Zero)
			id_getTXKCheckValue = JNIEnv.GetMethodID (class_ref, "getTXKCheckValue", "()[B");
		return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getTXKCheckValue), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
	}

	static Delegate? cb_getTerminalInfo_B;
	static Delegate GetGetTerminalInfo_BHandler ()
	{
		if (cb_getTerminalInfo_B is null)
			cb_getTerminalInfo_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_GetTerminalInfo_B);
		return cb_getTerminalInfo_B;
	}

	/// <summary>
	/// One byte in; the string result is created with NewString.
	/// </summary>
	static IntPtr n_GetTerminalInfo_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.GetTerminalInfo (p0));
	}

	IntPtr id_getTerminalInfo_B;
	/// <summary>
	/// "(B)Ljava/lang/String;": one byte slot and a string result.
	/// </summary>
	public unsafe string GetTerminalInfo (sbyte p0)
	{
		if (id_getTerminalInfo_B == IntPtr.Zero)
			id_getTerminalInfo_B = JNIEnv.GetMethodID (class_ref, "getTerminalInfo", "(B)Ljava/lang/String;");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTerminalInfo_B, __args), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_initFelica_BB;
	static Delegate GetInitFelica_BBHandler ()
	{
		if (cb_initFelica_BB is null)
			cb_initFelica_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_InitFelica_BB);
		return cb_initFelica_BB;
	}

	/// <summary>
	/// Two bytes are forwarded in order to InitFelica.
	/// </summary>
	static void n_InitFelica_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.InitFelica (p0, p1);
	}

	IntPtr id_initFelica_BB;
	/// <summary>
	/// "(BB)V": two byte slots.
	/// </summary>
	public unsafe void InitFelica (sbyte p0, sbyte p1)
	{
		if (id_initFelica_BB == IntPtr.Zero)
			id_initFelica_BB = JNIEnv.GetMethodID (class_ref, "initFelica", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_initFelica_BB, __args);
	}

	static Delegate? cb_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_;
	static Delegate GetIsoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_Handler ()
	{
		if (cb_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_ is null)
			cb_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_L) n_IsoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_);
		return cb_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_;
	}

	/// <summary>
	/// The ApduSendInfo argument is wrapped without taking the caller's reference, and the
	/// ApduRespInfo result is returned as a new local reference.
	/// </summary>
	static IntPtr n_IsoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_ (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.ApduSendInfo? p1 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduSendInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.IsoCommand (p0, p1!));
	}

	IntPtr id_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_;
	/// <summary>
	/// The object argument is passed by handle, so no copy-back is needed. Java sees the same
	/// object, and any change it makes is on that shared object.
	/// </summary>
	public unsafe global::Com.Jalrera.Dal.Entity.ApduRespInfo? IsoCommand (sbyte p0, global::Com.Jalrera.Dal.Entity.ApduSendInfo p1)
	{
		if (id_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_ == IntPtr.Zero)
			id_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_ = JNIEnv.GetMethodID (class_ref, "isoCommand", "(BLcom/jalrera/dal/entity/ApduSendInfo;)Lcom/jalrera/dal/entity/ApduRespInfo;");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ApduRespInfo> (JNIEnv.CallObjectMethod (Handle, id_isoCommand_BLcom_jalrera_dal_entity_ApduSendInfo_, __args), JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_ledControl_BB;
	static Delegate GetLedControl_BBHandler ()
	{
		if (cb_ledControl_BB is null)
			cb_ledControl_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_LedControl_BB);
		return cb_ledControl_BB;
	}

	/// <summary>
	/// Two bytes in and nothing out.
	/// </summary>
	static void n_LedControl_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.LedControl (p0, p1);
	}

	IntPtr id_ledControl_BB;
	/// <summary>
	/// "(BB)V" resolved as ledControl.
	/// </summary>
	public unsafe void LedControl (sbyte p0, sbyte p1)
	{
		if (id_ledControl_BB == IntPtr.Zero)
			id_ledControl_BB = JNIEnv.GetMethodID (class_ref, "ledControl", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_ledControl_BB, __args);
	}

	static Delegate? cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB;
	static Delegate GetM1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayBHandler ()
	{
		if (cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB is null)
			cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBLL_V) n_M1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB);
		return cb_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB;
	}

	/// <summary>
	/// The EM1KeyType object is wrapped without a transfer. The two arrays at positions 2 and 3 are
	/// each copied to managed and written back after M1Auth.
	/// </summary>
	static void n_M1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, IntPtr native_p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.EM1KeyType? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1KeyType> (native_p0, JniHandleOwnership.DoNotTransfer);
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.M1Auth (p0!, p1, p2, p3);
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
		if (p3 is not null)
			JNIEnv.CopyArray (p3, native_p3);
	}

	IntPtr id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB;
	/// <summary>
	/// "(L…EM1KeyType;B[B[B)V": an object, a byte and two arrays. Each array gets its own Java
	/// copy, copy-back and delete.
	/// </summary>
	public unsafe void M1Auth (global::Com.Jalrera.Dal.Entity.EM1KeyType p0, sbyte p1, byte[] p2, byte[] p3)
	{
		if (id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB == IntPtr.Zero)
			id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB = JNIEnv.GetMethodID (class_ref, "m1Auth", "(Lcom/jalrera/dal/entity/EM1KeyType;B[B[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		__args [3] = new JValue (native_p3);
		JNIEnv.CallVoidMethod (Handle, id_m1Auth_Lcom_jalrera_dal_entity_EM1KeyType_BarrayBarrayB, __args);
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
		if (p3 is not null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
	}

	static Delegate? cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB;
	static Delegate GetM1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBBHandler ()
	{
		if (cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB is null)
			cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLBLB_V) n_M1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB);
		return cb_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB;
	}

	/// <summary>
	/// Only p2 is an array. The trailing byte p3 needs no conversion.
	/// </summary>
	static void n_M1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, sbyte p1, IntPtr native_p2, sbyte p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.EM1OperateType? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EM1OperateType> (native_p0, JniHandleOwnership.DoNotTransfer);
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.M1Operate (p0!, p1, p2, p3);
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
	}

	IntPtr id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB;
	/// <summary>
	/// The array is the third argument and the trailing byte comes after it, matching
	/// "(Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V".
	/// </summary>
	public unsafe void M1Operate (global::Com.Jalrera.Dal.Entity.EM1OperateType p0, sbyte p1, byte[] p2, sbyte p3)
	{
		if (id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB == IntPtr.Zero)
			id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB = JNIEnv.GetMethodID (class_ref, "m1Operate", "(Lcom/jalrera/dal/entity/EM1OperateType;B[BB)V");
		// The Java copy of p2 is made before packing the slots, because slot 2 carries its
		// reference.
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		__args [3] = new JValue (p3);
		JNIEnv.CallVoidMethod (Handle, id_m1Operate_Lcom_jalrera_dal_entity_EM1OperateType_BarrayBB, __args);
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

	static Delegate? cb_m1Read_B;
	static Delegate GetM1Read_BHandler ()
	{
		if (cb_m1Read_B is null)
			cb_m1Read_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_L) n_M1Read_B);
		return cb_m1Read_B;
	}

	/// <summary>
	/// One byte in; the managed byte[] result becomes a new Java array.
	/// </summary>
	static IntPtr n_M1Read_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewArray (__this.M1Read (p0));
	}

	IntPtr id_m1Read_B;
	/// <summary>
	/// "(B)[B": no array arguments, so the only reference handling is taking over the returned
	/// array.
	/// </summary>
	public unsafe byte[] M1Read (sbyte p0)
	{
		if (id_m1Read_B == IntPtr.Zero)
			id_m1Read_B = JNIEnv.GetMethodID (class_ref, "m1Read", "(B)[B");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		return (byte[]?) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_m1Read_B, __args), JniHandleOwnership.TransferLocalRef, typeof (byte))!;
	}

	static Delegate? cb_m1Write_BarrayB;
	static Delegate GetM1Write_BarrayBHandler ()
	{
		if (cb_m1Write_BarrayB is null)
			cb_m1Write_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_M1Write_BarrayB);
		return cb_m1Write_BarrayB;
	}

	/// <summary>
	/// A byte and an array in, nothing out. The array is still written back after M1Write.
	/// </summary>
	static void n_M1Write_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.M1Write (p0, p1);
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
	}

	IntPtr id_m1Write_BarrayB;
	/// <summary>
	/// "(B[B)V": p1 is copied out and back even though the method returns void.
	/// </summary>
	public unsafe void M1Write (sbyte p0, byte[] p1)
	{
		if (id_m1Write_BarrayB == IntPtr.Zero)
			id_m1Write_BarrayB = JNIEnv.GetMethodID (class_ref, "m1Write", "(B[B)V");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod (Handle, id_m1Write_BarrayB, __args);
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate? cb_piccClose;
	static Delegate GetPiccCloseHandler ()
	{
		if (cb_piccClose is null)
			cb_piccClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PiccClose);
		return cb_piccClose;
	}

	static void n_PiccClose (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.PiccClose ();
	}

	IntPtr id_piccClose;
	/// <summary>
	/// No arguments and no result.
	/// </summary>
	public unsafe void PiccClose ()
	{
		if (id_piccClose == IntPtr.Zero)
			id_piccClose = JNIEnv.GetMethodID (class_ref, "piccClose", "()V");
		JNIEnv.CallVoidMethod (Handle, id_piccClose);
	}

	static Delegate? cb_piccOpen;
	static Delegate GetPiccOpenHandler ()
	{
		if (cb_piccOpen is null)
			cb_piccOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PiccOpen);
		return cb_piccOpen;
	}

	static void n_PiccOpen (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.PiccOpen ();
	}

	IntPtr id_piccOpen;
	/// <summary>
	/// No arguments and no result.
	/// </summary>
	public unsafe void PiccOpen ()
	{
		if (id_piccOpen == IntPtr.Zero)
			id_piccOpen = JNIEnv.GetMethodID (class_ref, "piccOpen", "()V");
		JNIEnv.CallVoidMethod (Handle, id_piccOpen);
	}

	static Delegate? cb_playVoice_B;
	static Delegate GetPlayVoice_BHandler ()
	{
		if (cb_playVoice_B is null)
			cb_playVoice_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_PlayVoice_B);
		return cb_playVoice_B;
	}

	static void n_PlayVoice_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.PlayVoice (p0);
	}

	IntPtr id_playVoice_B;
	/// <summary>
	/// "(B)V": a single byte slot.
	/// </summary>
	public unsafe void PlayVoice (sbyte p0)
	{
		if (id_playVoice_B == IntPtr.Zero)
			id_playVoice_B = JNIEnv.GetMethodID (class_ref, "playVoice", "(B)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_playVoice_B, __args);
	}

	static Delegate? cb_readParam;
	static Delegate GetReadParamHandler ()
	{
		if (cb_readParam is null)
			cb_readParam = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadParam);
		return cb_readParam;
	}

	/// <summary>
	/// The PiccPara result is returned to Java as a new local reference.
	/// </summary>
	static IntPtr n_ReadParam (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.ReadParam ());
	}

	IntPtr id_readParam;
	/// <summary>
	/// "()L…PiccPara;" takes no arguments and returns an object. The ! affects only nullability
	/// checks; GetObject takes over the returned local reference.
	/// </summary>
	public unsafe global::Com.Jalrera.Dal.Entity.PiccPara ReadParam ()
	{
		if (id_readParam == IntPtr.Zero)
			id_readParam = JNIEnv.GetMethodID (class_ref, "readParam", "()Lcom/jalrera/dal/entity/PiccPara;");
		return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (JNIEnv.CallObjectMethod (Handle, id_readParam), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_recovery;
	static Delegate GetRecoveryHandler ()
	{
		if (cb_recovery is null)
			cb_recovery = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Recovery);
		return cb_recovery;
	}

	static void n_Recovery (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Recovery ();
	}

	IntPtr id_recovery;
	/// <summary>
	/// No arguments and no result.
	/// </summary>
	public unsafe void Recovery ()
	{
		if (id_recovery == IntPtr.Zero)
			id_recovery = JNIEnv.GetMethodID (class_ref, "recovery", "()V");
		JNIEnv.CallVoidMethod (Handle, id_recovery);
	}

	static Delegate? cb_remove_BB;
	static Delegate GetRemove_BBHandler ()
	{
		if (cb_remove_BB is null)
			cb_remove_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_Remove_BB);
		return cb_remove_BB;
	}

	static void n_Remove_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Remove (p0, p1);
	}

	IntPtr id_remove_BB;
	/// <summary>
	/// "(BB)V" resolved under the name remove.
	/// </summary>
	public unsafe void Remove (sbyte p0, sbyte p1)
	{
		if (id_remove_BB == IntPtr.Zero)
			id_remove_BB = JNIEnv.GetMethodID (class_ref, "remove", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_remove_BB, __args);
	}

	static Delegate? cb_scanClose;
	static Delegate GetScanCloseHandler ()
	{
		if (cb_scanClose is null)
			cb_scanClose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ScanClose);
		return cb_scanClose;
	}

	static void n_ScanClose (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ScanClose ();
	}

	IntPtr id_scanClose;
	/// <summary>
	/// No arguments and no result.
	/// </summary>
	public unsafe void ScanClose ()
	{
		if (id_scanClose == IntPtr.Zero)
			id_scanClose = JNIEnv.GetMethodID (class_ref, "scanClose", "()V");
		JNIEnv.CallVoidMethod (Handle, id_scanClose);
	}

	static Delegate? cb_scanOpen;
	static Delegate GetScanOpenHandler ()
	{
		if (cb_scanOpen is null)
			cb_scanOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ScanOpen);
		return cb_scanOpen;
	}

	static void n_ScanOpen (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.ScanOpen ();
	}

	IntPtr id_scanOpen;
	/// <summary>
	/// No arguments and no result.
	/// </summary>
	public unsafe void ScanOpen ()
	{
		if (id_scanOpen == IntPtr.Zero)
			id_scanOpen = JNIEnv.GetMethodID (class_ref, "scanOpen", "()V");
		JNIEnv.CallVoidMethod (Handle, id_scanOpen);
	}

	static Delegate? cb_scanRead;
	static Delegate GetScanReadHandler ()
	{
		if (cb_scanRead is null)
			cb_scanRead = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ScanRead);
		return cb_scanRead;
	}

	/// <summary>
	/// The managed string result is converted to a new Java string for the caller.
	/// </summary>
	static IntPtr n_ScanRead (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ScanRead ());
	}

	IntPtr id_scanRead;
	/// <summary>
	/// "()Ljava/lang/String;": the returned string reference is released once GetString has copied
	/// it.
	/// </summary>
	public unsafe string ScanRead ()
	{
		if (id_scanRead == IntPtr.Zero)
			id_scanRead = JNIEnv.GetMethodID (class_ref, "scanRead", "()Ljava/lang/String;");
		return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_scanRead), JniHandleOwnership.TransferLocalRef)!;
	}

	static Delegate? cb_setComm_Lcom_jalrera_dal_IComm_;
	static Delegate GetSetComm_Lcom_jalrera_dal_IComm_Handler ()
	{
		if (cb_setComm_Lcom_jalrera_dal_IComm_ is null)
			cb_setComm_Lcom_jalrera_dal_IComm_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetComm_Lcom_jalrera_dal_IComm_);
		return cb_setComm_Lcom_jalrera_dal_IComm_;
	}

	/// <summary>
	/// The IComm argument is resolved to its managed form without taking over the caller's
	/// reference.
	/// </summary>
	static void n_SetComm_Lcom_jalrera_dal_IComm_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.IComm? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IComm> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetComm (p0!);
	}

	IntPtr id_setComm_Lcom_jalrera_dal_IComm_;
	/// <summary>
	/// "(L…IComm;)V": the object's handle goes in the single slot, and there is no copy-back
	/// because the object is shared, not copied.
	/// </summary>
	public unsafe void SetComm (global::Com.Jalrera.Dal.IComm p0)
	{
		if (id_setComm_Lcom_jalrera_dal_IComm_ == IntPtr.Zero)
			id_setComm_Lcom_jalrera_dal_IComm_ = JNIEnv.GetMethodID (class_ref, "setComm", "(Lcom/jalrera/dal/IComm;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_setComm_Lcom_jalrera_dal_IComm_, __args);
	}

	static Delegate? cb_setExtSN_Ljava_lang_String_;
	static Delegate GetSetExtSN_Ljava_lang_String_Handler ()
	{
		if (cb_setExtSN_Ljava_lang_String_ is null)
			cb_setExtSN_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExtSN_Ljava_lang_String_);
		return cb_setExtSN_Ljava_lang_String_;
	}

	/// <summary>
	/// The Java string is copied into a managed string. DoNotTransfer leaves the reference with the
	/// caller.
	/// </summary>
	static void n_SetExtSN_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetExtSN (p0!);
	}

	IntPtr id_setExtSN_Ljava_lang_String_;
	/// <summary>
	/// The managed string is copied into a new Java string, which is deleted after the call. There
	/// is no copy-back because the Java side works on its own string copy.
	/// </summary>
	public unsafe void SetExtSN (string p0)
	{
		if (id_setExtSN_Ljava_lang_String_ == IntPtr.Zero)
			id_setExtSN_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setExtSN", "(Ljava/lang/String;)V");
		IntPtr native_p0 = JNIEnv.NewString (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod (Handle, id_setExtSN_Ljava_lang_String_, __args);
		// Deleting right after the call keeps one local reference per call from piling up in the
		// current frame.
		JNIEnv.DeleteLocalRef (native_p0);
	}

	static Delegate? cb_setLCDBitmap_BarrayB;
	static Delegate GetSetLCDBitmap_BarrayBHandler ()
	{
		if (cb_setLCDBitmap_BarrayB is null)
			cb_setLCDBitmap_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_SetLCDBitmap_BarrayB);
		return cb_setLCDBitmap_BarrayB;
	}

	/// <summary>
	/// A byte and an array in; the array is written back after SetLCDBitmap.
	/// </summary>
	static void n_SetLCDBitmap_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.SetLCDBitmap (p0, p1);
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
	}

	IntPtr id_setLCDBitmap_BarrayB;
	/// <summary>
	/// "(B[B)V": p1 is copied out and back around the call.
	/// </summary>
	public unsafe void SetLCDBitmap (sbyte p0, byte[] p1)
	{
		if (id_setLCDBitmap_BarrayB == IntPtr.Zero)
			id_setLCDBitmap_BarrayB = JNIEnv.GetMethodID (class_ref, "setLCDBitmap", "(B[B)V");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod (Handle, id_setLCDBitmap_BarrayB, __args);
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate? cb_setLed_BB;
	static Delegate GetSetLed_BBHandler ()
	{
		if (cb_setLed_BB is null)
			cb_setLed_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_SetLed_BB);
		return cb_setLed_BB;
	}

	static void n_SetLed_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetLed (p0, p1);
	}

	IntPtr id_setLed_BB;
	/// <summary>
	/// "(BB)V" resolved as setLed.
	/// </summary>
	public unsafe void SetLed (sbyte p0, sbyte p1)
	{
		if (id_setLed_BB == IntPtr.Zero)
			id_setLed_BB = JNIEnv.GetMethodID (class_ref, "setLed", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_setLed_BB, __args);
	}

	static Delegate? cb_setParam_Lcom_jalrera_dal_entity_PiccPara_;
	static Delegate GetSetParam_Lcom_jalrera_dal_entity_PiccPara_Handler ()
	{
		if (cb_setParam_Lcom_jalrera_dal_entity_PiccPara_ is null)
			cb_setParam_Lcom_jalrera_dal_entity_PiccPara_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetParam_Lcom_jalrera_dal_entity_PiccPara_);
		return cb_setParam_Lcom_jalrera_dal_entity_PiccPara_;
	}

	/// <summary>
	/// The PiccPara argument is wrapped without a transfer and passed to SetParam.
	/// </summary>
	static void n_SetParam_Lcom_jalrera_dal_entity_PiccPara_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.PiccPara? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.PiccPara> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetParam (p0!);
	}

	IntPtr id_setParam_Lcom_jalrera_dal_entity_PiccPara_;
	/// <summary>
	/// "(L…PiccPara;)V": one object slot passed by handle.
	/// </summary>
	public unsafe void SetParam (global::Com.Jalrera.Dal.Entity.PiccPara p0)
	{
		if (id_setParam_Lcom_jalrera_dal_entity_PiccPara_ == IntPtr.Zero)
			id_setParam_Lcom_jalrera_dal_entity_PiccPara_ = JNIEnv.GetMethodID (class_ref, "setParam", "(Lcom/jalrera/dal/entity/PiccPara;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_setParam_Lcom_jalrera_dal_entity_PiccPara_, __args);
	}

	static Delegate? cb_setPinTimeout_BB;
	static Delegate GetSetPinTimeout_BBHandler ()
	{
		if (cb_setPinTimeout_BB is null)
			cb_setPinTimeout_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_SetPinTimeout_BB);
		return cb_setPinTimeout_BB;
	}

	static void n_SetPinTimeout_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetPinTimeout (p0, p1);
	}

	IntPtr id_setPinTimeout_BB;
	/// <summary>
	/// "(BB)V" resolved as setPinTimeout. Both values are Java bytes, so each is limited to -128 to
	/// 127.
	/// </summary>
	public unsafe void SetPinTimeout (sbyte p0, sbyte p1)
	{
		if (id_setPinTimeout_BB == IntPtr.Zero)
			id_setPinTimeout_BB = JNIEnv.GetMethodID (class_ref, "setPinTimeout", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_setPinTimeout_BB, __args);
	}

	static Delegate? cb_setUartParam_Lcom_jalrera_dal_entity_UartParam_;
	static Delegate GetSetUartParam_Lcom_jalrera_dal_entity_UartParam_Handler ()
	{
		if (cb_setUartParam_Lcom_jalrera_dal_entity_UartParam_ is null)
			cb_setUartParam_Lcom_jalrera_dal_entity_UartParam_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUartParam_Lcom_jalrera_dal_entity_UartParam_);
		return cb_setUartParam_Lcom_jalrera_dal_entity_UartParam_;
	}

	static void n_SetUartParam_Lcom_jalrera_dal_entity_UartParam_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Com.Jalrera.Dal.Entity.UartParam? p0 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.UartParam> (native_p0, JniHandleOwnership.DoNotTransfer);
		__this.SetUartParam (p0!);
	}

	IntPtr id_setUartParam_Lcom_jalrera_dal_entity_UartParam_;
	/// <summary>
	/// "(L…UartParam;)V": the object is passed by handle, with no copy-back.
	/// </summary>
	public unsafe void SetUartParam (global::Com.Jalrera.Dal.Entity.UartParam p0)
	{
		if (id_setUartParam_Lcom_jalrera_dal_entity_UartParam_ == IntPtr.Zero)
			id_setUartParam_Lcom_jalrera_dal_entity_UartParam_ = JNIEnv.GetMethodID (class_ref, "setUartParam", "(Lcom/jalrera/dal/entity/UartParam;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_setUartParam_Lcom_jalrera_dal_entity_UartParam_, __args);
	}

	static Delegate? cb_setVolumeLevel_B;
	static Delegate GetSetVolumeLevel_BHandler ()
	{
		if (cb_setVolumeLevel_B is null)
			cb_setVolumeLevel_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetVolumeLevel_B);
		return cb_setVolumeLevel_B;
	}

	static void n_SetVolumeLevel_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetVolumeLevel (p0);
	}

	IntPtr id_setVolumeLevel_B;
	/// <summary>
	/// "(B)V": a single byte slot.
	/// </summary>
	public unsafe void SetVolumeLevel (sbyte p0)
	{
		if (id_setVolumeLevel_B == IntPtr.Zero)
			id_setVolumeLevel_B = JNIEnv.GetMethodID (class_ref, "setVolumeLevel", "(B)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod (Handle, id_setVolumeLevel_B, __args);
	}

	static Delegate? cb_setup_BB;
	static Delegate GetSetup_BBHandler ()
	{
		if (cb_setup_BB is null)
			cb_setup_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_Setup_BB);
		return cb_setup_BB;
	}

	static void n_Setup_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.Setup (p0, p1);
	}

	IntPtr id_setup_BB;
	/// <summary>
	/// "(BB)V" resolved as setup.
	/// </summary>
	public unsafe void Setup (sbyte p0, sbyte p1)
	{
		if (id_setup_BB == IntPtr.Zero)
			id_setup_BB = JNIEnv.GetMethodID (class_ref, "setup", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_setup_BB, __args);
	}

	static Delegate? cb_setupAndTest_BB;
	static Delegate GetSetupAndTest_BBHandler ()
	{
		if (cb_setupAndTest_BB is null)
			cb_setupAndTest_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_SetupAndTest_BB);
		return cb_setupAndTest_BB;
	}

	static void n_SetupAndTest_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SetupAndTest (p0, p1);
	}

	IntPtr id_setupAndTest_BB;
	/// <summary>
	/// Same descriptor as setup, but a separate Java method with its own cached ID.
	/// </summary>
	public unsafe void SetupAndTest (sbyte p0, sbyte p1)
	{
		if (id_setupAndTest_BB == IntPtr.Zero)
			id_setupAndTest_BB = JNIEnv.GetMethodID (class_ref, "setupAndTest", "(BB)V");
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod (Handle, id_setupAndTest_BB, __args);
	}

	static Delegate? cb_showChar_BBarrayB;
	static Delegate GetShowChar_BBarrayBHandler ()
	{
		if (cb_showChar_BBarrayB is null)
			cb_showChar_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_ShowChar_BBarrayB);
		return cb_showChar_BBarrayB;
	}

	/// <summary>
	/// Two bytes then the array; only the array is written back.
	/// </summary>
	static void n_ShowChar_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.ShowChar (p0, p1, p2);
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
	}

	IntPtr id_showChar_BBarrayB;
	/// <summary>
	/// "(BB[B)V": the array is in slot 2 and is copied back after the call.
	/// </summary>
	public unsafe void ShowChar (sbyte p0, sbyte p1, byte[] p2)
	{
		if (id_showChar_BBarrayB == IntPtr.Zero)
			id_showChar_BBarrayB = JNIEnv.GetMethodID (class_ref, "showChar", "(BB[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		JNIEnv.CallVoidMethod (Handle, id_showChar_BBarrayB, __args);
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

	static Delegate? cb_showDotMatrix_BBarrayB;
	static Delegate GetShowDotMatrix_BBarrayBHandler ()
	{
		if (cb_showDotMatrix_BBarrayB is null)
			cb_showDotMatrix_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_ShowDotMatrix_BBarrayB);
		return cb_showDotMatrix_BBarrayB;
	}

	static void n_ShowDotMatrix_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.ShowDotMatrix (p0, p1, p2);
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
	}

	IntPtr id_showDotMatrix_BBarrayB;
	/// <summary>
	/// Same descriptor and array handling as ShowChar, resolved as showDotMatrix.
	/// </summary>
	public unsafe void ShowDotMatrix (sbyte p0, sbyte p1, byte[] p2)
	{
		if (id_showDotMatrix_BBarrayB == IntPtr.Zero)
			id_showDotMatrix_BBarrayB = JNIEnv.GetMethodID (class_ref, "showDotMatrix", "(BB[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		JNIEnv.CallVoidMethod (Handle, id_showDotMatrix_BBarrayB, __args);
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

	static Delegate? cb_showMenuOrAmount_BBBarrayB;
	static Delegate GetShowMenuOrAmount_BBBarrayBHandler ()
	{
		if (cb_showMenuOrAmount_BBBarrayB is null)
			cb_showMenuOrAmount_BBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBL_B) n_ShowMenuOrAmount_BBBarrayB);
		return cb_showMenuOrAmount_BBBarrayB;
	}

	/// <summary>
	/// The only byte-returning callback with an array argument. The result is held in __ret while
	/// p3 is written back, then returned as a Java byte.
	/// </summary>
	static sbyte n_ShowMenuOrAmount_BBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, IntPtr native_p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		var __ret = __this.ShowMenuOrAmount (p0, p1, p2, p3);
		if (p3 is not null)
			JNIEnv.CopyArray (p3, native_p3);
		return __ret;
	}

	IntPtr id_showMenuOrAmount_BBBarrayB;
	/// <summary>
	/// "(BBB[B)B" returns a Java byte through CallByteMethod. The value is stored in __rm before p3
	/// is copied back and released.
	/// </summary>
	public unsafe sbyte ShowMenuOrAmount (sbyte p0, sbyte p1, sbyte p2, byte[] p3)
	{
		if (id_showMenuOrAmount_BBBarrayB == IntPtr.Zero)
			id_showMenuOrAmount_BBBarrayB = JNIEnv.GetMethodID (class_ref, "showMenuOrAmount", "(BBB[B)B");
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (native_p3);
		var __rm = JNIEnv.CallByteMethod (Handle, id_showMenuOrAmount_BBBarrayB, __args);
		if (p3 is not null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
		return __rm;
	}

	static Delegate? cb_showQRCode_arrayBSBBSS;
	static Delegate GetShowQRCode_arrayBSBBSSHandler ()
	{
		if (cb_showQRCode_arrayBSBBSS is null)
			cb_showQRCode_arrayBSBBSS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLSBBSS_V) n_ShowQRCode_arrayBSBBSS);
		return cb_showQRCode_arrayBSBBSS;
	}

	/// <summary>
	/// Arrives with a short-typed layout: the array first, then short, byte, byte, short, short.
	/// Only the array is converted and written back.
	/// </summary>
	static void n_ShowQRCode_arrayBSBBSS (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, short p1, sbyte p2, sbyte p3, short p4, short p5)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.ShowQRCode (p0, p1, p2, p3, p4, p5);
		if (p0 is not null)
			JNIEnv.CopyArray (p0, native_p0);
	}

	IntPtr id_showQRCode_arrayBSBBSS;
	/// <summary>
	/// "([BSBBSS)V": S is a Java short. Six slots: the array at 0, shorts at 1, 4 and 5, bytes at 2
	/// and 3.
	/// </summary>
	public unsafe void ShowQRCode (byte[] p0, short p1, sbyte p2, sbyte p3, short p4, short p5)
	{
		if (id_showQRCode_arrayBSBBSS == IntPtr.Zero)
			id_showQRCode_arrayBSBBSS = JNIEnv.GetMethodID (class_ref, "showQRCode", "([BSBBSS)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [6];
		__args [0] = new JValue (native_p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (p3);
		__args [4] = new JValue (p4);
		__args [5] = new JValue (p5);
		JNIEnv.CallVoidMethod (Handle, id_showQRCode_arrayBSBBSS, __args);
		if (p0 is not null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_testKeyboard;
	static Delegate GetTestKeyboardHandler ()
	{
		if (cb_testKeyboard is null)
			cb_testKeyboard = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_TestKeyboard);
		return cb_testKeyboard;
	}

	/// <summary>
	/// No arguments; the sbyte result is returned directly as a Java byte.
	/// </summary>
	static sbyte n_TestKeyboard (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.TestKeyboard ();
	}

	IntPtr id_testKeyboard;
	/// <summary>
	/// "()B": CallByteMethod returns the signed Java byte without creating any reference.
	/// </summary>
	public unsafe sbyte TestKeyboard ()
	{
		if (id_testKeyboard == IntPtr.Zero)
			id_testKeyboard = JNIEnv.GetMethodID (class_ref, "testKeyboard", "()B");
		return JNIEnv.CallByteMethod (Handle, id_testKeyboard);
	}

	static Delegate? cb_writeCipherKey_arrayB;
	static Delegate GetWriteCipherKey_arrayBHandler ()
	{
		if (cb_writeCipherKey_arrayB is null)
			cb_writeCipherKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteCipherKey_arrayB);
		return cb_writeCipherKey_arrayB;
	}

	/// <summary>
	/// A single array argument, written back after WriteCipherKey returns.
	/// </summary>
	static void n_WriteCipherKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p0 = (byte[]?) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteCipherKey (p0);
		if (p0 is not null)
			JNIEnv.CopyArray (p0, native_p0);
	}

	IntPtr id_writeCipherKey_arrayB;
	/// <summary>
	/// "([B)V": the array is the only slot and is copied back after the call.
	/// </summary>
	public unsafe void WriteCipherKey (byte[] p0)
	{
		if (id_writeCipherKey_arrayB == IntPtr.Zero)
			id_writeCipherKey_arrayB = JNIEnv.GetMethodID (class_ref, "writeCipherKey", "([B)V");
		IntPtr native_p0 = JNIEnv.NewArray (p0);
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (native_p0);
		JNIEnv.CallVoidMethod (Handle, id_writeCipherKey_arrayB, __args);
		if (p0 is not null) {
			JNIEnv.CopyArray (native_p0, p0);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}

	static Delegate? cb_writePlainKey_BBarrayB;
	static Delegate GetWritePlainKey_BBarrayBHandler ()
	{
		if (cb_writePlainKey_BBarrayB is null)
			cb_writePlainKey_BBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBL_V) n_WritePlainKey_BBarrayB);
		return cb_writePlainKey_BBarrayB;
	}

	/// <summary>
	/// Two bytes then an array; the array is written back after WritePlainKey.
	/// </summary>
	static void n_WritePlainKey_BBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WritePlainKey (p0, p1, p2);
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
	}

	IntPtr id_writePlainKey_BBarrayB;
	/// <summary>
	/// "(BB[B)V", with the same round trip as ShowChar.
	/// </summary>
	public unsafe void WritePlainKey (sbyte p0, sbyte p1, byte[] p2)
	{
		if (id_writePlainKey_BBarrayB == IntPtr.Zero)
			id_writePlainKey_BBarrayB = JNIEnv.GetMethodID (class_ref, "writePlainKey", "(BB[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		JValue* __args = stackalloc JValue [3];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		JNIEnv.CallVoidMethod (Handle, id_writePlainKey_BBarrayB, __args);
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
	}

	static Delegate? cb_writeSM2Key_BarrayB;
	static Delegate GetWriteSM2Key_BarrayBHandler ()
	{
		if (cb_writeSM2Key_BarrayB is null)
			cb_writeSM2Key_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_WriteSM2Key_BarrayB);
		return cb_writeSM2Key_BarrayB;
	}

	/// <summary>
	/// Byte plus array in, nothing out, with the array written back afterwards.
	/// </summary>
	static void n_WriteSM2Key_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteSM2Key (p0, p1);
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
	}

	IntPtr id_writeSM2Key_BarrayB;
	/// <summary>
	/// "(B[B)V" resolved as writeSM2Key.
	/// </summary>
	public unsafe void WriteSM2Key (sbyte p0, byte[] p1)
	{
		if (id_writeSM2Key_BarrayB == IntPtr.Zero)
			id_writeSM2Key_BarrayB = JNIEnv.GetMethodID (class_ref, "writeSM2Key", "(B[B)V");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod (Handle, id_writeSM2Key_BarrayB, __args);
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate? cb_writeSM4Key_BarrayB;
	static Delegate GetWriteSM4Key_BarrayBHandler ()
	{
		if (cb_writeSM4Key_BarrayB is null)
			cb_writeSM4Key_BarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBL_V) n_WriteSM4Key_BarrayB);
		return cb_writeSM4Key_BarrayB;
	}

	/// <summary>
	/// The same handling as WriteSM2Key, calling WriteSM4Key.
	/// </summary>
	static void n_WriteSM4Key_BarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, IntPtr native_p1)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p1 = (byte[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteSM4Key (p0, p1);
		if (p1 is not null)
			JNIEnv.CopyArray (p1, native_p1);
	}

	IntPtr id_writeSM4Key_BarrayB;
	/// <summary>
	/// "(B[B)V" resolved as writeSM4Key, with its own cached ID.
	/// </summary>
	public unsafe void WriteSM4Key (sbyte p0, byte[] p1)
	{
		if (id_writeSM4Key_BarrayB == IntPtr.Zero)
			id_writeSM4Key_BarrayB = JNIEnv.GetMethodID (class_ref, "writeSM4Key", "(B[B)V");
		IntPtr native_p1 = JNIEnv.NewArray (p1);
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod (Handle, id_writeSM4Key_BarrayB, __args);
		if (p1 is not null) {
			JNIEnv.CopyArray (native_p1, p1);
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	static Delegate? cb_writeTIK_BBarrayBarrayB;
	static Delegate GetWriteTIK_BBarrayBarrayBHandler ()
	{
		if (cb_writeTIK_BBarrayBarrayB is null)
			cb_writeTIK_BBarrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLL_V) n_WriteTIK_BBarrayBarrayB);
		return cb_writeTIK_BBarrayBarrayB;
	}

	/// <summary>
	/// Two bytes and two arrays; each array is converted and written back on its own.
	/// </summary>
	static void n_WriteTIK_BBarrayBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p2 = (byte[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteTIK (p0, p1, p2, p3);
		if (p2 is not null)
			JNIEnv.CopyArray (p2, native_p2);
		if (p3 is not null)
			JNIEnv.CopyArray (p3, native_p3);
	}

	IntPtr id_writeTIK_BBarrayBarrayB;
	/// <summary>
	/// "(BB[B[B)V": bytes at 0 and 1, arrays at 2 and 3. Both Java copies exist until their own
	/// copy-back and delete run.
	/// </summary>
	public unsafe void WriteTIK (sbyte p0, sbyte p1, byte[] p2, byte[] p3)
	{
		if (id_writeTIK_BBarrayBarrayB == IntPtr.Zero)
			id_writeTIK_BBarrayBarrayB = JNIEnv.GetMethodID (class_ref, "writeTIK", "(BB[B[B)V");
		IntPtr native_p2 = JNIEnv.NewArray (p2);
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (native_p2);
		__args [3] = new JValue (native_p3);
		JNIEnv.CallVoidMethod (Handle, id_writeTIK_BBarrayBarrayB, __args);
		if (p2 is not null) {
			JNIEnv.CopyArray (native_p2, p2);
			JNIEnv.DeleteLocalRef (native_p2);
		}
		if (p3 is not null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
	}

	static Delegate? cb_writeTWK_BBBarrayB;
	static Delegate GetWriteTWK_BBBarrayBHandler ()
	{
		if (cb_writeTWK_BBBarrayB is null)
			cb_writeTWK_BBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBL_V) n_WriteTWK_BBBarrayB);
		return cb_writeTWK_BBBarrayB;
	}

	/// <summary>
	/// Three bytes and an array; only the array at position 3 is written back.
	/// </summary>
	static void n_WriteTWK_BBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, IntPtr native_p3)
	{
		global::Com.Jalrera.Dal.ITypeA __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.ITypeA> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		byte[]? p3 = (byte[]?) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.WriteTWK (p0, p1, p2, p3);
		if (p3 is not null)
			JNIEnv.CopyArray (p3, native_p3);
	}

	IntPtr id_writeTWK_BBBarrayB;
	/// <summary>
	/// "(BBB[B)V": the array in slot 3 is copied back and its local reference deleted after the
	/// call.
	/// </summary>
	public unsafe void WriteTWK (sbyte p0, sbyte p1, sbyte p2, byte[] p3)
	{
		if (id_writeTWK_BBBarrayB == IntPtr.Zero)
			id_writeTWK_BBBarrayB = JNIEnv.GetMethodID (class_ref, "writeTWK", "(BBB[B)V");
		IntPtr native_p3 = JNIEnv.NewArray (p3);
		JValue* __args = stackalloc JValue [4];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		__args [2] = new JValue (p2);
		__args [3] = new JValue (native_p3);
		JNIEnv.CallVoidMethod (Handle, id_writeTWK_BBBarrayB, __args);
		if (p3 is not null) {
			JNIEnv.CopyArray (native_p3, p3);
			JNIEnv.DeleteLocalRef (native_p3);
		}
	}

}

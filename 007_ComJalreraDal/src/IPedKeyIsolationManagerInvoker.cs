/*
 * Lets managed code call a Java object that implements com.jalrera.dal.IPedKeyIsolationManager
 * through JNI, and gives Java static entry points that reach a managed implementation of the same
 * interface. The constructor checks the handle against the interface class and keeps the object's
 * runtime class as a global reference in class_ref. Outbound calls resolve each method ID once
 * against class_ref, pack their arguments into a stack-allocated JValue block, call through JNIEnv
 * and then free any Java strings or arrays they created. In the other direction, each Get*Handler
 * builds and caches a delegate around an n_* method, which finds the managed peer of the Java
 * object, converts its arguments and forwards the call. Dispose deletes the global class reference
 * before the base releases the object handle.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Jalrera.Dal
{
	[Register ("com/jalrera/dal/IPedKeyIsolationManager", DoNotGenerateAcw=true)]
	internal partial class IPedKeyIsolationManagerInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.IPedKeyIsolationManager
	{
		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, created in the
		/// constructor. Every method ID in this class is looked up against it, so it has to stay
		/// valid until Dispose deletes it and sets it back to IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the interface type itself, taken from _members. Validate tests instances
		/// against it. class_ref instead holds the actual class of one particular wrapped object,
		/// which may be any implementing class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base class the same _members table that java_class_ref and ThresholdType read
		/// from, so all three agree on the peer type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref, so after Dispose it yields IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type that _members binds to the Java interface, as opposed to the runtime
		/// class held in class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Maps a JNI handle to its managed IPedKeyIsolationManager through
		/// Java.Lang.Object.GetObject. transfer says what happens to the caller's reference:
		/// DoNotTransfer leaves it with the caller, while TransferLocalRef hands it over to be
		/// released.
		/// </summary>
		public static Com.Jalrera.Dal.IPedKeyIsolationManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPedKeyIsolationManager> (handle, transfer);
		}

		/// <summary>
		/// Static so that it can run inside the constructor's base-call argument, before any
		/// instance state exists. A matching handle is returned unchanged. For a mismatch, the
		/// message names the object's real Java class next to the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IPedKeyIsolationManager"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted first and then the base releases the object
		/// handle. Zeroing the field means a second Dispose finds IntPtr.Zero and skips
		/// DeleteGlobalRef, so the same global reference is never deleted twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Wraps an existing Java object that implements com.jalrera.dal.IPedKeyIsolationManager, so
		/// the managed interface can be called on a handle that arrived from Java. Validate runs
		/// before the base constructor, so a handle of the wrong type throws InvalidCastException
		/// and no wrapper is ever built around it.
		/// </summary>
		public IPedKeyIsolationManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so later calls, made from any thread,
			// can still resolve method IDs, and the local one is dropped at once so local
			// references do not pile up in the frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		/// <summary>
		/// Shared by every instance. It stays null until
		/// GetChangeKeyOwner_BILjava_lang_String_IHandler first asks for it, and after that the
		/// same delegate is returned on every request.
		/// </summary>
		static Delegate cb_changeKeyOwner_BILjava_lang_String_I;
#pragma warning restore 0169

		/// <summary>
		/// Wraps n_ChangeKeyOwner_BILjava_lang_String_I with JNINativeWrapper.CreateDelegate. The
		/// cast to _JniMarshal_PPBILI_V fixes the native shape to match that method: two pointers
		/// (JNI env and Java this), then a byte, an int, an object handle and an int, returning
		/// void.
		/// </summary>
		static Delegate GetChangeKeyOwner_BILjava_lang_String_IHandler ()
		{
			if (cb_changeKeyOwner_BILjava_lang_String_I == null)
				cb_changeKeyOwner_BILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBILI_V) n_ChangeKeyOwner_BILjava_lang_String_I);
			return cb_changeKeyOwner_BILjava_lang_String_I;
		}

		/// <summary>
		/// Runs when Java calls changeKeyOwner on a managed implementation. native__this is
		/// resolved to its managed peer and the Java string is copied into a .NET string.
		/// DoNotTransfer leaves both incoming references owned by the JNI caller, so nothing is
		/// deleted here.
		/// </summary>
		static void n_ChangeKeyOwner_BILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, sbyte p0, int p1, IntPtr native_p2, int p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ChangeKeyOwner (p0, p1, p2, p3);
		}

		/// <summary>
		/// Method ID cache for one wrapper. Zero means it has not been looked up yet, and the first
		/// ChangeKeyOwner call fills it in.
		/// </summary>
		IntPtr id_changeKeyOwner_BILjava_lang_String_I;
		/// <summary>
		/// Calls the Java changeKeyOwner with descriptor (BILjava/lang/String;I)V. The slot order
		/// must match the descriptor. For example, (1, 2, "k", 3) becomes byte 1, int 2, a new Java
		/// string holding "k", and int 3. The string's local reference is deleted once the call
		/// returns.
		/// </summary>
		public unsafe void ChangeKeyOwner (sbyte p0, int p1, string p2, int p3)
		{
			if (id_changeKeyOwner_BILjava_lang_String_I == IntPtr.Zero)
				id_changeKeyOwner_BILjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "changeKeyOwner", "(BILjava/lang/String;I)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The JValue block lives on the stack only for this call. That is enough, because
			// CallVoidMethod reads the arguments before it returns.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_changeKeyOwner_BILjava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the inbound convertPinBlock path; it is filled on the first handler
		/// request.
		/// </summary>
		static Delegate cb_convertPinBlock_BBarrayBBBarrayBB;
#pragma warning restore 0169

		/// <summary>
		/// The cast to _JniMarshal_PPBBLBBLB_L matches n_ConvertPinBlock_BBarrayBBBarrayBB: env and
		/// this pointers; then byte, byte, array handle, byte, byte, array handle, byte; returning
		/// an object handle.
		/// </summary>
		static Delegate GetConvertPinBlock_BBarrayBBBarrayBBHandler ()
		{
			if (cb_convertPinBlock_BBarrayBBBarrayBB == null)
				cb_convertPinBlock_BBarrayBBBarrayBB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLBBLB_L) n_ConvertPinBlock_BBarrayBBBarrayBB);
			return cb_convertPinBlock_BBarrayBBBarrayBB;
		}

		/// <summary>
		/// Copies both Java byte arrays into new managed arrays, runs the managed ConvertPinBlock
		/// and wraps its byte[] result in a new Java array. It then writes p2 and p5 back into the
		/// Java arrays, so any in-place changes the implementation made reach the Java caller.
		/// </summary>
		static IntPtr n_ConvertPinBlock_BBarrayBBBarrayBB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, sbyte p3, sbyte p4, IntPtr native_p5, sbyte p6)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p5 = (byte[]) JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.ConvertPinBlock (p0, p1, p2, p3, p4, p5, p6));
			// When no managed array was produced for an argument, there is nothing to write back.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			if (p5 != null)
				JNIEnv.CopyArray (p5, native_p5);
			return __ret;
		}

		/// <summary>
		/// Method ID for convertPinBlock, looked up once per wrapper against class_ref.
		/// </summary>
		IntPtr id_convertPinBlock_BBarrayBBBarrayBB;
		/// <summary>
		/// Descriptor (BB[BBB[BB)[B: two bytes, a byte array, two bytes, a byte array and a byte,
		/// returning a byte array. Each array is copied into a fresh Java array and passed in slot
		/// 2 or 5. After the call, that Java array is copied back into the managed array, so writes
		/// made by the Java side show up in the caller's p2 and p5.
		/// </summary>
		public unsafe byte[] ConvertPinBlock (sbyte p0, sbyte p1, byte[] p2, sbyte p3, sbyte p4, byte[] p5, sbyte p6)
		{
			if (id_convertPinBlock_BBarrayBBBarrayBB == IntPtr.Zero)
				id_convertPinBlock_BBarrayBBBarrayBB = JNIEnv.GetMethodID (class_ref, "convertPinBlock", "(BB[BBB[BB)[B");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [7];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			__args [5] = new JValue (native_p5);
			__args [6] = new JValue (p6);
			// TransferLocalRef hands the returned Java array's local reference to GetArray, which
			// releases it after building the managed byte[].
			var __rsval = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_convertPinBlock_BBarrayBBBarrayBB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			// Copy-back and local-reference cleanup run only for an array the caller actually
			// supplied. For a null p2 there is nothing to copy back.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
			return __rsval;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the inbound eraseKey path.
		/// </summary>
		static Delegate cb_eraseKey_BB;
#pragma warning restore 0169

		/// <summary>
		/// The cast to _JniMarshal_PPBB_V gives the native shape: env and this pointers, two bytes,
		/// returning void.
		/// </summary>
		static Delegate GetEraseKey_BBHandler ()
		{
			if (cb_eraseKey_BB == null)
				cb_eraseKey_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_EraseKey_BB);
			return cb_eraseKey_BB;
		}

		/// <summary>
		/// Both bytes arrive as primitives, so they are passed straight through with no conversion
		/// or cleanup.
		/// </summary>
		static void n_EraseKey_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EraseKey (p0, p1);
		}

		IntPtr id_eraseKey_BB;
		/// <summary>
		/// Only primitives are passed to eraseKey (descriptor (BB)V), so no local references are
		/// created and nothing is deleted after the call.
		/// </summary>
		public unsafe void EraseKey (sbyte p0, sbyte p1)
		{
			if (id_eraseKey_BB == IntPtr.Zero)
				id_eraseKey_BB = JNIEnv.GetMethodID (class_ref, "eraseKey", "(BB)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_eraseKey_BB, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the inbound genRandomKeyForNP path.
		/// </summary>
		static Delegate cb_genRandomKeyForNP_III;
#pragma warning restore 0169

		/// <summary>
		/// The cast to _JniMarshal_PPIII_V gives env and this pointers followed by three ints,
		/// returning void.
		/// </summary>
		static Delegate GetGenRandomKeyForNP_IIIHandler ()
		{
			if (cb_genRandomKeyForNP_III == null)
				cb_genRandomKeyForNP_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_V) n_GenRandomKeyForNP_III);
			return cb_genRandomKeyForNP_III;
		}

		/// <summary>
		/// The three ints are forwarded unchanged to the managed implementation.
		/// </summary>
		static void n_GenRandomKeyForNP_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.GenRandomKeyForNP (p0, p1, p2);
		}

		IntPtr id_genRandomKeyForNP_III;
		/// <summary>
		/// Calls the Java genRandomKeyForNP with descriptor (III)V. The three int slots keep the
		/// caller's order, so (5, 6, 7) is passed as 5, 6, 7.
		/// </summary>
		public unsafe void GenRandomKeyForNP (int p0, int p1, int p2)
		{
			if (id_genRandomKeyForNP_III == IntPtr.Zero)
				id_genRandomKeyForNP_III = JNIEnv.GetMethodID (class_ref, "genRandomKeyForNP", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_genRandomKeyForNP_III, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the inbound migratePedKeys path.
		/// </summary>
		static Delegate cb_migratePedKeys;
#pragma warning restore 0169

		/// <summary>
		/// The cast to _JniMarshal_PP_V has only the env and this pointers, since migratePedKeys
		/// takes no arguments.
		/// </summary>
		static Delegate GetMigratePedKeysHandler ()
		{
			if (cb_migratePedKeys == null)
				cb_migratePedKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_MigratePedKeys);
			return cb_migratePedKeys;
		}

		/// <summary>
		/// No arguments to convert. The managed peer is found and MigratePedKeys runs on it.
		/// </summary>
		static void n_MigratePedKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MigratePedKeys ();
		}

		IntPtr id_migratePedKeys;
		/// <summary>
		/// With no arguments, CallVoidMethod is given no JValue block, which is why this method
		/// needs no unsafe context.
		/// </summary>
		public void MigratePedKeys ()
		{
			if (id_migratePedKeys == IntPtr.Zero)
				id_migratePedKeys = JNIEnv.GetMethodID (class_ref, "migratePedKeys", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_migratePedKeys);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate cache for the inbound shareKey path.
		/// </summary>
		static Delegate cb_shareKey_BILjava_lang_String_I;
#pragma warning restore 0169

		/// <summary>
		/// Reuses the _JniMarshal_PPBILI_V shape from changeKeyOwner, because both Java methods
		/// share the descriptor (BILjava/lang/String;I)V.
		/// </summary>
		static Delegate GetShareKey_BILjava_lang_String_IHandler ()
		{
			if (cb_shareKey_BILjava_lang_String_I == null)
				cb_shareKey_BILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBILI_V) n_ShareKey_BILjava_lang_String_I);
			return cb_shareKey_BILjava_lang_String_I;
		}

		/// <summary>
		/// Same conversions as the changeKeyOwner entry point: the managed peer is looked up and
		/// the Java string is copied without taking ownership of either reference.
		/// </summary>
		static void n_ShareKey_BILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, sbyte p0, int p1, IntPtr native_p2, int p3)
		{
			global::Com.Jalrera.Dal.IPedKeyIsolationManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IPedKeyIsolationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ShareKey (p0, p1, p2, p3);
		}

		IntPtr id_shareKey_BILjava_lang_String_I;
		/// <summary>
		/// Works like ChangeKeyOwner: the string is copied into a Java string for slot 2, and its
		/// local reference is deleted after shareKey returns.
		/// </summary>
		public unsafe void ShareKey (sbyte p0, int p1, string p2, int p3)
		{
			if (id_shareKey_BILjava_lang_String_I == IntPtr.Zero)
				id_shareKey_BILjava_lang_String_I = JNIEnv.GetMethodID (class_ref, "shareKey", "(BILjava/lang/String;I)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_shareKey_BILjava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p2);
		}

#pragma warning disable 0169
		static Delegate cb_writeKeyVarForNP_IIIIarrayB;
#pragma warning restore 0169
		/// <summary>
		/// Like the other id_ fields, this starts at IntPtr.Zero and belongs to one wrapper, while
		/// the static cb_ fields are shared by all instances.
		/// </summary>
		IntPtr id_writeKeyVarForNP_IIIIarrayB;

#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// A name with no suffix, such as cb_getKeyBoardType, stands for a method with no
		/// parameters, as cb_migratePedKeys does above. The _I on the setter marks a single int.
		/// </summary>
		static Delegate cb_getKeyBoardType;
		static Delegate cb_setKeyBoardType_I;
#pragma warning restore 0169
		IntPtr id_getKeyBoardType;
		IntPtr id_setKeyBoardType_I;

#pragma warning disable 0169
		/// <summary>
		/// No suffix, so this is a Java method that takes no parameters.
		/// </summary>
		static Delegate cb_getSN;
#pragma warning restore 0169
		IntPtr id_getSN;

#pragma warning disable 0169
		static Delegate cb_getVersion;
#pragma warning restore 0169
		IntPtr id_getVersion;

#pragma warning disable 0169
		/// <summary>
		/// _BarrayB reads as a byte followed by a byte[], in descriptor order.
		/// </summary>
		static Delegate cb_RSARecover_BarrayB;
#pragma warning restore 0169
		IntPtr id_RSARecover_BarrayB;

#pragma warning disable 0169
		/// <summary>
		/// Lcom_jalrera_dal_entity_ECryptOperate_ stands for an object of type
		/// com.jalrera.dal.entity.ECryptOperate, the third parameter after a byte and a byte[].
		/// </summary>
		static Delegate cb_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_;
#pragma warning restore 0169
		IntPtr id_SM2Recover_BarrayBLcom_jalrera_dal_entity_ECryptOperate_;

#pragma warning disable 0169
		static Delegate cb_SM2Sign_BBarrayBarrayB;
#pragma warning restore 0169
		IntPtr id_SM2Sign_BBarrayBarrayB;

#pragma warning disable 0169
		static Delegate cb_SM2Verify_BarrayBarrayBarrayB;
#pragma warning restore 0169
		IntPtr id_SM2Verify_BarrayBarrayBarrayB;

#pragma warning disable 0169
		/// <summary>
		/// Here the byte[] comes first and the byte second. The letter order always follows the
		/// Java parameter order.
		/// </summary>
		static Delegate cb_SM3_arrayBB;
#pragma warning restore 0169
		IntPtr id_SM3_arrayBB;

#pragma warning disable 0169
		static Delegate cb_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
#pragma warning restore 0169
		IntPtr id_SM4_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;

#pragma warning disable 0169
		static Delegate cb_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;
#pragma warning restore 0169
		IntPtr id_calcAes_BarrayBarrayBLcom_jalrera_dal_entity_ECryptOperate_Lcom_jalrera_dal_entity_ECryptOpt_;

#pragma warning disable 0169
		static Delegate cb_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
#pragma warning restore 0169
		IntPtr id_calcAesDUKPTData_BBarrayBarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;

#pragma warning disable 0169
		static Delegate cb_calcDUKPTData_BBarrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_calcDUKPTData_BBarrayBarrayBB;

#pragma warning disable 0169
		static Delegate cb_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_;
#pragma warning restore 0169
		IntPtr id_calcDUKPTDes_BBarrayBarrayBLcom_jalrera_dal_entity_EDUKPTDesMode_;

#pragma warning disable 0169
		/// <summary>
		/// Two calcDes overloads sit side by side. JNI gives each overload its own method ID, so
		/// each gets its own field, and only the descriptor suffix tells them apart.
		/// </summary>
		static Delegate cb_calcDes_BarrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_calcDes_BarrayBarrayBB;

#pragma warning disable 0169
		static Delegate cb_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_;
#pragma warning restore 0169
		IntPtr id_calcDes_BarrayBLcom_jalrera_dal_entity_EPedDesMode_;

#pragma warning disable 0169
		static Delegate cb_calcDesfireAuth_BBarrayBarrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_calcDesfireAuth_BBarrayBarrayBarrayBB;

#pragma warning disable 0169
		static Delegate cb_calcHMAC_IarrayBI;
#pragma warning restore 0169
		IntPtr id_calcHMAC_IarrayBI;

#pragma warning disable 0169
		static Delegate cb_calcStackUKPT_BBarrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_calcStackUKPT_BBarrayBarrayBB;

#pragma warning disable 0169
		static Delegate cb_cancelInput;
#pragma warning restore 0169
		IntPtr id_cancelInput;

#pragma warning disable 0169
		static Delegate cb_challengeWICKey_BBarrayBarrayB;
#pragma warning restore 0169
		IntPtr id_challengeWICKey_BBarrayBarrayB;

#pragma warning disable 0169
		static Delegate cb_clearScreen;
#pragma warning restore 0169
		IntPtr id_clearScreen;

#pragma warning disable 0169
		static Delegate cb_deriveKeyBySecureData_BBBBBarrayBB;
#pragma warning restore 0169
		IntPtr id_deriveKeyBySecureData_BBBBBarrayBB;

#pragma warning disable 0169
		static Delegate cb_erase;
#pragma warning restore 0169
		IntPtr id_erase;

#pragma warning disable 0169
		static Delegate cb_eraseKeyEx_B;
#pragma warning restore 0169
		IntPtr id_eraseKeyEx_B;

#pragma warning disable 0169
		static Delegate cb_evolveStackUKPT_B;
#pragma warning restore 0169
		IntPtr id_evolveStackUKPT_B;

#pragma warning disable 0169
		static Delegate cb_genCSR_BBLjava_lang_String_;
#pragma warning restore 0169
		IntPtr id_genCSR_BBLjava_lang_String_;

#pragma warning disable 0169
		/// <summary>
		/// The S in BBSB marks a short in the third position, between two bytes before it and one
		/// byte after.
		/// </summary>
		static Delegate cb_genRSAKey_BBSB;
#pragma warning restore 0169
		IntPtr id_genRSAKey_BBSB;

#pragma warning disable 0169
		static Delegate cb_genSM2KeyPair_I;
#pragma warning restore 0169
		IntPtr id_genSM2KeyPair_I;

#pragma warning disable 0169
		static Delegate cb_getAesDUKPTKsn_B;
#pragma warning restore 0169
		IntPtr id_getAesDUKPTKsn_B;

#pragma warning disable 0169
		static Delegate cb_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
#pragma warning restore 0169
		IntPtr id_getAesDUKPTMac_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;

#pragma warning disable 0169
		/// <summary>
		/// The trailing J marks a long as the last parameter, after a byte.
		/// </summary>
		static Delegate cb_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;
#pragma warning restore 0169
		IntPtr id_getAesDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EAlgorithmType_BJ;

#pragma warning disable 0169
		static Delegate cb_getDUKPTKsn_B;
#pragma warning restore 0169
		IntPtr id_getDUKPTKsn_B;

#pragma warning disable 0169
		static Delegate cb_getDUKPTMac_BarrayBB;
#pragma warning restore 0169
		IntPtr id_getDUKPTMac_BarrayBB;

#pragma warning disable 0169
		static Delegate cb_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;
#pragma warning restore 0169
		IntPtr id_getDUKPTMac_BarrayBLcom_jalrera_dal_entity_EDUKPTMacMode_;

#pragma warning disable 0169
		static Delegate cb_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;
#pragma warning restore 0169
		IntPtr id_getDUKPTPin_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EDUKPTPinMode_I;

#pragma warning disable 0169
		/// <summary>
		/// Ljava_lang_Boolean_ is the boxed java.lang.Boolean object type, unlike the primitive
		/// boolean that Z marks in other names.
		/// </summary>
		static Delegate cb_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning restore 0169
		IntPtr id_getDUKPTPin_BLjava_lang_String_arrayBLjava_lang_Boolean_Ljava_lang_String_Ljava_lang_String_I;

#pragma warning disable 0169
		static Delegate cb_getInfoStackUKPT_BB;
#pragma warning restore 0169
		IntPtr id_getInfoStackUKPT_BB;

#pragma warning disable 0169
		static Delegate cb_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;
#pragma warning restore 0169
		IntPtr id_getKCV_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayB;

#pragma warning disable 0169
		static Delegate cb_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;
#pragma warning restore 0169
		IntPtr id_getMac_BarrayBLcom_jalrera_dal_entity_EPedMacMode_;

#pragma warning disable 0169
		static Delegate cb_getMacAes_BarrayBB;
#pragma warning restore 0169
		IntPtr id_getMacAes_BarrayBB;

#pragma warning disable 0169
		static Delegate cb_getMacSM_BarrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_getMacSM_BarrayBarrayBB;

#pragma warning disable 0169
		static Delegate cb_getMacStackUKPT_BBarrayBB;
#pragma warning restore 0169
		IntPtr id_getMacStackUKPT_BBarrayBB;

#pragma warning disable 0169
		/// <summary>
		/// Five getPinBlock overloads share one Java name; their fields differ only in the
		/// parameter part of the name.
		/// </summary>
		static Delegate cb_getPinBlock_BIBBIIarrayBI;
#pragma warning restore 0169
		IntPtr id_getPinBlock_BIBBIIarrayBI;

#pragma warning disable 0169
		static Delegate cb_getPinBlock_BLjava_lang_String_arrayBBI;
#pragma warning restore 0169
		IntPtr id_getPinBlock_BLjava_lang_String_arrayBBI;

#pragma warning disable 0169
		static Delegate cb_getPinBlock_BLjava_lang_String_arrayBBII;
#pragma warning restore 0169
		IntPtr id_getPinBlock_BLjava_lang_String_arrayBBII;

#pragma warning disable 0169
		static Delegate cb_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
#pragma warning restore 0169
		IntPtr id_getPinBlock_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;

#pragma warning disable 0169
		static Delegate cb_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;
#pragma warning restore 0169
		IntPtr id_getPinBlockSM4_BLjava_lang_String_arrayBLcom_jalrera_dal_entity_EPinBlockMode_I;

#pragma warning disable 0169
		static Delegate cb_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;
#pragma warning restore 0169
		IntPtr id_getPinBlockStackUKPT_BLjava_lang_String_arrayBBI;

#pragma warning disable 0169
		static Delegate cb_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;
#pragma warning restore 0169
		IntPtr id_idKeyCalc_BarrayBarrayBLcom_jalrera_dal_entity_EIdKeycCalcMode_;

#pragma warning disable 0169
		static Delegate cb_incAesDUKPTKsn_B;
#pragma warning restore 0169
		IntPtr id_incAesDUKPTKsn_B;

#pragma warning disable 0169
		static Delegate cb_incDUKPTKsn_B;
#pragma warning restore 0169
		IntPtr id_incDUKPTKsn_B;

#pragma warning disable 0169
		static Delegate cb_inputPin_Ljava_lang_String_JB;
#pragma warning restore 0169
		/// <summary>
		/// inputPin takes a String, then a long (J), then a byte.
		/// </summary>
		IntPtr id_inputPin_Ljava_lang_String_JB;

#pragma warning disable 0169
		static Delegate cb_inputStr_BBBI;
#pragma warning restore 0169
		IntPtr id_inputStr_BBBI;

#pragma warning disable 0169
		static Delegate cb_keyCalcMac_BBarrayBB;
#pragma warning restore 0169
		IntPtr id_keyCalcMac_BBarrayBB;

#pragma warning disable 0169
		static Delegate cb_m1AuthorityDiversified_BBBBarrayB;
#pragma warning restore 0169
		IntPtr id_m1AuthorityDiversified_BBBBarrayB;

#pragma warning disable 0169
		static Delegate cb_jalreraCARecover_BBarrayB;
#pragma warning restore 0169
		IntPtr id_jalreraCARecover_BBarrayB;

#pragma warning disable 0169
		static Delegate cb_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;
#pragma warning restore 0169
		IntPtr id_pinEndGetAesDukptPin_BarrayBLcom_jalrera_dal_entity_EAlgorithmType_B;

#pragma warning disable 0169
#pragma warning restore 0169
		IntPtr id_pinEndGetDukptPin_BarrayBB;

#pragma warning disable 0169
		static Delegate cb_pinEndGetPinBlock_BarrayBB;
#pragma warning restore 0169
		IntPtr id_pinEndGetPinBlock_BarrayBB;

#pragma warning disable 0169
		static Delegate cb_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;
#pragma warning restore 0169
		IntPtr id_pinEndVerifyCipherPin_BLcom_jalrera_dal_entity_RSAPinKey_B;

#pragma warning disable 0169
		static Delegate cb_pinEndVerifyPlainPin_BB;
#pragma warning restore 0169
		IntPtr id_pinEndVerifyPlainPin_BB;

#pragma warning disable 0169
		static Delegate cb_queryKeyInfo_BB;
#pragma warning restore 0169
		IntPtr id_queryKeyInfo_BB;

#pragma warning disable 0169
		static Delegate cb_readKeyInfo_BBB;
#pragma warning restore 0169
		IntPtr id_readKeyInfo_BBB;

#pragma warning disable 0169
		static Delegate cb_readJalreraCA_B;
#pragma warning restore 0169
		IntPtr id_readJalreraCA_B;

#pragma warning disable 0169
		static Delegate cb_readRSAKey_B;
#pragma warning restore 0169
		IntPtr id_readRSAKey_B;

#pragma warning disable 0169
		static Delegate cb_readRkiInfo_B;
#pragma warning restore 0169
		IntPtr id_readRkiInfo_B;

#pragma warning disable 0169
		static Delegate cb_setAmount_Ljava_lang_String_;
#pragma warning restore 0169
		IntPtr id_setAmount_Ljava_lang_String_;

#pragma warning disable 0169
		static Delegate cb_setDoubleTapKeyboardLanguage_B;
#pragma warning restore 0169
		IntPtr id_setDoubleTapKeyboardLanguage_B;

#pragma warning disable 0169
		static Delegate cb_setExMode_I;
#pragma warning restore 0169
		IntPtr id_setExMode_I;

#pragma warning disable 0169
		static Delegate cb_setFunctionKey_B;
#pragma warning restore 0169
		IntPtr id_setFunctionKey_B;

#pragma warning disable 0169
		static Delegate cb_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;
#pragma warning restore 0169
		IntPtr id_setFunctionKey_Lcom_jalrera_dal_entity_EFuncKeyMode_;

#pragma warning disable 0169
		static Delegate cb_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;
#pragma warning restore 0169
		IntPtr id_setInputPinListener_Lcom_jalrera_dal_IPed_IPedInputPinListener_;

#pragma warning disable 0169
		static Delegate cb_setIntervalTime_II;
#pragma warning restore 0169
		IntPtr id_setIntervalTime_II;

#pragma warning disable 0169
		/// <summary>
		/// Two setKeyBoardLayout overloads, each starting with a boolean (Z): one takes a String,
		/// the other a java.util.LinkedHashMap.
		/// </summary>
		static Delegate cb_setKeyBoardLayout_ZLjava_lang_String_;
#pragma warning restore 0169
		IntPtr id_setKeyBoardLayout_ZLjava_lang_String_;

#pragma warning disable 0169
		static Delegate cb_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;
#pragma warning restore 0169
		IntPtr id_setKeyBoardLayout_ZLjava_util_LinkedHashMap_;

#pragma warning disable 0169
		static Delegate cb_setKeyboard_B;
#pragma warning restore 0169
		IntPtr id_setKeyboard_B;

#pragma warning disable 0169
		static Delegate cb_setKeyboardLayoutLandscape_Z;
#pragma warning restore 0169
		IntPtr id_setKeyboardLayoutLandscape_Z;

#pragma warning disable 0169
		static Delegate cb_setKeyboardRandom_Z;
#pragma warning restore 0169
		IntPtr id_setKeyboardRandom_Z;

#pragma warning disable 0169
		static Delegate cb_setOfflinePinMode_BBarrayB;
#pragma warning restore 0169
		IntPtr id_setOfflinePinMode_BBarrayB;

#pragma warning disable 0169
		static Delegate cb_setPinMute_Z;
#pragma warning restore 0169
		IntPtr id_setPinMute_Z;

#pragma warning disable 0169
		static Delegate cb_setPinVolume_I;
#pragma warning restore 0169
		IntPtr id_setPinVolume_I;

#pragma warning disable 0169
		static Delegate cb_setPort_Lcom_jalrera_dal_entity_EUartPort_;
#pragma warning restore 0169
		IntPtr id_setPort_Lcom_jalrera_dal_entity_EUartPort_;

#pragma warning disable 0169
		static Delegate cb_showInputBox_ZLjava_lang_String_;
#pragma warning restore 0169
		IntPtr id_showInputBox_ZLjava_lang_String_;

#pragma warning disable 0169
		static Delegate cb_showStr_BBLjava_lang_String_;
#pragma warning restore 0169
		IntPtr id_showStr_BBLjava_lang_String_;

#pragma warning disable 0169
		/// <summary>
		/// The two verifyCipherPin overloads differ only in the trailing int: _BI has one int after
		/// the byte, _BII has two.
		/// </summary>
		static Delegate cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;
#pragma warning restore 0169
		IntPtr id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BI;

#pragma warning disable 0169
		static Delegate cb_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;
#pragma warning restore 0169
		IntPtr id_verifyCipherPin_BLjava_lang_String_Lcom_jalrera_dal_entity_RSAPinKey_BII;

#pragma warning disable 0169
		static Delegate cb_verifyPlainPin_BLjava_lang_String_BI;
#pragma warning restore 0169
		IntPtr id_verifyPlainPin_BLjava_lang_String_BI;

#pragma warning disable 0169
		static Delegate cb_verifyPlainPin_BLjava_lang_String_BII;
#pragma warning restore 0169
		IntPtr id_verifyPlainPin_BLjava_lang_String_BII;

#pragma warning disable 0169
		static Delegate cb_writeAesDUKPTTIK_BBarrayBarrayBBarrayB;
#pragma warning restore 0169
		IntPtr id_writeAesDUKPTTIK_BBarrayBarrayBBarrayB;

#pragma warning disable 0169
		static Delegate cb_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
#pragma warning restore 0169
		IntPtr id_writeAesKey_BBBBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;

#pragma warning disable 0169
		static Delegate cb_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;
#pragma warning restore 0169
		IntPtr id_writeAesKey_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_EAesCheckMode_arrayB;

#pragma warning disable 0169
		static Delegate cb_writeCipherKey_BBarrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_writeCipherKey_BBarrayBarrayBB;

#pragma warning disable 0169
		/// <summary>
		/// EPedKeyType appears twice in this descriptor, each time followed by a byte, before the
		/// byte[], the ECheckMode value and a second byte[].
		/// </summary>
		static Delegate cb_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
#pragma warning restore 0169
		IntPtr id_writeKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;

#pragma warning disable 0169
		static Delegate cb_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB;
#pragma warning restore 0169
		IntPtr id_writeKeyEx_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBarrayBB;

#pragma warning disable 0169
		static Delegate cb_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
#pragma warning restore 0169
		IntPtr id_writeKeyVar_Lcom_jalrera_dal_entity_EPedKeyType_BBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;

#pragma warning disable 0169
		static Delegate cb_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_;
#pragma warning restore 0169
		IntPtr id_writeRSAKey_BLcom_jalrera_dal_entity_RSAKeyInfo_;

#pragma warning disable 0169
		static Delegate cb_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB;
#pragma warning restore 0169
		IntPtr id_writeSM2CipherKey_Lcom_jalrera_dal_entity_EPedKeyType_BLcom_jalrera_dal_entity_EPedKeyType_BarrayB;

#pragma warning disable 0169
		static Delegate cb_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB;
#pragma warning restore 0169
		IntPtr id_writeSM2Key_BLcom_jalrera_dal_entity_EPedKeyType_arrayB;

#pragma warning disable 0169
		/// <summary>
		/// The two writeSaltKey overloads differ by one trailing int after the byte[].
		/// </summary>
		static Delegate cb_writeSaltKey_arrayB;
#pragma warning restore 0169
		IntPtr id_writeSaltKey_arrayB;

#pragma warning disable 0169
		static Delegate cb_writeSaltKey_arrayBI;
#pragma warning restore 0169
		IntPtr id_writeSaltKey_arrayBI;

#pragma warning disable 0169
		static Delegate cb_writeStackUKPTKey_BarrayBarrayBBB;
#pragma warning restore 0169
		IntPtr id_writeStackUKPTKey_BarrayBarrayBBB;

#pragma warning disable 0169
		static Delegate cb_writeTIK_BBBarrayB;
#pragma warning restore 0169
		IntPtr id_writeTIK_BBBarrayB;

#pragma warning disable 0169
		static Delegate cb_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
#pragma warning restore 0169
		IntPtr id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;

#pragma warning disable 0169
		static Delegate cb_writeTR31Key_BBBarrayB;
#pragma warning restore 0169
		/// <summary>
		/// TR31 in the name is part of the Java method name. The suffix BBBarrayB is three bytes
		/// followed by a byte[].
		/// </summary>
		IntPtr id_writeTR31Key_BBBarrayB;
	}
}

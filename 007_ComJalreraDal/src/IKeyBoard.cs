/*
 * Lets managed code drive a Java object that implements the registered keyboard interface, and
 * lets Java call managed implementations of it. The constructor checks the Java type and keeps a
 * global reference to the object's runtime class. Each member then looks up its JNI method ID
 * against that class on first use, caches it per instance, and calls through JNIEnv. The static n_
 * methods work the other way: Java passes a raw handle, they find the managed peer with GetObject
 * and forward the call.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal {
	/// <java-name>
	/// com/jalrera/dal/IKeyBoard
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/IKeyBoard", DoNotGenerateAcw=true)]
	internal class IKeyBoardInvoker : global::Java.Lang.Object, IKeyBoard {

		/// <summary>
		/// Peer members bound to the Java interface name and shared by every instance;
		/// java_class_ref and ThresholdType are both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/jalrera/dal/IKeyBoard", typeof(IKeyBoardInvoker));

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, not the interface class. It
		/// is created in the constructor, deleted in Dispose, and is the lookup class for every
		/// cached method ID.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public static new IKeyBoard GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IKeyBoard> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base constructor argument, so a handle whose Java object does not
			// implement the interface throws InvalidCastException before any wrapper state exists.
			// The message names the actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				          JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.IKeyBoard"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset below keep a second Dispose from deleting the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IKeyBoardInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one before being stored, and the local one is
			// released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isHit;
		[global::System.ObsoleteAttribute]
		static Delegate GetIsHitHandler ()
		{
			// Built once and kept in a static field, so every registration hands Java the same
			// delegate, and the field keeps it from being collected while Java may still call it.
			if (cb_isHit == null)
				cb_isHit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHit);
			return cb_isHit;
		}

		[global::System.ObsoleteAttribute]
		static bool n_IsHit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the handle belongs to the calling Java frame. The peer's IsHit
			// value goes back as a JNI boolean.
			global::Com.Jalrera.Dal.IKeyBoard __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IKeyBoard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsHit;
		}

		IntPtr id_isHit;
		public bool IsHit {
			get {
				// Cached per instance because class_ref can differ between instances. "()Z" means
				// no arguments and a boolean result.
				if (id_isHit == IntPtr.Zero)
					id_isHit = JNIEnv.GetMethodID (class_ref, "isHit", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isHit);
			}
		}

		static Delegate cb_getKey;
		[global::System.ObsoleteAttribute]
		static Delegate GetGetKeyHandler ()
		{
			if (cb_getKey == null)
				cb_getKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
			return cb_getKey;
		}

		[global::System.ObsoleteAttribute]
		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IKeyBoard __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IKeyBoard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a fresh local reference to the returned key object, which the JNI frame
			// frees when the callback returns.
			return JNIEnv.ToLocalJniHandle (__this.Key);
		}

		IntPtr id_getKey;
		public global::Com.Jalrera.Dal.Entity.EKeyCode Key {
			get {
				if (id_getKey == IntPtr.Zero)
					id_getKey = JNIEnv.GetMethodID (class_ref, "getKey", "()Lcom/jalrera/dal/entity/EKeyCode;");
				// CallObjectMethod yields a local reference. TransferLocalRef lets GetObject take
				// it over and release it, and a Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.EKeyCode> (JNIEnv.CallObjectMethod (Handle, id_getKey), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_clear;
		[global::System.ObsoleteAttribute]
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		[global::System.ObsoleteAttribute]
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.IKeyBoard __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IKeyBoard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}

		IntPtr id_clear;
		public void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clear);
		}

		static Delegate cb_setLight_BB;
		static Delegate GetSetLight_BBHandler ()
		{
			if (cb_setLight_BB == null)
				cb_setLight_BB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBB_V) n_SetLight_BB);
			return cb_setLight_BB;
		}

		static void n_SetLight_BB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1)
		{
			global::Com.Jalrera.Dal.IKeyBoard __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IKeyBoard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLight (p0, p1);
		}

		IntPtr id_setLight_BB;
		public unsafe void SetLight (sbyte p0, sbyte p1)
		{
			if (id_setLight_BB == IntPtr.Zero)
				id_setLight_BB = JNIEnv.GetMethodID (class_ref, "setLight", "(BB)V");
			// Arguments go into a stack-allocated JValue block in parameter order, matching
			// "(BB)V": two Java bytes, passed as sbyte.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_setLight_BB, __args);
		}

		static Delegate cb_setMute_Z;
		[global::System.ObsoleteAttribute]
		static Delegate GetSetMute_ZHandler ()
		{
			if (cb_setMute_Z == null)
				cb_setMute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetMute_Z);
			return cb_setMute_Z;
		}

		[global::System.ObsoleteAttribute]
		static void n_SetMute_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Jalrera.Dal.IKeyBoard __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IKeyBoard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMute (p0);
		}

		IntPtr id_setMute_Z;
		public unsafe void SetMute (bool p0)
		{
			if (id_setMute_Z == IntPtr.Zero)
				id_setMute_Z = JNIEnv.GetMethodID (class_ref, "setMute", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setMute_Z, __args);
		}

		static Delegate cb_setVolume_I;
		[global::System.ObsoleteAttribute]
		static Delegate GetSetVolume_IHandler ()
		{
			if (cb_setVolume_I == null)
				cb_setVolume_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVolume_I);
			return cb_setVolume_I;
		}

		[global::System.ObsoleteAttribute]
		static void n_SetVolume_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.IKeyBoard __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IKeyBoard> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVolume (p0);
		}

		IntPtr id_setVolume_I;
		public unsafe void SetVolume (int p0)
		{
			if (id_setVolume_I == IntPtr.Zero)
				id_setVolume_I = JNIEnv.GetMethodID (class_ref, "setVolume", "(I)V");
			// Passed as one Java int for "(I)V" with no range check, so any value reaches the Java
			// side unchanged.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setVolume_I, __args);
		}
	}
}

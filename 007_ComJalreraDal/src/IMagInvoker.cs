/*
 * Lets managed code call an existing Java object through the IMag interface by JNI, in the same
 * shape as ILPRInvoker. The constructor validates the handle against com.jalrera.dal.IMag and
 * keeps a global reference to the object's concrete class. Each method ID is looked up against
 * that reference on first call and cached per instance. The two read calls return Java TrackData
 * objects wrapped as managed peers, and Setup passes a single Java byte. Static n_ functions map a
 * raw JNI this-pointer back to a managed IMag and forward each call through a lazily built
 * delegate.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	/// <summary>
	/// Invoker that wraps a Java object implementing com.jalrera.dal.IMag. It follows the same JNI
	/// pattern as ILPRInvoker, with its own class reference and method-ID caches.
	/// </summary>
	[Register ("com/jalrera/dal/IMag", DoNotGenerateAcw=true)]
	internal class IMagInvoker : global::Java.Lang.Object, IMag {

		/// <summary>
		/// Shared peer member table for the IMag Java interface; the instanceof check and the type
		/// overrides read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IMag", typeof (IMagInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global class reference owned by this invoker, created in the constructor and deleted
		/// once in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IMag? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMag> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor, so an object of the wrong type throws
		/// InvalidCastException with its Java class name and no peer is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.jalrera.dal.IMag'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMagInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference, so it is turned into a global reference
			// that outlives this call, and the local one is deleted.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static and created only on first request, so all instances share the same callback
		/// delegate.
		/// </summary>
		static System.Delegate? cb_close;
		static unsafe System.Delegate? GetCloseHandler ()
		{
			if (cb_close is null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);

			return cb_close;
		}

		static void n_Close (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_close);
		}

		static System.Delegate? cb_isSwiped;
		static unsafe System.Delegate? GetIsSwipedHandler ()
		{
			if (cb_isSwiped is null)
				cb_isSwiped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSwiped);

			return cb_isSwiped;
		}

		static bool n_IsSwiped (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSwiped;
		}

		/// <summary>
		/// Calls isSwiped ("()Z") each time it is read; only the method ID is cached, not the
		/// result.
		/// </summary>
		IntPtr id_isSwiped;
		public unsafe bool IsSwiped {
			get {
				if (id_isSwiped == IntPtr.Zero)
					id_isSwiped = JNIEnv.GetMethodID (class_ref, "isSwiped", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isSwiped);
			}
		}

		static System.Delegate? cb_open;
		static unsafe System.Delegate? GetOpenHandler ()
		{
			if (cb_open is null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Open);

			return cb_open;
		}

		static void n_Open (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Open ();
		}

		IntPtr id_open;
		public unsafe void Open ()
		{
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetMethodID (class_ref, "open", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_open);
		}

		static System.Delegate? cb_read;
		static unsafe System.Delegate? GetReadHandler ()
		{
			if (cb_read is null)
				cb_read = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Read);

			return cb_read;
		}

		static IntPtr n_Read (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed TrackData into a new local reference for the
			// native caller to return; a null result gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Read ());
		}

		IntPtr id_read;
		public unsafe global::Com.Jalrera.Dal.Entity.TrackData? Read ()
		{
			if (id_read == IntPtr.Zero)
				id_read = JNIEnv.GetMethodID (class_ref, "read", "()Lcom/jalrera/dal/entity/TrackData;");
			// CallObjectMethod returns a local reference, and TransferLocalRef hands it to the
			// managed TrackData wrapper, which then releases it. A Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_read), JniHandleOwnership.TransferLocalRef);
		}

		static System.Delegate? cb_readExt;
		static unsafe System.Delegate? GetReadExtHandler ()
		{
			if (cb_readExt is null)
				cb_readExt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadExt);

			return cb_readExt;
		}

		static IntPtr n_ReadExt (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ReadExt ());
		}

		IntPtr id_readExt;
		/// <summary>
		/// Same as Read but calls readExt. Both use the "()Lcom/jalrera/dal/entity/TrackData;"
		/// signature and hand the local result reference to the wrapper.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Entity.TrackData? ReadExt ()
		{
			if (id_readExt == IntPtr.Zero)
				id_readExt = JNIEnv.GetMethodID (class_ref, "readExt", "()Lcom/jalrera/dal/entity/TrackData;");
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.TrackData> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_readExt), JniHandleOwnership.TransferLocalRef);
		}

		static System.Delegate? cb_reset;
		static unsafe System.Delegate? GetResetHandler ()
		{
			if (cb_reset is null)
				cb_reset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset);

			return cb_reset;
		}

		static void n_Reset (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reset ();
		}

		IntPtr id_reset;
		/// <summary>
		/// Takes no arguments and returns nothing; only the method ID is kept between calls.
		/// </summary>
		public unsafe void Reset ()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_reset);
		}

		static System.Delegate? cb_setup_B;
		static unsafe System.Delegate? GetSetup_BHandler ()
		{
			if (cb_setup_B is null)
				cb_setup_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_Setup_B);

			return cb_setup_B;
		}

		/// <summary>
		/// The Java byte arrives as sbyte, which has the same -128 to 127 range, so it is forwarded
		/// as is.
		/// </summary>
		static void n_Setup_B (nint jnienv, nint native__this, sbyte p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.IMag> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Setup (p0);
		}

		IntPtr id_setup_B;
		public unsafe void Setup (sbyte p0)
		{
			if (id_setup_B == IntPtr.Zero)
				id_setup_B = JNIEnv.GetMethodID (class_ref, "setup", "(B)V");
			// One argument slot holds the byte for signature "(B)V". For example, -1 is passed as
			// the Java byte -1, with no widening or unsigned conversion.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setup_B, __args);
		}

	}
}

/*
 * Wraps a Java object that hands out slot allocator objects and integer lock values, so managed
 * code can call it through JNI and Java can call a managed implementation back. The constructor
 * checks the handle against the interface class and keeps a global reference to the object's own
 * runtime class. Each member resolves its Java method on that class once, caches the ID per
 * instance, and calls through it. Allocator results come back as wrappers that own the returned
 * local reference, while the static n_ callbacks turn managed results into local JNI handles for
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	
	
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedSlotAllocatorManager']"
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", DoNotGenerateAcw=true)]
	internal class IPedSlotAllocatorManagerInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager {
		
		/// <summary>
		/// Binds the JNI name of the interface to this invoker type; JniPeerMembers and
		/// ThresholdType both read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/pedkeyisolation/IPedSlotAllocatorManager", typeof (IPedSlotAllocatorManagerInvoker));
		
		/// <summary>
		/// Handle of the interface class itself, which in this class only Validate uses, to test
		/// that an incoming handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Global reference to the wrapped object's concrete class, set in the constructor and
		/// freed in Dispose; every method ID here is resolved against it rather than against the
		/// interface class.
		/// </summary>
		global::System.IntPtr class_ref;
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer decides whether the reference
		/// passed in is taken over or left with the caller.
		/// </summary>
		public static new global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle whose object does not
		/// implement the interface is rejected with an InvalidCastException naming its actual class
		/// before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.pedkeyisolation.IPedSlotAllocatorManager"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it means a second Dispose finds IntPtr.Zero and
			// does not delete the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IPedSlotAllocatorManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that does not outlive the current JNI frame,
			// so it is promoted to a global reference and the local one is dropped at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// The callback delegate is static and shared by all instances, while the method ID beside
		/// it belongs to each instance because it is resolved on that instance's class_ref.
		/// </summary>
		static Delegate? cb_getAESSlotAllocator;
		IntPtr id_getAESSlotAllocator;
		
		/// <summary>
		/// Builds the delegate around n_GetAESSlotAllocator on the first request and returns the
		/// cached one afterwards.
		/// </summary>
		static Delegate GetGetAESSlotAllocatorHandler ()
		{
			if (cb_getAESSlotAllocator == null)
				cb_getAESSlotAllocator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAESSlotAllocator);
			return cb_getAESSlotAllocator;
		}

		/// <summary>
		/// On the path from Java to managed code, this finds the managed implementation behind
		/// native__this and returns its AESSlotAllocator as a new local JNI handle, which Java
		/// receives as the method result.
		/// </summary>
		static IntPtr n_GetAESSlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AESSlotAllocator);
		}
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator AESSlotAllocator {
			get {
				// The method ID is looked up only on first access; later reads of this property go
				// straight to CallObjectMethod.
				if (id_getAESSlotAllocator == IntPtr.Zero)
					id_getAESSlotAllocator = JNIEnv.GetMethodID (class_ref, "getAESSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// new wrapper, so the caller has nothing to delete.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getAESSlotAllocator), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		
		static Delegate? cb_getRSASlotAllocator;
		IntPtr id_getRSASlotAllocator;
		
		static Delegate GetGetRSASlotAllocatorHandler ()
		{
			if (cb_getRSASlotAllocator == null)
				cb_getRSASlotAllocator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRSASlotAllocator);
			return cb_getRSASlotAllocator;
		}

		static IntPtr n_GetRSASlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RSASlotAllocator);
		}
		/// <summary>
		/// Takes the same lookup-then-call path as AESSlotAllocator, against getRSASlotAllocator.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator RSASlotAllocator {
			get {
				if (id_getRSASlotAllocator == IntPtr.Zero)
					id_getRSASlotAllocator = JNIEnv.GetMethodID (class_ref, "getRSASlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getRSASlotAllocator), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		
		static Delegate? cb_getSlotAllocatorLock;
		IntPtr id_getSlotAllocatorLock;
		
		static Delegate GetGetSlotAllocatorLockHandler ()
		{
			if (cb_getSlotAllocatorLock == null)
				cb_getSlotAllocatorLock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSlotAllocatorLock);
			return cb_getSlotAllocatorLock;
		}

		static int n_GetSlotAllocatorLock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int is returned as is; primitives need no handle conversion, unlike the
			// allocator callbacks.
			return __this.SlotAllocatorLock;
		}
		public unsafe int SlotAllocatorLock {
			get {
				if (id_getSlotAllocatorLock == IntPtr.Zero)
					id_getSlotAllocatorLock = JNIEnv.GetMethodID (class_ref, "getSlotAllocatorLock", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSlotAllocatorLock);
			}
		}
		
		static Delegate? cb_getTIKSlotAllocator;
		IntPtr id_getTIKSlotAllocator;
		
		static Delegate GetGetTIKSlotAllocatorHandler ()
		{
			if (cb_getTIKSlotAllocator == null)
				cb_getTIKSlotAllocator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTIKSlotAllocator);
			return cb_getTIKSlotAllocator;
		}

		static IntPtr n_GetTIKSlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TIKSlotAllocator);
		}
		/// <summary>
		/// Takes the same path as AESSlotAllocator, against getTIKSlotAllocator.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator TIKSlotAllocator {
			get {
				if (id_getTIKSlotAllocator == IntPtr.Zero)
					id_getTIKSlotAllocator = JNIEnv.GetMethodID (class_ref, "getTIKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getTIKSlotAllocator), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		
		static Delegate? cb_getTLKSlotAllocator;
		IntPtr id_getTLKSlotAllocator;
		
		static Delegate GetGetTLKSlotAllocatorHandler ()
		{
			if (cb_getTLKSlotAllocator == null)
				cb_getTLKSlotAllocator = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTLKSlotAllocator);
			return cb_getTLKSlotAllocator;
		}

		static IntPtr n_GetTLKSlotAllocator (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TLKSlotAllocator);
		}
		/// <summary>
		/// Takes the same path as AESSlotAllocator, against getTLKSlotAllocator.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator TLKSlotAllocator {
			get {
				if (id_getTLKSlotAllocator == IntPtr.Zero)
					id_getTLKSlotAllocator = JNIEnv.GetMethodID (class_ref, "getTLKSlotAllocator", "()Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getTLKSlotAllocator), JniHandleOwnership.TransferLocalRef)!;
			}
		}
		
		static Delegate? cb_getSM2SlotAllocator_I;
		IntPtr id_getSM2SlotAllocator_I;
		
		static Delegate GetGetSM2SlotAllocator_IHandler ()
		{
			if (cb_getSM2SlotAllocator_I == null)
				cb_getSM2SlotAllocator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetSM2SlotAllocator_I);
			return cb_getSM2SlotAllocator_I;
		}

		/// <summary>
		/// Forwards the Java int argument unchanged to the managed GetSM2SlotAllocator and wraps
		/// its result as a local handle.
		/// </summary>
		static IntPtr n_GetSM2SlotAllocator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetSM2SlotAllocator (p0));
		}
		/// <summary>
		/// The int goes into a one-element argument array on the stack, and the (I) in the
		/// signature must stay in step with that single JValue; for example, GetSM2SlotAllocator(3)
		/// sends JValue(3) and wraps whatever allocator Java returns.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetSM2SlotAllocator (int p0)
		{
			if (id_getSM2SlotAllocator_I == IntPtr.Zero)
				id_getSM2SlotAllocator_I = JNIEnv.GetMethodID (class_ref, "getSM2SlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getSM2SlotAllocator_I, __args), JniHandleOwnership.TransferLocalRef)!;
		}
		
		static Delegate? cb_getTMKSlotAllocator_I;
		IntPtr id_getTMKSlotAllocator_I;
		
		static Delegate GetGetTMKSlotAllocator_IHandler ()
		{
			if (cb_getTMKSlotAllocator_I == null)
				cb_getTMKSlotAllocator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTMKSlotAllocator_I);
			return cb_getTMKSlotAllocator_I;
		}

		static IntPtr n_GetTMKSlotAllocator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTMKSlotAllocator (p0));
		}
		/// <summary>
		/// Works like GetSM2SlotAllocator but against getTMKSlotAllocator; each of the three
		/// indexed getters keeps its own method ID field.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetTMKSlotAllocator (int p0)
		{
			if (id_getTMKSlotAllocator_I == IntPtr.Zero)
				id_getTMKSlotAllocator_I = JNIEnv.GetMethodID (class_ref, "getTMKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getTMKSlotAllocator_I, __args), JniHandleOwnership.TransferLocalRef)!;
		}
		
		static Delegate? cb_getTWKSlotAllocator_I;
		IntPtr id_getTWKSlotAllocator_I;
		
		static Delegate GetGetTWKSlotAllocator_IHandler ()
		{
			if (cb_getTWKSlotAllocator_I == null)
				cb_getTWKSlotAllocator_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetTWKSlotAllocator_I);
			return cb_getTWKSlotAllocator_I;
		}

		static IntPtr n_GetTWKSlotAllocator_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTWKSlotAllocator (p0));
		}
		/// <summary>
		/// Works like GetSM2SlotAllocator, against getTWKSlotAllocator.
		/// </summary>
		public unsafe global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator GetTWKSlotAllocator (int p0)
		{
			if (id_getTWKSlotAllocator_I == IntPtr.Zero)
				id_getTWKSlotAllocator_I = JNIEnv.GetMethodID (class_ref, "getTWKSlotAllocator", "(I)Lcom/jalrera/dal/pedkeyisolation/ISlotAllocator;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (JNIEnv.CallObjectMethod (Handle, id_getTWKSlotAllocator_I, __args), JniHandleOwnership.TransferLocalRef)!;
		}
		
		static Delegate? cb_releaseSlotAllocatorLock;
		IntPtr id_releaseSlotAllocatorLock;
		
		static Delegate GetReleaseSlotAllocatorLockHandler ()
		{
			if (cb_releaseSlotAllocatorLock == null)
				cb_releaseSlotAllocatorLock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ReleaseSlotAllocatorLock);
			return cb_releaseSlotAllocatorLock;
		}

		static int n_ReleaseSlotAllocatorLock (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedSlotAllocatorManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed implementation's int straight back to Java.
			return __this.ReleaseSlotAllocatorLock ();
		}
		/// <summary>
		/// Calls the Java releaseSlotAllocatorLock and returns its int unchanged; this invoker
		/// gives the value no meaning and does not track whether SlotAllocatorLock was read before.
		/// </summary>
		public unsafe int ReleaseSlotAllocatorLock ()
		{
			if (id_releaseSlotAllocatorLock == IntPtr.Zero)
				id_releaseSlotAllocatorLock = JNIEnv.GetMethodID (class_ref, "releaseSlotAllocatorLock", "()I");
			return JNIEnv.CallIntMethod (Handle, id_releaseSlotAllocatorLock);
		}
		
	}
}

/*
 * Wraps a Java object that implements the Java allocator interface so managed code can call it
 * through ISlotAllocator, and lets Java calls reach managed implementations. The constructor
 * checks the handle's type, then keeps the object's runtime class as a global reference in
 * class_ref. Every outgoing method resolves its JNI method ID against that class on first use and
 * caches it in a per-instance field. It then packs its arguments into a stack buffer and makes the
 * JNI call. The static n_ callbacks work in the other direction: they look up the managed peer for
 * an incoming handle and forward to its interface method. Dispose releases class_ref.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	/// <java-name>
	/// com/jalrera/dal/pedkeyisolation/ISlotAllocator
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", DoNotGenerateAcw=true)]
	internal class ISlotAllocatorInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, set once in the constructor and
		/// released in Dispose. Method IDs are looked up against this class rather than against the
		/// interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// JNI class handle of the interface itself, read from _members; Validate tests incoming
		/// handles against it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the runtime class captured in class_ref, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for a handle, typed as the interface; transfer decides
		/// whether the result takes over the JNI reference.
		/// </summary>
		public static new global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (handle, transfer);
		}
			
		/// <summary>
		/// Runs inside the base constructor call, before the base class receives the handle. A
		/// handle whose object does not implement the interface throws InvalidCastException naming
		/// its real Java class, and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.pedkeyisolation.ISlotAllocator"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check turns a second Dispose into a no-op instead of deleting the same
			// global reference twice. base.Dispose runs last, so the wrapped handle outlives
			// class_ref.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public ISlotAllocatorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current native
			// frame. It is promoted to a global reference that lasts across calls, and the local
			// one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		#pragma warning disable 0169
		static Delegate? cb_changeKeyOwner_ILjava_lang_String_;
		#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_changeKeyOwner_ILjava_lang_String_;
		/// <summary>
		/// Creates the callback delegate on the first request and stores it in the static field, so
		/// later requests get the same delegate.
		/// </summary>
		static Delegate GetChangeKeyOwner_ILjava_lang_String_Handler ()
		{
			if (cb_changeKeyOwner_ILjava_lang_String_ == null)
				cb_changeKeyOwner_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_ChangeKeyOwner_ILjava_lang_String_);
			return cb_changeKeyOwner_ILjava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calling changeKeyOwner on a managed implementation. It finds the
		/// managed peer without taking ownership of the handle, converts the Java string to a
		/// managed string, and returns the interface method's int unchanged.
		/// </summary>
		static int n_ChangeKeyOwner_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ChangeKeyOwner (p0, p1);
			return __ret;
		}

		public unsafe int ChangeKeyOwner (int p0, string p1)
		{
			if (id_changeKeyOwner_ILjava_lang_String_ == IntPtr.Zero)
				id_changeKeyOwner_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "changeKeyOwner", "(ILjava/lang/String;)I");
			// NewString creates a local reference. It is deleted after the call returns, so
			// repeated calls do not fill the local reference table.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Two slots in Java parameter order: the int first, then the string reference.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_changeKeyOwner_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_deallocate_I;
#pragma warning restore 0169

		IntPtr id_deallocate_I;
		static Delegate GetDeallocate_IHandler ()
		{
			if (cb_deallocate_I == null)
				cb_deallocate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Deallocate_I);
			return cb_deallocate_I;
		}

		/// <summary>
		/// Same forwarding as the string callback, with the single int passed through as is.
		/// </summary>
		static int n_Deallocate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Deallocate (p0);
			return __ret;
		}

		public unsafe int Deallocate (int p0)
		{
			if (id_deallocate_I == IntPtr.Zero)
				id_deallocate_I = JNIEnv.GetMethodID (class_ref, "deallocate", "(I)I");
			// One-slot buffer on the stack, so a call makes no heap allocation for its arguments.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_deallocate_I, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_deallocateAll;
#pragma warning restore 0169

		IntPtr id_deallocateAll;
		static Delegate GetDeallocateAllHandler ()
		{
			if (cb_deallocateAll == null)
				cb_deallocateAll = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DeallocateAll);
			return cb_deallocateAll;
		}

		static int n_DeallocateAll (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.DeallocateAll ();
			return __ret;
		}

		public int DeallocateAll ()
		{
			if (id_deallocateAll == IntPtr.Zero)
				id_deallocateAll = JNIEnv.GetMethodID (class_ref, "deallocateAll", "()I");
			// No arguments, so this uses the CallIntMethod overload without an argument buffer.
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_deallocateAll);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_find_I;
#pragma warning restore 0169

		IntPtr id_find_I;
		static Delegate GetFind_IHandler ()
		{
			if (cb_find_I == null)
				cb_find_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_Find_I);
			return cb_find_I;
		}

		static int n_Find_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Find (p0);
			return __ret;
		}

		public unsafe int Find (int p0)
		{
			if (id_find_I == IntPtr.Zero)
				id_find_I = JNIEnv.GetMethodID (class_ref, "find", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_find_I, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_preallocate;
#pragma warning restore 0169

		IntPtr id_preallocate;
		static Delegate GetPreallocateHandler ()
		{
			if (cb_preallocate == null)
				cb_preallocate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Preallocate);
			return cb_preallocate;
		}

		static int n_Preallocate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Preallocate ();
			return __ret;
		}

		public int Preallocate ()
		{
			if (id_preallocate == IntPtr.Zero)
				id_preallocate = JNIEnv.GetMethodID (class_ref, "preallocate", "()I");
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_preallocate);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_setAllocated_II;
#pragma warning restore 0169

		IntPtr id_setAllocated_II;
		static Delegate GetSetAllocated_IIHandler ()
		{
			if (cb_setAllocated_II == null)
				cb_setAllocated_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_SetAllocated_II);
			return cb_setAllocated_II;
		}

		static int n_SetAllocated_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.SetAllocated (p0, p1);
			return __ret;
		}

		public unsafe int SetAllocated (int p0, int p1)
		{
			if (id_setAllocated_II == IntPtr.Zero)
				id_setAllocated_II = JNIEnv.GetMethodID (class_ref, "setAllocated", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_setAllocated_II, __args);
			return __rm;
		}

		/// <summary>
		/// Binds this wrapper to the Java interface name. java_class_ref, JniPeerMembers and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/pedkeyisolation/ISlotAllocator", typeof (ISlotAllocatorInvoker));
	}
}

/*
 * Wraps a Java object that implements the Java provider interface so managed code can call it
 * through ISlotAllocatorProvider, and forwards Java calls on managed implementations back to them.
 * Every method takes a single Bundle. All of them return an int except GetAllocatedKeys, which
 * returns a list of AllocatedKeyInfo. The lifecycle matches the allocator wrapper. The constructor
 * checks the handle's type and keeps a global reference to its runtime class. Each call resolves
 * its method ID against that class on first use and caches it, and Dispose releases the reference.
 * The static n_ callbacks turn incoming handles into managed objects and hand results back to
 * Java.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Jalrera.Dal.Pedkeyisolation {

	/// <java-name>
	/// com/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider", DoNotGenerateAcw=true)]
	internal class ISlotAllocatorProviderInvoker : global::Java.Lang.Object, global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider {
		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is created in the
		/// constructor, used for every GetMethodID lookup, and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// JNI class of the provider interface, taken from _members; Validate checks handles
		/// against this class, not against class_ref.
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
			// Returns the runtime class held in class_ref, which is zero once Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Looks up or creates the managed object for a handle and returns it as the provider
		/// interface. transfer says whether the JNI reference passes to that object.
		/// </summary>
		public static new global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (handle, transfer);
		}
			
		/// <summary>
		/// Called in the base constructor argument, so a mismatched handle throws
		/// InvalidCastException before any wrapper state exists. The message names the handle's
		/// actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalrera.dal.pedkeyisolation.ISlotAllocatorProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref after deleting it makes repeated Dispose calls harmless.
			// base.Dispose is called afterwards to release the wrapped object itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public ISlotAllocatorProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is already set by the base constructor at this point, so its class can be
			// queried. The local class reference is swapped for a global one that stays valid
			// between calls.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		#pragma warning disable 0169
		static Delegate? cb_changeKeyOwner_Landroid_os_Bundle_;
		#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, zero until the first ChangeKeyOwner call on this instance.
		/// </summary>
		IntPtr id_changeKeyOwner_Landroid_os_Bundle_;
		/// <summary>
		/// Builds the callback delegate once and keeps it in the static field, so every later
		/// request returns the same delegate.
		/// </summary>
		static Delegate GetChangeKeyOwner_Landroid_os_Bundle_Handler ()
		{
			if (cb_changeKeyOwner_Landroid_os_Bundle_ == null)
				cb_changeKeyOwner_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ChangeKeyOwner_Landroid_os_Bundle_);
			return cb_changeKeyOwner_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Java-to-managed entry point. It finds the managed implementation and wraps the incoming
		/// Bundle handle without taking ownership, because the reference belongs to the Java
		/// caller. It then returns the implementation's int.
		/// </summary>
		static int n_ChangeKeyOwner_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ChangeKeyOwner (p0);
			return __ret;
		}

		public unsafe int ChangeKeyOwner (global::Android.OS.Bundle? p0)
		{
			if (id_changeKeyOwner_Landroid_os_Bundle_ == IntPtr.Zero)
				id_changeKeyOwner_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "changeKeyOwner", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			// The slot carries the Bundle's existing JNI handle. Unlike the string argument in the
			// allocator wrapper, no new reference is created here, so nothing is deleted after the
			// call.
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_changeKeyOwner_Landroid_os_Bundle_, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_deallocate_Landroid_os_Bundle_;
#pragma warning restore 0169

		IntPtr id_deallocate_Landroid_os_Bundle_;
		static Delegate GetDeallocate_Landroid_os_Bundle_Handler ()
		{
			if (cb_deallocate_Landroid_os_Bundle_ == null)
				cb_deallocate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Deallocate_Landroid_os_Bundle_);
			return cb_deallocate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Same pattern as the other callbacks: resolve the peer, wrap the Bundle without
		/// ownership, forward, and return the int.
		/// </summary>
		static int n_Deallocate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Deallocate (p0);
			return __ret;
		}

		public unsafe int Deallocate (global::Android.OS.Bundle? p0)
		{
			// The descriptor picks the Bundle overload of deallocate. The allocator's deallocate,
			// by contrast, takes an int.
			if (id_deallocate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_deallocate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "deallocate", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_deallocate_Landroid_os_Bundle_, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_deallocateAll_Landroid_os_Bundle_;
#pragma warning restore 0169

		IntPtr id_deallocateAll_Landroid_os_Bundle_;
		static Delegate GetDeallocateAll_Landroid_os_Bundle_Handler ()
		{
			if (cb_deallocateAll_Landroid_os_Bundle_ == null)
				cb_deallocateAll_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_DeallocateAll_Landroid_os_Bundle_);
			return cb_deallocateAll_Landroid_os_Bundle_;
		}

		static int n_DeallocateAll_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.DeallocateAll (p0);
			return __ret;
		}

		/// <summary>
		/// This deallocateAll takes a Bundle, while the allocator's deallocateAll takes nothing, so
		/// here a one-slot buffer is needed.
		/// </summary>
		public unsafe int DeallocateAll (global::Android.OS.Bundle? p0)
		{
			if (id_deallocateAll_Landroid_os_Bundle_ == IntPtr.Zero)
				id_deallocateAll_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "deallocateAll", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_deallocateAll_Landroid_os_Bundle_, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_find_Landroid_os_Bundle_;
#pragma warning restore 0169

		IntPtr id_find_Landroid_os_Bundle_;
		static Delegate GetFind_Landroid_os_Bundle_Handler ()
		{
			if (cb_find_Landroid_os_Bundle_ == null)
				cb_find_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Find_Landroid_os_Bundle_);
			return cb_find_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Forwards a Java find call to the managed implementation, passing the wrapped Bundle.
		/// </summary>
		static int n_Find_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Find (p0);
			return __ret;
		}

		public unsafe int Find (global::Android.OS.Bundle? p0)
		{
			// The method ID is looked up against class_ref on the first call and reused afterwards
			// by this instance.
			if (id_find_Landroid_os_Bundle_ == IntPtr.Zero)
				id_find_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "find", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_find_Landroid_os_Bundle_, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_getAllocatedKeys_Landroid_os_Bundle_;
#pragma warning restore 0169

		IntPtr id_getAllocatedKeys_Landroid_os_Bundle_;
		/// <summary>
		/// Uses the _JniMarshal_PPL_L delegate type because this callback returns an object
		/// reference rather than an int.
		/// </summary>
		static Delegate GetGetAllocatedKeys_Landroid_os_Bundle_Handler ()
		{
			if (cb_getAllocatedKeys_Landroid_os_Bundle_ == null)
				cb_getAllocatedKeys_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllocatedKeys_Landroid_os_Bundle_);
			return cb_getAllocatedKeys_Landroid_os_Bundle_;
		}

		/// <summary>
		/// The managed implementation returns a managed list. ToLocalJniHandle turns it into a new
		/// local JNI reference, which becomes the value Java receives.
		/// </summary>
		static IntPtr n_GetAllocatedKeys_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo?>? __ret = __this.GetAllocatedKeys (p0);
			return global::Android.Runtime.JavaList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo>.ToLocalJniHandle (__ret);
		}

		public unsafe global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo?>? GetAllocatedKeys (global::Android.OS.Bundle? p0)
		{
			// The descriptor ends in Ljava/util/List;, so the result comes back through
			// CallObjectMethod instead of CallIntMethod.
			if (id_getAllocatedKeys_Landroid_os_Bundle_ == IntPtr.Zero)
				id_getAllocatedKeys_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "getAllocatedKeys", "(Landroid/os/Bundle;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallObjectMethod yields a local reference. TransferLocalRef hands it to the JavaList
			// wrapper, which takes charge of releasing it, so this method deletes nothing.
			global::System.Collections.Generic.IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo?>? __rm = global::Android.Runtime.JavaList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAllocatedKeys_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_preallocate_Landroid_os_Bundle_;
#pragma warning restore 0169

		IntPtr id_preallocate_Landroid_os_Bundle_;
		static Delegate GetPreallocate_Landroid_os_Bundle_Handler ()
		{
			if (cb_preallocate_Landroid_os_Bundle_ == null)
				cb_preallocate_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_Preallocate_Landroid_os_Bundle_);
			return cb_preallocate_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Forwards a Java preallocate call with the wrapped Bundle and returns the
		/// implementation's int.
		/// </summary>
		static int n_Preallocate_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Preallocate (p0);
			return __ret;
		}

		public unsafe int Preallocate (global::Android.OS.Bundle? p0)
		{
			// Resolved once per instance against the object's runtime class, then reused.
			if (id_preallocate_Landroid_os_Bundle_ == IntPtr.Zero)
				id_preallocate_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "preallocate", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_preallocate_Landroid_os_Bundle_, __args);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate? cb_setAllocated_Landroid_os_Bundle_;
#pragma warning restore 0169

		IntPtr id_setAllocated_Landroid_os_Bundle_;
		static Delegate GetSetAllocated_Landroid_os_Bundle_Handler ()
		{
			if (cb_setAllocated_Landroid_os_Bundle_ == null)
				cb_setAllocated_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_SetAllocated_Landroid_os_Bundle_);
			return cb_setAllocated_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Forwards setAllocated from Java. The Bundle is wrapped without ownership and the int
		/// result goes back unchanged.
		/// </summary>
		static int n_SetAllocated_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.ISlotAllocatorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.SetAllocated (p0);
			return __ret;
		}

		public unsafe int SetAllocated (global::Android.OS.Bundle? p0)
		{
			if (id_setAllocated_Landroid_os_Bundle_ == IntPtr.Zero)
				id_setAllocated_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "setAllocated", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			// Single slot holding the Bundle handle, passed to CallIntMethod on the wrapped
			// object's Handle.
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_setAllocated_Landroid_os_Bundle_, __args);
			return __rm;
		}

		/// <summary>
		/// Names the Java provider interface for this wrapper. java_class_ref, JniPeerMembers and
		/// ThresholdType all draw on it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/pedkeyisolation/ISlotAllocatorProvider", typeof (ISlotAllocatorProviderInvoker));
	}
}

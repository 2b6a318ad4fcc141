/*
 * Links the Java key-event listener interface nested in IPed to managed code in two directions.
 * IPedPedInputPinListenerInvoker wraps an existing Java listener so managed code can call its
 * onKeyEvent, using the same validate, class-reference and cached-method-ID pattern as the other
 * wrappers. IPedPedInputPinListenerImplementor is a Java object backed by managed code. When Java
 * calls its OnKeyEvent, it raises the Handler delegate with the stored sender and a
 * PedPedInputPinEventArgs carrying the key code.
 */
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {
	[global::Android.Runtime.Register ("com/jalrera/dal/IPed$IPedInputPinListener", DoNotGenerateAcw=true)]
	internal class IPedPedInputPinListenerInvoker : global::Java.Lang.Object, IPedPedInputPinListener {
		/// <summary>
		/// Peer member table keyed to the nested Java type name, with $ separating outer and inner
		/// class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IPed$IPedInputPinListener", typeof (IPedPedInputPinListenerInvoker));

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
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// Global reference to the listener's runtime class, used for every method lookup and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;
		static Delegate? cb_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_;

		public static new IPedPedInputPinListener? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPedPedInputPinListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object does not implement the listener interface before the
			// base constructor adopts it.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (
				        $"Unable to convert instance of type '{(global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle))}' to type 'com.jalrera.dal.IPed.IPedInputPinListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion makes repeated Dispose calls free the class reference only
			// once.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IPedPedInputPinListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the frame-local class reference to a global one and frees the local
			// reference right away.
			var lref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (lref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (lref);
		}
		
		static Delegate GetOnKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_Handler ()
		{
			if (cb_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_ == null)
				cb_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_));
			return cb_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_;
		}
		
		static void n_OnKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the Java this and the EKeyCode argument are wrapped with DoNotTransfer, since
			// the calling frame keeps ownership of those references.
			var __this = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.IPedPedInputPinListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<Com.Jalrera.Dal.Entity.EKeyCode> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnKeyEvent (p0);
		}
		
		IntPtr id_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_;
		
		public unsafe void OnKeyEvent (Com.Jalrera.Dal.Entity.EKeyCode? p0)
		{
			// The descriptor names the EKeyCode class by its full JNI path, and the method returns
			// void.
			if (id_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_ == IntPtr.Zero)
				id_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_ = JNIEnv.GetMethodID (class_ref, "onKeyEvent", "(Lcom/jalrera/dal/entity/EKeyCode;)V");
			JValue* __args = stackalloc JValue [1];
			// A null key code is passed as a null JNI reference; otherwise the peer's existing
			// Handle is used, so no local reference is created and none needs deleting.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onKeyEvent_Lcom_jalrera_dal_entity_EKeyCode_, __args);
		}
		
	}
	
	/// <summary>
	/// Carries the key code from one OnKeyEvent call to Handler subscribers.
	/// </summary>
	public class PedPedInputPinEventArgs : global::System.EventArgs {
		Com.Jalrera.Dal.Entity.EKeyCode p0;

		public PedPedInputPinEventArgs (Com.Jalrera.Dal.Entity.EKeyCode p0)
		{
			this.p0 = p0;
		}
		
		public Com.Jalrera.Dal.Entity.EKeyCode P0 {
			get { return p0; }
		}
	}
	
	[global::Android.Runtime.Register ("mono/com/jalrera/dal/IPed_IPedInputPinListenerImplementor")]
	internal sealed class IPedPedInputPinListenerImplementor : global::Java.Lang.Object, IPedPedInputPinListener {
		
		object sender;
		

		/// <summary>
		/// Creates the Java instance in two steps around the base constructor. StartCreateInstance
		/// yields a local reference that the base adopts (TransferLocalRef). FinishCreateInstance
		/// then runs on the adopted Handle with the no-argument signature ()V.
		/// </summary>
		public IPedPedInputPinListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/jalrera/dal/IPed_IPedInputPinListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			// The stored sender is passed as the first argument of every Handler invocation.
			this.sender = sender;
		}
		
		/// <summary>
		/// Public multicast delegate field, so several subscribers can be combined with +=, and a
		/// null value means no one is listening.
		/// </summary>
		public EventHandler<PedPedInputPinEventArgs> Handler;
		public void OnKeyEvent (Com.Jalrera.Dal.Entity.EKeyCode? p0)
		{
			// Copying to a local first means a concurrent removal between the null check and the
			// call cannot leave a null delegate to invoke. With no handler the key event is
			// dropped.
			var __h = this.Handler;
			if (__h != null)
				__h (sender, new PedPedInputPinEventArgs (p0));
		}
		
		internal static bool __IsEmpty (IPedPedInputPinListenerImplementor value)
		{
			// Reports true when no delegate remains in Handler.
			return value.Handler == null;
		}
	}
}

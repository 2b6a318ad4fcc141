/*
 * Wraps the Java class com/jalrera/dal/entity/IccPara so managed code can read and write its four
 * signed-byte properties and its reserved byte array through JNI. Each getter, setter or method
 * calls the Java method by name and signature through the shared _members table. In the other
 * direction, each n_ method is a static callback Java can reach: it finds the managed peer for the
 * incoming handle and forwards to the virtual member. The Get...Handler methods build those
 * callback delegates on first request and cache them in static fields. Byte arrays cross the
 * boundary as copies that are copied back after the call.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IccPara']"
	[global::Android.Runtime.Register("com/jalrera/dal/entity/IccPara", DoNotGenerateAcw=true)]
	public class IccPara : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI class handle, read from the static _members table shared by every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer decides whether this wrapper takes over
		/// the reference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "The thrown exception has a well-known message.  Keep this implementation detail decoupled from the BCL's current messages.")]
		protected IccPara (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate; it stays null until GetGetApdu_format_valHandler is first
		/// asked for it, and is reused after that.
		/// </summary>
		static Delegate cb_getApdu_format_val;
#pragma warning disable 0169
		static Delegate GetGetApdu_format_valHandler ()
		{
			// Build the delegate only once; each later request returns the same instance.
			if (cb_getApdu_format_val == null)
				cb_getApdu_format_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetApdu_format_val);
			return cb_getApdu_format_val;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the Java this. DoNotTransfer leaves the
		/// incoming reference owned by the caller, and the virtual property is read so a managed
		/// override takes part.
		/// </summary>
		static sbyte n_GetApdu_format_val (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Apdu_format_val;
		}
#pragma warning restore 0169

		static Delegate cb_setApdu_format_val_B;
#pragma warning disable 0169
		static Delegate GetSetApdu_format_val_BHandler ()
		{
			if (cb_setApdu_format_val_B == null)
				cb_setApdu_format_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetApdu_format_val_B);
			return cb_setApdu_format_val_B;
		}

		/// <summary>
		/// Java-to-managed setter: looks up the peer and assigns through the virtual property, so
		/// an override's setter runs.
		/// </summary>
		static void n_SetApdu_format_val_B (IntPtr jnienv, IntPtr native__this, sbyte apdu_format_val)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Apdu_format_val = apdu_format_val;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java bytes are signed, so the value is exposed as sbyte. A Java byte 0xFF arrives here
		/// as -1.
		/// </summary>
		public unsafe virtual sbyte Apdu_format_val {
			[Android.Runtime.Register ("getApdu_format_val", "()B", "GetGetApdu_format_valHandler")]
			get {
				// The key joins the Java method name and its JNI signature; "()B" means no
				// arguments and a byte result.
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getApdu_format_val.()B", this, null);
			}
			[Android.Runtime.Register ("setApdu_format_val", "(B)V", "GetSetApdu_format_val_BHandler")]
			set {
				// One argument slot on the stack is enough for the single byte passed by value to
				// setApdu_format_val.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setApdu_format_val.(B)V", this, __args);
			}
		}

		static Delegate cb_getApdu_format_w;
#pragma warning disable 0169
		static Delegate GetGetApdu_format_wHandler ()
		{
			if (cb_getApdu_format_w == null)
				cb_getApdu_format_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetApdu_format_w);
			return cb_getApdu_format_w;
		}

		static sbyte n_GetApdu_format_w (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Apdu_format_w;
		}
#pragma warning restore 0169

		static Delegate cb_setApdu_format_w_B;
#pragma warning disable 0169
		static Delegate GetSetApdu_format_w_BHandler ()
		{
			if (cb_setApdu_format_w_B == null)
				cb_setApdu_format_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetApdu_format_w_B);
			return cb_setApdu_format_w_B;
		}

		static void n_SetApdu_format_w_B (IntPtr jnienv, IntPtr native__this, sbyte apdu_format_w)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Apdu_format_w = apdu_format_w;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same get/set pattern as Apdu_format_val, bound to getApdu_format_w and setApdu_format_w.
		/// </summary>
		public unsafe virtual sbyte Apdu_format_w {
			[Android.Runtime.Register ("getApdu_format_w", "()B", "GetGetApdu_format_wHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getApdu_format_w.()B", this, null);
			}
			[Android.Runtime.Register ("setApdu_format_w", "(B)V", "GetSetApdu_format_w_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setApdu_format_w.(B)V", this, __args);
			}
		}

		static Delegate cb_getProtocol_type_val;
#pragma warning disable 0169
		static Delegate GetGetProtocol_type_valHandler ()
		{
			if (cb_getProtocol_type_val == null)
				cb_getProtocol_type_val = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetProtocol_type_val);
			return cb_getProtocol_type_val;
		}

		static sbyte n_GetProtocol_type_val (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Protocol_type_val;
		}
#pragma warning restore 0169

		static Delegate cb_setProtocol_type_val_B;
#pragma warning disable 0169
		static Delegate GetSetProtocol_type_val_BHandler ()
		{
			if (cb_setProtocol_type_val_B == null)
				cb_setProtocol_type_val_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetProtocol_type_val_B);
			return cb_setProtocol_type_val_B;
		}

		static void n_SetProtocol_type_val_B (IntPtr jnienv, IntPtr native__this, sbyte protocol_type_val)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Protocol_type_val = protocol_type_val;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern again, bound to getProtocol_type_val and setProtocol_type_val with
		/// signatures ()B and (B)V.
		/// </summary>
		public unsafe virtual sbyte Protocol_type_val {
			[Android.Runtime.Register ("getProtocol_type_val", "()B", "GetGetProtocol_type_valHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getProtocol_type_val.()B", this, null);
			}
			[Android.Runtime.Register ("setProtocol_type_val", "(B)V", "GetSetProtocol_type_val_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProtocol_type_val.(B)V", this, __args);
			}
		}

		static Delegate cb_getProtocol_type_w;
#pragma warning disable 0169
		static Delegate GetGetProtocol_type_wHandler ()
		{
			if (cb_getProtocol_type_w == null)
				cb_getProtocol_type_w = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetProtocol_type_w);
			return cb_getProtocol_type_w;
		}

		static sbyte n_GetProtocol_type_w (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Protocol_type_w;
		}
#pragma warning restore 0169

		static Delegate cb_setProtocol_type_w_B;
#pragma warning disable 0169
		static Delegate GetSetProtocol_type_w_BHandler ()
		{
			if (cb_setProtocol_type_w_B == null)
				cb_setProtocol_type_w_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetProtocol_type_w_B);
			return cb_setProtocol_type_w_B;
		}

		static void n_SetProtocol_type_w_B (IntPtr jnienv, IntPtr native__this, sbyte protocol_type_w)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Protocol_type_w = protocol_type_w;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern, bound to getProtocol_type_w and setProtocol_type_w.
		/// </summary>
		public unsafe virtual sbyte Protocol_type_w {
			[Android.Runtime.Register ("getProtocol_type_w", "()B", "GetGetProtocol_type_wHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSByteMethod ("getProtocol_type_w.()B", this, null);
			}
			[Android.Runtime.Register ("setProtocol_type_w", "(B)V", "GetSetProtocol_type_w_BHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProtocol_type_w.(B)V", this, __args);
			}
		}

		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReserved);
			return cb_getReserved;
		}

		static IntPtr n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed array from GetReserved into a new Java array and hands its handle
			// back to Java as the result.
			return JNIEnv.NewArray (__this.GetReserved ());
		}
#pragma warning restore 0169

		[Android.Runtime.Register ("getReserved", "()[B", "GetGetReservedHandler")]
		public unsafe virtual byte[] GetReserved ()
		{
			// "()[B" returns a Java byte array. TransferLocalRef releases the local reference once
			// its contents are copied into a new managed byte[].
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getReserved.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_setReserved_arrayB;
#pragma warning disable 0169
		static Delegate GetSetReserved_arrayBHandler ()
		{
			if (cb_setReserved_arrayB == null)
				cb_setReserved_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReserved_arrayB);
			return cb_setReserved_arrayB;
		}

		static void n_SetReserved_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_reserved)
		{
			global::Com.Jalrera.Dal.Entity.IccPara __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.IccPara> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed array; DoNotTransfer leaves native_reserved
			// owned by the Java caller.
			byte[] reserved = (byte[]) JNIEnv.GetArray (native_reserved, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetReserved (reserved);
			// After SetReserved runs, the managed contents are copied back into the Java array, so
			// edits made during the call are visible to the Java caller.
			if (reserved != null)
				JNIEnv.CopyArray (reserved, native_reserved);
		}
#pragma warning restore 0169

		[Android.Runtime.Register ("setReserved", "([B)V", "GetSetReserved_arrayBHandler")]
		public unsafe virtual void SetReserved (byte[]? reserved)
		{
			// Makes a Java-side copy of reserved; Java only ever sees this copy, never the managed
			// array itself.
			IntPtr native_reserved = JNIEnv.NewArray (reserved);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_reserved);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setReserved.([B)V", this, __args);
			} finally {
				// When an array was passed, any changes Java made to its copy are written back
				// into the caller's array before the local reference is freed.
				if (reserved != null) {
					JNIEnv.CopyArray (native_reserved, reserved);
					JNIEnv.DeleteLocalRef (native_reserved);
				}
				// Keeps reserved reachable until the copy-back above is done.
				GC.KeepAlive (reserved);
			}
		}

		/// <summary>
		/// One table for the class, tying the Java class name to IccPara; every property and method
		/// looks up its Java method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/IccPara", typeof (IccPara));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Both threshold members report this binding's Java class and managed type, taken from
			// _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='IccPara']/constructor[@name='IccPara' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IccPara () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Return early when a Java object is already bound to this peer, so a second Java
			// instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so a managed subclass gets an instance of its own Java type
				// rather than the plain IccPara class.
				JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the ()V constructor, so calls
				// back from Java during construction can find this peer. TransferLocalRef hands
				// the new local reference over to this wrapper.
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}

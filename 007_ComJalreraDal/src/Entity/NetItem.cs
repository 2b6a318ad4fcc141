/*
 * Wraps a Java-side NetItem object so managed code can read and write its three values through JNI
 * calls to the Java getters and setters: an int OpType and the strings Addr and DnsServer. Every
 * call finds its Java method through the shared static _members table, using a "name.signature"
 * key. Each property's Register attribute names a handler that lazily builds a delegate for a
 * static n_ callback, so Java can call back into the managed property. The constructors create the
 * Java object and bind its handle before any property is used.
 */
#pragma warning disable CS0108, CS1591

using System;
using Android.Runtime;
using Com.Jalrera.Dal.Entity;
using Java.Interop;


namespace Com.Jalrera.Dal.Entity {
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/NetItem", DoNotGenerateAcw=true)]
	public class NetItem : global::Java.Lang.Object
	{
		/// <summary>
		/// One table for the whole class, shared by all instances; it holds the Java class
		/// reference and caches method lookups under the "name.signature" strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/NetItem", typeof (NetItem));

		internal static IntPtr class_ref {
			// Raw JNI handle of the Java class held by _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's own table, so inherited Java.Lang.Object machinery resolves
			// members against NetItem's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the wrapper whether it takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected NetItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

				/// <summary>
				/// Cached delegate for the getAddr callback from Java; it stays null until
				/// GetGetAddrHandler first runs.
				/// </summary>
				static Delegate? cb_getAddr;
#pragma warning disable 0169
		static Delegate GetGetAddrHandler ()
		{
			// The delegate is built on the first request and reused after that.
			if (cb_getAddr == null)
				cb_getAddr = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAddr));
			return cb_getAddr;
		}

		static IntPtr n_GetAddr (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to the Java this belongs to the caller;
			// the result goes back as a new Java string reference.
			return JNIEnv.NewString (GetObject<NetItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Addr);
		}
#pragma warning restore 0169

		static Delegate? cb_setAddr_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAddr_Ljava_lang_String_Handler ()
		{
			if (cb_setAddr_Ljava_lang_String_ == null)
				cb_setAddr_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetAddr_Ljava_lang_String_));
			return cb_setAddr_Ljava_lang_String_;
		}

		static void n_SetAddr_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_addr)
		{
			// Finds the managed object paired with the Java this and converts the incoming Java
			// string without taking ownership of it, then assigns the value through the managed
			// property.
			global::Com.Jalrera.Dal.Entity.NetItem? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NetItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? addr = JNIEnv.GetString (native_addr, JniHandleOwnership.DoNotTransfer)!;
			__this.Addr = addr;
		}
#pragma warning restore 0169

		public virtual unsafe string? Addr {
			[global::Android.Runtime.Register ("getAddr", "()Ljava/lang/String;", "GetGetAddrHandler")]
			get {
				const string __id = "getAddr.()Ljava/lang/String;";
				try {
					// Calls the Java getter virtually, so a Java override of getAddr is honored.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef converts the returned reference to a string and releases
					// that local reference in the same step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAddr", "(Ljava/lang/String;)V", "GetSetAddr_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAddr.(Ljava/lang/String;)V";
				// The Java copy of value is a JNI local reference, and this setter owns it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One argument slot on the stack, matching the single String parameter in the
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed in finally so the local reference is released even if the Java setter
					// throws; otherwise repeated calls on one thread would keep piling up local
					// references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getDnsServer;
#pragma warning disable 0169
		static Delegate GetGetDnsServerHandler ()
		{
			if (cb_getDnsServer == null)
				cb_getDnsServer = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDnsServer));
			return cb_getDnsServer;
		}

		static IntPtr n_GetDnsServer (IntPtr jnienv, IntPtr native__this)
		{
			// Follows the same pattern as n_GetAddr, applied to DnsServer.
			return JNIEnv.NewString (GetObject<NetItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.DnsServer);
		}
#pragma warning restore 0169

		static Delegate? cb_setDnsServer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDnsServer_Ljava_lang_String_Handler ()
		{
			if (cb_setDnsServer_Ljava_lang_String_ == null)
				cb_setDnsServer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDnsServer_Ljava_lang_String_));
			return cb_setDnsServer_Ljava_lang_String_;
		}

		static void n_SetDnsServer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dnsServer)
		{
			global::Com.Jalrera.Dal.Entity.NetItem? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NetItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? dnsServer = JNIEnv.GetString (native_dnsServer, JniHandleOwnership.DoNotTransfer)!;
			__this.DnsServer = dnsServer;
		}
#pragma warning restore 0169

		public virtual unsafe string? DnsServer {
			[global::Android.Runtime.Register ("getDnsServer", "()Ljava/lang/String;", "GetGetDnsServerHandler")]
			get {
				const string __id = "getDnsServer.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDnsServer", "(Ljava/lang/String;)V", "GetSetDnsServer_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDnsServer.(Ljava/lang/String;)V";
				// Same ownership rule as the Addr setter: this local reference belongs to the
				// setter and is released in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_getOpType;
#pragma warning disable 0169
		static Delegate GetGetOpTypeHandler ()
		{
			if (cb_getOpType == null)
				cb_getOpType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetOpType));
			return cb_getOpType;
		}

		static int n_GetOpType (IntPtr jnienv, IntPtr native__this)
		{
			// An int crosses JNI by value, so unlike the string callbacks there is nothing to
			// convert or release.
			return GetObject<NetItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OpType;
		}
#pragma warning restore 0169

		static Delegate? cb_setOpType_I;
#pragma warning disable 0169
		static Delegate GetSetOpType_IHandler ()
		{
			if (cb_setOpType_I == null)
				cb_setOpType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetOpType_I));
			return cb_setOpType_I;
		}

		static void n_SetOpType_I (IntPtr jnienv, IntPtr native__this, int opType)
		{
			global::Com.Jalrera.Dal.Entity.NetItem? __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.NetItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OpType = opType;
		}
#pragma warning restore 0169

		public virtual unsafe int OpType {
			[global::Android.Runtime.Register ("getOpType", "()I", "GetGetOpTypeHandler")]
			get {
				const string __id = "getOpType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setOpType", "(I)V", "GetSetOpType_IHandler")]
			set {
				const string __id = "setOpType.(I)V";
				// The int goes straight into the argument slot, which is why the finally block has
				// nothing to release.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe NetItem ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object already exists for this instance, so creating a
			// second one here is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets a managed subclass be matched to its own Java class
			// rather than NetItem's.
			var native = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new object's local reference is handed to this wrapper before
			// FinishCreateInstance completes construction.
			SetHandle (native.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(ILjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe NetItem (int opType, string? addr, string? dnsServer)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become local references before construction and are released in
			// finally, whether or not the Java constructor succeeds.
			IntPtr native_addr = JNIEnv.NewString (addr);
			IntPtr native_dnsServer = JNIEnv.NewString (dnsServer);
			try {
				const string __id = "(ILjava/lang/String;Ljava/lang/String;)V";
				// Slot order must follow the signature: index 0 is the int, 1 is addr and 2 is
				// dnsServer. For example, new NetItem(1, "a", "b") fills the slots as 1, "a", "b".
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (opType);
				__args [1] = new JniArgumentValue (native_addr);
				__args [2] = new JniArgumentValue (native_dnsServer);
				var native = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (native.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
			finally {
				JNIEnv.DeleteLocalRef (native_addr);
				JNIEnv.DeleteLocalRef (native_dnsServer);
			}
		}
	}
}

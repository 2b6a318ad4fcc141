/*
 * Wraps two Java classes as managed peers, so .NET code can build and read them through JNI.
 * KeyInfo is built once from five values and then offers only getters, while LanParam is built
 * empty and offers get/set pairs for one boolean and several strings. Every managed member calls
 * its Java method through the class's static _members table, using the method's JNI name and
 * signature. The static n_ methods run the other way: Java reaches them through the delegate
 * returned by the Get…Handler named in each Register attribute, and they find the managed peer and
 * use its virtual property, which also reaches any managed override. Strings and arrays are
 * converted at the boundary, and any local reference made for an argument is deleted after the
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/KeyInfo", DoNotGenerateAcw=true)]
	public class KeyInfo : global::Java.Lang.Object {


		/// <summary>
		/// Resolves the JNI class handle from the Java class name that _members was built with; it
		/// is the same handle that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The base Java.Lang.Object reads this to find the method table for KeyInfo, so each
			// instance shares the one static _members.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class bound to this wrapper, for the base type to compare against
			// the instance's actual class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, compared by the base type with the runtime
			// type of the instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed; transfer
		/// states whether the wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected KeyInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']/constructor[@name='KeyInfo' and count(parameter)=5 and parameter[1][@type='byte'] and parameter[2][@type='byte'] and parameter[3][@type='short'] and parameter[4][@type='byte[]'] and parameter[5][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "(BBS[B[B)V", "")]
		public unsafe KeyInfo (sbyte keyType, sbyte keyIndex, short keyLen, byte[] KCV, byte[] KSN) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so creating a
			// second one is skipped and the arguments are ignored.
			if (Handle != IntPtr.Zero)
				return;

			// Both byte arrays become Java arrays first, because JNI arguments can only carry
			// references; the finally block below checks each for null and for a zero reference
			// before cleaning up.
			IntPtr native_KCV = global::Android.Runtime.JNIEnv.NewArray (KCV);
			IntPtr native_KSN = global::Android.Runtime.JNIEnv.NewArray (KSN);
			try {
				// The five slots follow the signature (BBS[B[B)V in order: keyType and keyIndex as
				// Java byte, keyLen as Java short, then the two array references.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (keyType);
				__args [1] = new JniArgumentValue (keyIndex);
				__args [2] = new JniArgumentValue (keyLen);
				__args [3] = new JniArgumentValue (native_KCV);
				__args [4] = new JniArgumentValue (native_KSN);
				// StartCreateInstance allocates the Java object for GetType(), SetHandle then
				// binds it to this wrapper and takes over the local reference, and only after that
				// does FinishCreateInstance run the Java constructor; binding first lets any
				// callback made during construction find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(BBS[B[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(BBS[B[B)V", this, __args);
			} finally {
				// Copies the Java array back into the caller's KCV, so any change the Java
				// constructor made to its array also shows in the managed array, then frees the
				// local reference; the same is done for KSN below.
				if (KCV != null) {
					if (native_KCV != IntPtr.Zero) {
						global::Android.Runtime.JNIEnv.CopyArray (native_KCV, KCV);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_KCV);
					}
				}
				if (KSN != null) {
					if (native_KSN != IntPtr.Zero) {
						global::Android.Runtime.JNIEnv.CopyArray (native_KSN, KSN);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_KSN);
					}
				}
				// Keeps both managed arrays reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (KCV);
				global::System.GC.KeepAlive (KSN);
			}
		}


		/// <summary>
		/// Cached delegate for getKeyIndex; built on the first request and reused by every later
		/// one.
		/// </summary>
		static Delegate cb_getKeyIndex;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on KeyIndex; returns the delegate
		/// through which Java calls into managed code for getKeyIndex.
		/// </summary>
		static Delegate GetGetKeyIndexHandler ()
		{
			if (cb_getKeyIndex == null)
				cb_getKeyIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetKeyIndex);
			return cb_getKeyIndex;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for the Java this without taking over the
		/// reference, then reads KeyIndex, which runs any managed override.
		/// </summary>
		static sbyte n_GetKeyIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getKeyIndex with signature ()B; a Java byte is signed, so a stored 0xFF reads
		/// here as -1.
		/// </summary>
		public virtual unsafe sbyte KeyIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']/method[@name='getKeyIndex' and count(parameter)=0]"
			[Register ("getKeyIndex", "()B", "GetGetKeyIndexHandler")]
			get {
				// Name plus signature form the key under which _members looks up and caches the
				// Java method.
				const string __id = "getKeyIndex.()B";
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getKeyLen, created lazily like the others.
		/// </summary>
		static Delegate cb_getKeyLen;
#pragma warning disable 0169
		static Delegate GetGetKeyLenHandler ()
		{
			if (cb_getKeyLen == null)
				cb_getKeyLen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetKeyLen);
			return cb_getKeyLen;
		}

		/// <summary>
		/// Java-to-managed path for getKeyLen; the result goes back to Java as a 16-bit value.
		/// </summary>
		static short n_GetKeyLen (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyLen;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getKeyLen with signature ()S; Java short is signed, so lengths from 32768 to
		/// 65535 read as negative values, for example 40000 reads as -25536.
		/// </summary>
		public virtual unsafe short KeyLen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']/method[@name='getKeyLen' and count(parameter)=0]"
			[Register ("getKeyLen", "()S", "GetGetKeyLenHandler")]
			get {
				const string __id = "getKeyLen.()S";
				var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getKeyType.
		/// </summary>
		static Delegate cb_getKeyType;
#pragma warning disable 0169
		static Delegate GetGetKeyTypeHandler ()
		{
			if (cb_getKeyType == null)
				cb_getKeyType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetKeyType);
			return cb_getKeyType;
		}

		/// <summary>
		/// Java-to-managed path for getKeyType, returning the managed KeyType.
		/// </summary>
		static sbyte n_GetKeyType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.KeyType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getKeyType, signature ()B; the same signed-byte range of -128 to 127 applies
		/// as for KeyIndex.
		/// </summary>
		public virtual unsafe sbyte KeyType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']/method[@name='getKeyType' and count(parameter)=0]"
			[Register ("getKeyType", "()B", "GetGetKeyTypeHandler")]
			get {
				const string __id = "getKeyType.()B";
				var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for getKCV; its delegate type returns a reference rather than a
		/// primitive.
		/// </summary>
		static Delegate cb_getKCV;
#pragma warning disable 0169
		static Delegate GetGetKCVHandler ()
		{
			if (cb_getKCV == null)
				cb_getKCV = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKCV);
			return cb_getKCV;
		}

		/// <summary>
		/// Java-to-managed path: converts the managed array from GetKCV into a new Java array and
		/// returns its reference to the Java caller.
		/// </summary>
		static IntPtr n_GetKCV (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetKCV ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']/method[@name='getKCV' and count(parameter)=0]"
		[Register ("getKCV", "()[B", "GetGetKCVHandler")]
		public virtual unsafe byte[] GetKCV ()
		{
			// Unlike the three numeric getters, KCV is a method rather than a property, since it
			// returns an array.
			const string __id = "getKCV.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray converts the Java byte[] into a managed byte[]; TransferLocalRef hands the
			// returned local reference over so it is released after the conversion.
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cached delegate for getKSN.
		/// </summary>
		static Delegate cb_getKSN;
#pragma warning disable 0169
		static Delegate GetGetKSNHandler ()
		{
			if (cb_getKSN == null)
				cb_getKSN = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKSN);
			return cb_getKSN;
		}

		/// <summary>
		/// Java-to-managed path for getKSN; works the same way as n_GetKCV.
		/// </summary>
		static IntPtr n_GetKSN (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.KeyInfo __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.KeyInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetKSN ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='KeyInfo']/method[@name='getKSN' and count(parameter)=0]"
		[Register ("getKSN", "()[B", "GetGetKSNHandler")]
		public virtual unsafe byte[] GetKSN ()
		{
			// Calls Java getKSN with signature ()[B and converts the result just as GetKCV does.
			const string __id = "getKSN.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// One static table per class, keyed by the Java class name and the managed type; every
		/// constructor, getter and setter above goes through it, and it caches the method IDs it
		/// looks up.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/entity/KeyInfo", typeof (KeyInfo));
	}
}

namespace Com.Jalrera.Dal.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']"
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/LanParam", DoNotGenerateAcw=true)]
	public class LanParam : global::Java.Lang.Object {


		/// <summary>
		/// JNI class handle for LanParam, resolved through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base type the single static method table shared by every LanParam wrapper.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class bound to this wrapper, used by the base type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java LanParam; transfer decides who owns the given reference.
		/// </summary>
		protected LanParam (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/constructor[@name='LanParam' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LanParam () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when this instance is already bound to one.
			if (Handle != IntPtr.Zero)
				return;

			// No-argument constructor, so no argument buffer is passed; the order of start, bind
			// and finish is the same as in KeyInfo and for the same reason.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}


		/// <summary>
		/// Cached delegate for isDhcp.
		/// </summary>
		static Delegate cb_isDhcp;
#pragma warning disable 0169
		static Delegate GetIsDhcpHandler ()
		{
			if (cb_isDhcp == null)
				cb_isDhcp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDhcp);
			return cb_isDhcp;
		}

		/// <summary>
		/// Java-to-managed path: the Java boolean result comes from the managed Dhcp getter.
		/// </summary>
		static bool n_IsDhcp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Dhcp;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setDhcp; the _Z suffix is the JNI letter for the boolean parameter.
		/// </summary>
		static Delegate cb_setDhcp_Z;
#pragma warning disable 0169
		static Delegate GetSetDhcp_ZHandler ()
		{
			if (cb_setDhcp_Z == null)
				cb_setDhcp_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDhcp_Z);
			return cb_setDhcp_Z;
		}

		/// <summary>
		/// Java-to-managed path for setDhcp: assigns the incoming flag through the managed Dhcp
		/// setter.
		/// </summary>
		static void n_SetDhcp_Z (IntPtr jnienv, IntPtr native__this, bool dhcp)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dhcp = dhcp;
		}
#pragma warning restore 0169

		/// <summary>
		/// The value is held by the Java object and no managed field backs it; the getter maps to
		/// isDhcp and the setter to setDhcp.
		/// </summary>
		public virtual unsafe bool Dhcp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='isDhcp' and count(parameter)=0]"
			[Register ("isDhcp", "()Z", "GetIsDhcpHandler")]
			get {
				const string __id = "isDhcp.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='setDhcp' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDhcp", "(Z)V", "GetSetDhcp_ZHandler")]
			set {
				const string __id = "setDhcp.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A boolean needs no local reference, so unlike the string setters there is
				// nothing to release afterwards.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for getDns1.
		/// </summary>
		static Delegate cb_getDns1;
#pragma warning disable 0169
		static Delegate GetGetDns1Handler ()
		{
			if (cb_getDns1 == null)
				cb_getDns1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDns1);
			return cb_getDns1;
		}

		/// <summary>
		/// Java-to-managed path: NewString turns the managed Dns1 value into a Java string
		/// reference returned to the caller.
		/// </summary>
		static IntPtr n_GetDns1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Dns1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setDns1; the suffix spells out the java.lang.String parameter type.
		/// </summary>
		static Delegate cb_setDns1_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDns1_Ljava_lang_String_Handler ()
		{
			if (cb_setDns1_Ljava_lang_String_ == null)
				cb_setDns1_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDns1_Ljava_lang_String_);
			return cb_setDns1_Ljava_lang_String_;
		}

		static void n_SetDns1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dns1)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the argument's reference belongs to the Java caller
			// and must not be released here.
			string? dns1 = global::Android.Runtime.JNIEnv.GetString (native_dns1, JniHandleOwnership.DoNotTransfer);
			__this.Dns1 = dns1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept on the Java object; the getter maps to getDns1 and the setter to setDns1, and null
		/// is allowed in both directions.
		/// </summary>
		public virtual unsafe string? Dns1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='getDns1' and count(parameter)=0]"
			[Register ("getDns1", "()Ljava/lang/String;", "GetGetDns1Handler")]
			get {
				const string __id = "getDns1.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the returned local reference once it has
				// been read.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='setDns1' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDns1", "(Ljava/lang/String;)V", "GetSetDns1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDns1.(Ljava/lang/String;)V";
				// Creates a local Java string reference for the argument; the finally block
				// deletes it even if the call throws, so repeated sets do not build up local
				// references.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getDns2.
		/// </summary>
		static Delegate cb_getDns2;
#pragma warning disable 0169
		static Delegate GetGetDns2Handler ()
		{
			if (cb_getDns2 == null)
				cb_getDns2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDns2);
			return cb_getDns2;
		}

		/// <summary>
		/// Java-to-managed path for getDns2, converting the managed string to a Java string.
		/// </summary>
		static IntPtr n_GetDns2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Dns2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setDns2.
		/// </summary>
		static Delegate cb_setDns2_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDns2_Ljava_lang_String_Handler ()
		{
			if (cb_setDns2_Ljava_lang_String_ == null)
				cb_setDns2_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDns2_Ljava_lang_String_);
			return cb_setDns2_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setDns2; reads the Java string without taking over its
		/// reference.
		/// </summary>
		static void n_SetDns2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dns2)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? dns2 = global::Android.Runtime.JNIEnv.GetString (native_dns2, JniHandleOwnership.DoNotTransfer);
			__this.Dns2 = dns2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like Dns1 but calls getDns2 and setDns2; no format check is made on the managed
		/// side, and the string passes to Java unchanged.
		/// </summary>
		public virtual unsafe string? Dns2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='getDns2' and count(parameter)=0]"
			[Register ("getDns2", "()Ljava/lang/String;", "GetGetDns2Handler")]
			get {
				const string __id = "getDns2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='setDns2' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDns2", "(Ljava/lang/String;)V", "GetSetDns2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDns2.(Ljava/lang/String;)V";
				// The local reference made here is released in the finally block.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getGateway.
		/// </summary>
		static Delegate cb_getGateway;
#pragma warning disable 0169
		static Delegate GetGetGatewayHandler ()
		{
			if (cb_getGateway == null)
				cb_getGateway = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGateway);
			return cb_getGateway;
		}

		/// <summary>
		/// Java-to-managed path for getGateway.
		/// </summary>
		static IntPtr n_GetGateway (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.Gateway);
		}
#pragma warning restore 0169

		static Delegate cb_setGateway_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached setGateway delegate, building it on the first call.
		/// </summary>
		static Delegate GetSetGateway_Ljava_lang_String_Handler ()
		{
			if (cb_setGateway_Ljava_lang_String_ == null)
				cb_setGateway_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGateway_Ljava_lang_String_);
			return cb_setGateway_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setGateway; the Java caller keeps ownership of the argument
		/// reference.
		/// </summary>
		static void n_SetGateway_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gateway)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? gateway = global::Android.Runtime.JNIEnv.GetString (native_gateway, JniHandleOwnership.DoNotTransfer);
			__this.Gateway = gateway;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept on the Java object through getGateway and setGateway, with the same string
		/// conversion and cleanup as Dns1.
		/// </summary>
		public virtual unsafe string? Gateway {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='getGateway' and count(parameter)=0]"
			[Register ("getGateway", "()Ljava/lang/String;", "GetGetGatewayHandler")]
			get {
				const string __id = "getGateway.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='setGateway' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setGateway", "(Ljava/lang/String;)V", "GetSetGateway_Ljava_lang_String_Handler")]
			set {
				const string __id = "setGateway.(Ljava/lang/String;)V";
				// Local reference for the argument, deleted in the finally block once the call has
				// returned or thrown.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLocalIp.
		/// </summary>
		static Delegate cb_getLocalIp;
#pragma warning disable 0169
		static Delegate GetGetLocalIpHandler ()
		{
			if (cb_getLocalIp == null)
				cb_getLocalIp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocalIp);
			return cb_getLocalIp;
		}

		/// <summary>
		/// Java-to-managed path for getLocalIp.
		/// </summary>
		static IntPtr n_GetLocalIp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.LocalIp);
		}
#pragma warning restore 0169

		static Delegate cb_setLocalIp_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached setLocalIp delegate, created on the first call.
		/// </summary>
		static Delegate GetSetLocalIp_Ljava_lang_String_Handler ()
		{
			if (cb_setLocalIp_Ljava_lang_String_ == null)
				cb_setLocalIp_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocalIp_Ljava_lang_String_);
			return cb_setLocalIp_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setLocalIp, assigning through the managed setter.
		/// </summary>
		static void n_SetLocalIp_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_localIp)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? localIp = global::Android.Runtime.JNIEnv.GetString (native_localIp, JniHandleOwnership.DoNotTransfer);
			__this.LocalIp = localIp;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept on the Java object through getLocalIp and setLocalIp; the text is passed as given,
		/// with no parsing on the managed side.
		/// </summary>
		public virtual unsafe string? LocalIp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='getLocalIp' and count(parameter)=0]"
			[Register ("getLocalIp", "()Ljava/lang/String;", "GetGetLocalIpHandler")]
			get {
				const string __id = "getLocalIp.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='setLocalIp' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLocalIp", "(Ljava/lang/String;)V", "GetSetLocalIp_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLocalIp.(Ljava/lang/String;)V";
				// The argument's local reference is always freed in the finally block.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getSubnetMask.
		/// </summary>
		static Delegate cb_getSubnetMask;
#pragma warning disable 0169
		static Delegate GetGetSubnetMaskHandler ()
		{
			if (cb_getSubnetMask == null)
				cb_getSubnetMask = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubnetMask);
			return cb_getSubnetMask;
		}

		/// <summary>
		/// Java-to-managed path for getSubnetMask.
		/// </summary>
		static IntPtr n_GetSubnetMask (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.SubnetMask);
		}
#pragma warning restore 0169

		static Delegate cb_setSubnetMask_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached setSubnetMask delegate, built on the first request.
		/// </summary>
		static Delegate GetSetSubnetMask_Ljava_lang_String_Handler ()
		{
			if (cb_setSubnetMask_Ljava_lang_String_ == null)
				cb_setSubnetMask_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSubnetMask_Ljava_lang_String_);
			return cb_setSubnetMask_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setSubnetMask; reads the Java string without taking over its
		/// reference.
		/// </summary>
		static void n_SetSubnetMask_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subnetMask)
		{
			global::Com.Jalrera.Dal.Entity.LanParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.LanParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? subnetMask = global::Android.Runtime.JNIEnv.GetString (native_subnetMask, JniHandleOwnership.DoNotTransfer);
			__this.SubnetMask = subnetMask;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept on the Java object through getSubnetMask and setSubnetMask, following the same
		/// string pattern as the other LanParam properties.
		/// </summary>
		public virtual unsafe string? SubnetMask {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='getSubnetMask' and count(parameter)=0]"
			[Register ("getSubnetMask", "()Ljava/lang/String;", "GetGetSubnetMaskHandler")]
			get {
				const string __id = "getSubnetMask.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}


			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='LanParam']/method[@name='setSubnetMask' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSubnetMask", "(Ljava/lang/String;)V", "GetSetSubnetMask_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSubnetMask.(Ljava/lang/String;)V";
				// Local reference for the new value, released in the finally block after the Java
				// call.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Static method table for LanParam, built from its Java class name and managed type; every
		/// member of the class resolves its Java method through it.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/jalrera/dal/entity/LanParam", typeof (LanParam));
	}
}

/*
 * Lets managed code read and write a Java object's public and private key bytes across JNI.
 * GetPubKey, GetPvtKey, SetPubKey and SetPvtKey invoke the Java methods through the shared
 * _members table and copy arrays in each direction. Calls made from Java go the other way. Each
 * Register attribute names a handler getter, which builds and caches a delegate for a static n_
 * callback on first use. That callback finds the managed peer and calls the possibly overridden
 * method. All instances share the static _members and callback fields.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	/// <summary>
	/// <para>SM2 key pair. </para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/SM2KeyPair
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/SM2KeyPair", DoNotGenerateAcw=true)]
	public class SM2KeyPair : global::Java.Lang.Object {

		static Delegate? cb_getPubKey;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI wrapper around n_GetPubKey on the first call and caches it in
		/// cb_getPubKey, so later calls return the same delegate.
		/// </summary>
		static Delegate GetGetPubKeyHandler ()
		{
			if (cb_getPubKey == null)
				cb_getPubKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPubKey);
			return cb_getPubKey;
		}

		/// <summary>
		/// Entry point for Java's getPubKey. It finds the managed instance without taking ownership
		/// of the incoming reference, calls the possibly overridden GetPubKey, and returns its
		/// bytes as a new Java array.
		/// </summary>
		static IntPtr n_GetPubKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetPubKey ());
		}
#pragma warning restore 0169

		static Delegate? cb_getPvtKey;
#pragma warning disable 0169
		static Delegate GetGetPvtKeyHandler ()
		{
			if (cb_getPvtKey == null)
				cb_getPvtKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPvtKey);
			return cb_getPvtKey;
		}

		static IntPtr n_GetPvtKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetPvtKey ());
		}
#pragma warning restore 0169

		static Delegate? cb_setPubKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPubKey_arrayBHandler ()
		{
			if (cb_setPubKey_arrayB == null)
				cb_setPubKey_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPubKey_arrayB);
			return cb_setPubKey_arrayB;
		}

		/// <summary>
		/// Copies the Java argument into a managed array and passes it to SetPubKey. It then writes
		/// the managed contents back into the Java array, so in-place changes made by an override
		/// reach the Java caller. The write-back is skipped when the converted array is null.
		/// </summary>
		static void n_SetPubKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pubKey)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? pubKey = (byte[]?) JNIEnv.GetArray (native_pubKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetPubKey (pubKey);
			if (pubKey != null)
				JNIEnv.CopyArray (pubKey, native_pubKey);
		}
#pragma warning restore 0169

		static Delegate? cb_setPvtKey_arrayB;
#pragma warning disable 0169
		static Delegate GetSetPvtKey_arrayBHandler ()
		{
			if (cb_setPvtKey_arrayB == null)
				cb_setPvtKey_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPvtKey_arrayB);
			return cb_setPvtKey_arrayB;
		}

		/// <summary>
		/// Same copy-in, call and write-back as n_SetPubKey_arrayB, for the private key.
		/// </summary>
		static void n_SetPvtKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_pvtKey)
		{
			global::Com.Jalrera.Dal.Entity.SM2KeyPair __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SM2KeyPair> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? pvtKey = (byte[]?) JNIEnv.GetArray (native_pvtKey, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetPvtKey (pvtKey);
			if (pvtKey != null)
				JNIEnv.CopyArray (pvtKey, native_pvtKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Every constructor and accessor below looks up its Java member in this table by an id
		/// that joins the name and JNI signature, such as "getPubKey.()[B".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/SM2KeyPair", typeof (SM2KeyPair));

		internal static new IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected SM2KeyPair (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/constructor[@name='SM2KeyPair' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SM2KeyPair () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object already exists for this instance, so a
			// second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split around SetHandle. The start step yields a local reference for the
			// runtime type from GetType(), and SetHandle takes it over. FinishCreateInstance then
			// needs the handle already on this.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='getPubKey' and count(parameter)=0]"
		[Register ("getPubKey", "()[B", "GetGetPubKeyHandler")]
		public virtual unsafe byte[] GetPubKey ()
		{
			// "()[B" is the JNI signature for no parameters and a byte array result.
			const string __id = "getPubKey.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java array into a new managed byte[] and frees the local reference; the !
			// only silences the nullable warning and adds no check.
			return JNIEnv.GetArray<byte> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='getPvtKey' and count(parameter)=0]"
		[Register ("getPvtKey", "()[B", "GetGetPvtKeyHandler")]
		public virtual unsafe byte[] GetPvtKey ()
		{
			const string __id = "getPvtKey.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same conversion as GetPubKey, so the caller gets its own copy of the private key
			// bytes.
			return JNIEnv.GetArray<byte> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='setPubKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setPubKey", "([B)V", "GetSetPubKey_arrayBHandler")]
		public virtual unsafe void SetPubKey (byte[] pubKey)
		{
			const string __id = "setPubKey.([B)V";

			// The key is copied into a new Java array, whose local reference is freed in the
			// finally block.
			IntPtr native_pubKey = JNIEnv.NewArray (pubKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pubKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pubKey != null) {
					// Runs even if the Java call throws. The contents are copied back so changes
					// made by the Java setter reach the caller's array, and then the reference is
					// freed; a null pubKey skips both steps.
					JNIEnv.CopyArray (native_pubKey, pubKey);
					JNIEnv.DeleteLocalRef (native_pubKey);
				}
				// Keeps pubKey reachable until the native call and copy-back are done.
				global::System.GC.KeepAlive (pubKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SM2KeyPair']/method[@name='setPvtKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setPvtKey", "([B)V", "GetSetPvtKey_arrayBHandler")]
		public virtual unsafe void SetPvtKey (byte[] pvtKey)
		{
			const string __id = "setPvtKey.([B)V";

			IntPtr native_pvtKey = JNIEnv.NewArray (pvtKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pvtKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (pvtKey != null) {
					JNIEnv.CopyArray (native_pvtKey, pvtKey);
					JNIEnv.DeleteLocalRef (native_pvtKey);
				}
				global::System.GC.KeepAlive (pvtKey);
			}
		}

	}
}

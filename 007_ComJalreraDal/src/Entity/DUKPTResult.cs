/*
 * Wraps a Java object holding two byte arrays, a ksn and a result, so managed code can read and
 * write them through JNI. Reads call the Java getters and copy the returned Java array into a new
 * managed byte[]. Writes copy the managed array into a temporary Java array, call the setter, copy
 * any change back, then free the temporary reference. The static n_* callbacks run the other way:
 * when Java calls one of these methods on a managed subclass, they find the managed peer and
 * forward to its override. Every call resolves its Java method through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity {

	/// <summary>
	/// <para>DUKPT result information </para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/DUKPTResult
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/DUKPTResult", DoNotGenerateAcw=true)]
	public partial class DUKPTResult : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI lookup table keyed by the Java class name; constructors and instance calls
		/// below resolve their methods through it, and class_ref and the threshold members read the
		/// class handle from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/DUKPTResult", typeof (DUKPTResult));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used when a managed peer must wrap a Java object that already exists; transfer says
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected DUKPTResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Callback delegate for getKsn, stored so that requests after the first reuse it.
		/// </summary>
		static Delegate cb_getKsn;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on GetKsn; the runtime asks it for
		/// the native entry point when a managed subclass overrides GetKsn.
		/// </summary>
		static Delegate GetGetKsnHandler ()
		{
			if (cb_getKsn == null)
				cb_getKsn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKsn);
			return cb_getKsn;
		}

		/// <summary>
		/// Entry point for Java calling getKsn on a managed subclass. DoNotTransfer leaves the
		/// caller's reference alone, and the byte[] from the override is copied into a new Java
		/// array that is handed back.
		/// </summary>
		static IntPtr n_GetKsn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.DUKPTResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetKsn ());
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>get DUKPT ksn </para>
		/// </summary>
		/// <returns>
		/// <para>DUKPT ksn </para>
		/// </returns>
		/// <java-name>
		/// getKsn
		/// </java-name>
		[global::Android.Runtime.Register ("getKsn", "()[B", "GetGetKsnHandler")]
		public virtual unsafe byte[] GetKsn ()
		{
			try {
				// Virtual call, so an override in a Java subclass runs. TransferLocalRef lets
				// GetArray release the returned local reference after copying the bytes, so the
				// caller gets its own managed copy and changing it does not affect the Java
				// object.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getKsn.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Same stored-delegate pattern as cb_getKsn, for getResult.
		/// </summary>
		static Delegate cb_getResult;
#pragma warning disable 0169
		static Delegate GetGetResultHandler ()
		{
			if (cb_getResult == null)
				cb_getResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResult);
			return cb_getResult;
		}

		/// <summary>
		/// Mirror of n_GetKsn for getResult: finds the peer, calls the override, copies its array
		/// out to Java.
		/// </summary>
		static IntPtr n_GetResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.DUKPTResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetResult ());
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>get DUKPT result </para>
		/// </summary>
		/// <returns>
		/// <para>DUKPT result </para>
		/// </returns>
		/// <java-name>
		/// getResult
		/// </java-name>
		[global::Android.Runtime.Register ("getResult", "()[B", "GetGetResultHandler")]
		public virtual unsafe byte[] GetResult ()
		{
			try {
				// Same copy-out as GetKsn; the returned array is a managed copy of the Java result
				// bytes.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getResult.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <java-name>
		/// com.jalrera.dal.entity.DUKPTResult.DUKPTResult() -> void
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DUKPTResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this instance is already bound to a Java object, so no
			// second Java object is created for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass be allocated as its own Java
				// counterpart; the object is allocated here, but its Java constructor has not run
				// yet.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before the constructor runs so that any callback into
				// managed code during construction finds this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object allocated above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <java-name>
		/// com.jalrera.dal.entity.DUKPTResult.DUKPTResult(byte[],byte[]) -> void
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "([B[B)V", "")]
		public unsafe DUKPTResult (byte[]? ksn, byte[]? result) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each argument is copied into a new Java array local reference; a null argument has
			// no Java array, so the cleanup below skips it.
			IntPtr native_ksn = JNIEnv.NewArray (ksn);
			IntPtr native_result = JNIEnv.NewArray (result);
			try {
				// Argument order must match the ([B[B)V signature: ksn first, then result.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ksn);
				__args [1] = new JniArgumentValue (native_result);
				var __o = _members.InstanceMethods.StartCreateInstance ("([B[B)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// Copies the Java array back so any change made by the Java constructor shows in
				// the caller's array, then frees the local reference.
				if (ksn != null) {
					JNIEnv.CopyArray (native_ksn, ksn);
					JNIEnv.DeleteLocalRef (native_ksn);
				}
				if (result != null) {
					JNIEnv.CopyArray (native_result, result);
					JNIEnv.DeleteLocalRef (native_result);
				}
				// Keeps both managed arrays reachable until all JNI work on their copies is
				// finished.
				GC.KeepAlive (ksn);
				GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// Stored callback delegate for setKsn.
		/// </summary>
		static Delegate cb_setKsn_arrayB;
#pragma warning disable 0169
		static Delegate GetSetKsn_arrayBHandler ()
		{
			if (cb_setKsn_arrayB == null)
				cb_setKsn_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKsn_arrayB);
			return cb_setKsn_arrayB;
		}

		/// <summary>
		/// Java calling setKsn on a managed subclass lands here: the Java array is copied into a
		/// managed byte[] without taking its reference, the override receives it, and bytes the
		/// override changed are written back into the Java array.
		/// </summary>
		static void n_SetKsn_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_ksn)
		{
			global::Com.Jalrera.Dal.Entity.DUKPTResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? ksn = (byte[]?) JNIEnv.GetArray (native_ksn, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetKsn (ksn);
			if (ksn != null)
				JNIEnv.CopyArray (ksn, native_ksn);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>set DUKPT ksn </para>
		/// </summary>
		/// <java-name>
		/// setKsn
		/// </java-name>
		[global::Android.Runtime.Register ("setKsn", "([B)V", "GetSetKsn_arrayBHandler")]
		public virtual unsafe void SetKsn (byte[]? ksn)
		{
			// Round trip for a setter: copy in, call Java, copy back, free.
			IntPtr native_ksn = JNIEnv.NewArray (ksn);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_ksn);
				// Virtual call, so a Java subclass override of setKsn is used.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setKsn.([B)V", this, __args);
			} finally {
				if (ksn != null) {
					JNIEnv.CopyArray (native_ksn, ksn);
					JNIEnv.DeleteLocalRef (native_ksn);
				}
				GC.KeepAlive (ksn);
			}
		}

		/// <summary>
		/// Stored callback delegate for setResult.
		/// </summary>
		static Delegate cb_setResult_arrayB;
#pragma warning disable 0169
		static Delegate GetSetResult_arrayBHandler ()
		{
			if (cb_setResult_arrayB == null)
				cb_setResult_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetResult_arrayB);
			return cb_setResult_arrayB;
		}

		/// <summary>
		/// Mirror of n_SetKsn_arrayB for setResult, including the copy back into the Java array.
		/// </summary>
		static void n_SetResult_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Com.Jalrera.Dal.Entity.DUKPTResult __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.DUKPTResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? result = (byte[]?) JNIEnv.GetArray (native_result, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetResult (result);
			if (result != null)
				JNIEnv.CopyArray (result, native_result);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>set DUKPT result </para>
		/// </summary>
		/// <java-name>
		/// setResult
		/// </java-name>
		[global::Android.Runtime.Register ("setResult", "([B)V", "GetSetResult_arrayBHandler")]
		public virtual unsafe void SetResult (byte[]? result)
		{
			// Same copy-in, call, copy-back, free sequence as SetKsn; a null result skips the copy
			// and the free.
			IntPtr native_result = JNIEnv.NewArray (result);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_result);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setResult.([B)V", this, __args);
			} finally {
				if (result != null) {
					JNIEnv.CopyArray (native_result, result);
					JNIEnv.DeleteLocalRef (native_result);
				}
				GC.KeepAlive (result);
			}
		}
	}
}

/*
 * Wraps a Java signature-pad response that carries two byte arrays, num and signBmp, with getters
 * and setters that copy arrays across JNI. Managed code can create it empty and fill it through
 * SetNum and SetSignBmp, or pass both arrays to the two-argument constructor. Every call reaches
 * Java through the shared _members table. The static n_ callbacks, registered lazily through the
 * cached handler delegates, route Java's calls to these methods back into any managed overrides.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Entity
{
	/// <summary>
	/// <para>Signature response body structure. Signature image display requirements: Dimensions: Minimum width times height 180 × 70 dots, recommended width times height 800 × 350 dots; Bitmap: It is recommended that the width displayed is relatively narrow and the height displayed is relatively wide, and the shape shows '|'; Drawing the image: It should be drawn in a dark color and the background should be transparent. Dealers can determine it by themselves. </para>
	/// </summary>
	/// <java-name>
	/// com/jalrera/dal/entity/SignPadResp
	/// </java-name>
	[global::Android.Runtime.Register ("com/jalrera/dal/entity/SignPadResp", DoNotGenerateAcw=true)]
	public class SignPadResp : global::Java.Lang.Object {

		static Delegate? cb_getNum;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI wrapper for n_GetNum on first request and stores it, so each later
		/// request returns the same delegate; GetNum's Register attribute points here.
		/// </summary>
		static Delegate GetGetNumHandler ()
		{
			if (cb_getNum == null)
				cb_getNum = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNum);
			return cb_getNum;
		}

		/// <summary>
		/// Looks up the managed peer for the Java this without taking over its reference, then
		/// returns GetNum's bytes as a new Java array.
		/// </summary>
		static IntPtr n_GetNum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetNum ());
		}
#pragma warning restore 0169

		static Delegate? cb_getSignBmp;
#pragma warning disable 0169
		static Delegate GetGetSignBmpHandler ()
		{
			if (cb_getSignBmp == null)
				cb_getSignBmp = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignBmp);
			return cb_getSignBmp;
		}

		/// <summary>
		/// Same path for getSignBmp; a managed override of GetSignBmp supplies the bytes Java
		/// receives.
		/// </summary>
		static IntPtr n_GetSignBmp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSignBmp ());
		}
#pragma warning restore 0169

		static Delegate? cb_setNum_arrayB;
#pragma warning disable 0169
		static Delegate GetSetNum_arrayBHandler ()
		{
			if (cb_setNum_arrayB == null)
				cb_setNum_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetNum_arrayB);
			return cb_setNum_arrayB;
		}

		/// <summary>
		/// Copies the Java argument into a managed array and lets SetNum, possibly overridden, use
		/// it. It then writes the managed contents back into the Java array so in-place changes are
		/// visible to the Java caller. The write-back is skipped when the converted array is null.
		/// </summary>
		static void n_SetNum_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_num)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? num = (byte[]?) JNIEnv.GetArray (native_num, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetNum (num);
			if (num != null)
				JNIEnv.CopyArray (num, native_num);
		}
#pragma warning restore 0169

		static Delegate? cb_setSignBmp_arrayB;
#pragma warning disable 0169
		static Delegate GetSetSignBmp_arrayBHandler ()
		{
			if (cb_setSignBmp_arrayB == null)
				cb_setSignBmp_arrayB = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSignBmp_arrayB);
			return cb_setSignBmp_arrayB;
		}

		/// <summary>
		/// Same sequence as n_SetNum_arrayB, for the signature bitmap bytes.
		/// </summary>
		static void n_SetSignBmp_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_signBmp)
		{
			global::Com.Jalrera.Dal.Entity.SignPadResp __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.SignPadResp> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			byte[]? signBmp = (byte[]?) JNIEnv.GetArray (native_signBmp, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetSignBmp (signBmp);
			if (signBmp != null)
				JNIEnv.CopyArray (signBmp, native_signBmp);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by all instances; the constructors and accessors below look up Java members in it
		/// by ids such as "getNum.()[B".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/entity/SignPadResp", typeof (SignPadResp));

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
		/// Wraps a Java object that already exists, with transfer deciding who owns the reference.
		/// </summary>
		protected SignPadResp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']/constructor[@name='SignPadResp' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SignPadResp () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this instance.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is created in two steps around SetHandle, which takes over the
			// returned local reference; FinishCreateInstance needs the handle already set on this.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']/constructor[@name='SignPadResp' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[Register (".ctor", "([B[B)V", "")]
		public unsafe SignPadResp (byte[] num, byte[] signBmp) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each array becomes its own Java array before the call; the signature "([B[B)V" takes
			// two byte arrays and returns void.
			IntPtr native_num = JNIEnv.NewArray (num);
			IntPtr native_signBmp = JNIEnv.NewArray (signBmp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_num);
				__args [1] = new JniArgumentValue (native_signBmp);
				// GetType() is passed so that a subclass is created as its own runtime type.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B[B)V", this, __args);
			} finally {
				// Each array is handled separately: a null num skips only its own copy-back and
				// release, while signBmp is still processed.
				if (num != null) {
					JNIEnv.CopyArray (native_num, num);
					JNIEnv.DeleteLocalRef (native_num);
				}
				if (signBmp != null) {
					JNIEnv.CopyArray (native_signBmp, signBmp);
					JNIEnv.DeleteLocalRef (native_signBmp);
				}
				// Both arrays stay reachable until the Java constructor and the copy-backs are
				// done.
				global::System.GC.KeepAlive (num);
				global::System.GC.KeepAlive (signBmp);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']/method[@name='getNum' and count(parameter)=0]"
		[Register ("getNum", "()[B", "GetGetNumHandler")]
		public virtual unsafe byte[] GetNum ()
		{
			// "()[B" selects the Java getNum that takes nothing and returns a byte array.
			const string __id = "getNum.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is a fresh managed copy, so changing it does not alter the Java object's
			// array; the ! only silences the nullable warning.
			return JNIEnv.GetArray<byte> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']/method[@name='getSignBmp' and count(parameter)=0]"
		[Register ("getSignBmp", "()[B", "GetGetSignBmpHandler")]
		public virtual unsafe byte[] GetSignBmp ()
		{
			// Same invoke-and-copy pattern as GetNum, for the signature bitmap.
			const string __id = "getSignBmp.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetArray<byte> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']/method[@name='setNum' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setNum", "([B)V", "GetSetNum_arrayBHandler")]
		public virtual unsafe void SetNum (byte[] num)
		{
			const string __id = "setNum.([B)V";

			// The Java copy of num lives only for this call and is freed in the finally block.
			IntPtr native_num = JNIEnv.NewArray (num);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_num);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws. The contents are copied back so edits made by
				// the Java setter reach the caller's array, and then the local reference is freed;
				// both steps are skipped when num is null.
				if (num != null) {
					JNIEnv.CopyArray (native_num, num);
					JNIEnv.DeleteLocalRef (native_num);
				}
				global::System.GC.KeepAlive (num);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.entity']/class[@name='SignPadResp']/method[@name='setSignBmp' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setSignBmp", "([B)V", "GetSetSignBmp_arrayBHandler")]
		public virtual unsafe void SetSignBmp (byte[] signBmp)
		{
			const string __id = "setSignBmp.([B)V";

			// Same copy-in, call, copy-back and release sequence as SetNum.
			IntPtr native_signBmp = JNIEnv.NewArray (signBmp);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_signBmp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (signBmp != null) {
					JNIEnv.CopyArray (native_signBmp, signBmp);
					JNIEnv.DeleteLocalRef (native_signBmp);
				}
				// Holds signBmp alive until after the copy-back.
				global::System.GC.KeepAlive (signBmp);
			}
		}

	}
}

/*
 * Bridges three write operations between managed code and a Java object over JNI, in both
 * directions. Managed callers go through WriteTIK and WriteTR31Key. These convert each byte[] into
 * a fresh Java array, invoke the Java method through a cached method ID, and then copy the Java
 * arrays back, so bytes written on the Java side reach the caller. The static n_ callbacks run the
 * other way: they find the managed object behind a Java handle, copy Java arrays into managed
 * ones, call the managed member, and copy those arrays back into the Java arrays.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Jalrera.Dal.Pedkeyisolation {
	
	
	internal partial class IPedKeyIsolationInvoker : global::Com.Jalrera.Dal.IPedInvoker, global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation {
		
		/// <summary>
		/// Binds the JNI name of the Java interface to this invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/pedkeyisolation/IPedKeyIsolation", typeof (IPedKeyIsolationInvoker));
		
		/// <summary>
		/// Called from Java with the Java byte values as sbyte and the array as a JNI handle;
		/// DoNotTransfer leaves the references the Java caller owns untouched.
		/// </summary>
		static void n_WriteTIK_BBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteTIK (p0, p1, p2, p3);
			// Copying back only when an array was obtained makes edits that the managed
			// implementation made to p3 visible in the Java array the caller holds.
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
		}
		public unsafe void WriteTIK (sbyte p0, sbyte p1, sbyte p2, byte[]? p3)
		{
			// The method ID is looked up on class_ref once and reused afterwards; the signature
			// (BBB[B)V means three Java bytes and one byte array, returning void.
			if (id_writeTIK_BBBarrayB == IntPtr.Zero)
				id_writeTIK_BBBarrayB = JNIEnv.GetMethodID (class_ref, "writeTIK", "(BBB[B)V");
			// The Java method works on this Java-side copy of p3, not on the managed array itself.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_writeTIK_BBBarrayB, __args);
			// Copying back after the call carries bytes written by the Java method into the
			// caller's array; the local reference is then released so repeated calls do not pile
			// up local references.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
		
		/// <summary>
		/// Creates the JNI-callable delegate for the six-argument writeTIK on first use and keeps
		/// it in a static field, so later requests return the same instance.
		/// </summary>
		static Delegate GetWriteTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayBHandler ()
		{
			if (cb_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == null)
				cb_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBLLLL_V) n_WriteTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB);
			return cb_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB;
		}

		static void n_WriteTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p2 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// ECheckMode is an object rather than an array, so it is wrapped by handle and needs
			// no copy-back; only the three byte arrays are written back.
			global::Com.Jalrera.Dal.Entity.ECheckMode? p4 = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Entity.ECheckMode> (native_p4, JniHandleOwnership.DoNotTransfer);
			byte[] p5 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p5, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteTIK (p0, p1, p2, p3, p4, p5);
			if (p2 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p2, native_p2);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			if (p5 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p5, native_p5);
		}
		
		public unsafe void WriteTIK (sbyte p0, sbyte p1, byte[]? p2, byte[]? p3, global::Com.Jalrera.Dal.Entity.ECheckMode? p4, byte[]? p5)
		{
			if (id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB == IntPtr.Zero)
				id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB = JNIEnv.GetMethodID (class_ref, "writeTIK", "(BB[B[BLcom/jalrera/dal/entity/ECheckMode;[B)V");
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (native_p3);
			// A null ECheckMode is passed as a null Java reference; otherwise the handle of its
			// existing Java object is passed.
			__args [4] = new JValue ((object?) p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new JValue (native_p5);
			JNIEnv.CallVoidMethod  (Handle, id_writeTIK_BBarrayBarrayBLcom_jalrera_dal_entity_ECheckMode_arrayB, __args);
			// Each array is copied back and released on its own, so passing null for one of p2, p3
			// or p5 skips only that one.
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			if (p5 != null) {
				JNIEnv.CopyArray (native_p5, p5);
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}
		
		/// <summary>
		/// Uses the same lazy static caching as the writeTIK handler, here for writeTR31Key.
		/// </summary>
		static Delegate GetWriteTR31Key_BBBarrayBHandler ()
		{
			if (cb_writeTR31Key_BBBarrayB == null)
				cb_writeTR31Key_BBBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPBBBL_V) n_WriteTR31Key_BBBarrayB);
			return cb_writeTR31Key_BBBarrayB;
		}

		static void n_WriteTR31Key_BBBarrayB (IntPtr jnienv, IntPtr native__this, sbyte p0, sbyte p1, sbyte p2, IntPtr native_p3)
		{
			global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[] p3 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.WriteTR31Key (p0, p1, p2, p3);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
		}
		/// <summary>
		/// Follows the four-argument WriteTIK step for step, with the same (BBB[B)V signature, but
		/// targets writeTR31Key and caches its ID in a field of its own.
		/// </summary>
		public unsafe void WriteTR31Key (sbyte p0, sbyte p1, sbyte p2, byte[]? p3)
		{
			if (id_writeTR31Key_BBBarrayB == IntPtr.Zero)
				id_writeTR31Key_BBBarrayB = JNIEnv.GetMethodID (class_ref, "writeTR31Key", "(BBB[B)V");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_writeTR31Key_BBBarrayB, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}
		
	}
}

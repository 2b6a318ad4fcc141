// The parts of IPedKeyIsolationManagerInvoker that no piece of it holds: its peer members, and the
// IPedKeyIsolationManager member that calls the Java method on the wrapped object.
using System;
using Android.Runtime;

namespace Com.Jalrera.Dal {

	internal partial class IPedKeyIsolationManagerInvoker {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/IPedKeyIsolationManager", typeof (IPedKeyIsolationManagerInvoker));

		public unsafe void WriteKeyVarForNP (int p0, int p1, int p2, int p3, byte[] p4)
		{
			if (id_writeKeyVarForNP_IIIIarrayB == IntPtr.Zero)
				id_writeKeyVarForNP_IIIIarrayB = JNIEnv.GetMethodID (class_ref, "writeKeyVarForNP", "(IIII[B)V");
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (native_p4);
			JNIEnv.CallVoidMethod (Handle, id_writeKeyVarForNP_IIIIarrayB, __args);
			if (p4 != null) {
				JNIEnv.CopyArray (native_p4, p4);
				JNIEnv.DeleteLocalRef (native_p4);
			}
		}
	}
}

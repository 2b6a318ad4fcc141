/*
 * Adds a constructor that creates the Java P2PEException from an EP2PEException wrapper, hands
 * over that wrapper's JNI handle and binds the new Java object to this managed instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class P2PEException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/EP2PEException;)V", "")]
        public unsafe P2PEException(EP2PEException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null argument is passed to Java as a null reference rather than being
                // dereferenced.
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EP2PEException;)V", GetType (), __args);
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EP2PEException;)V", this, __args);
            } finally {
                // Keeping the argument alive until this point keeps its handle valid for the whole
                // Java constructor call.
                GC.KeepAlive(exception);
            }
        }
    }
}

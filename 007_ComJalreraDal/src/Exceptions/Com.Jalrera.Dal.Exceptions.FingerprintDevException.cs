/*
 * Builds the Java exception from an EFingerprintDevException wrapper: the wrapper's JNI handle
 * goes to the Java constructor named by the signature, and the new Java object is bound to this
 * managed instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class FingerprintDevException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/EFingerprintDevException;)V", "")]
        public unsafe FingerprintDevException(EFingerprintDevException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EFingerprintDevException;)V", GetType (), __args);
                // Binding happens between the start and finish calls, so ownership of the new
                // local reference passes to this wrapper before the Java constructor runs.
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EFingerprintDevException;)V", this, __args);
            } finally {
                GC.KeepAlive(exception);
            }
        }
    }
}

/*
 * Gives LivenessDetectException a constructor that builds its Java counterpart from an
 * ELivenessDetectException wrapper and binds the result to this managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class LivenessDetectException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/ELivenessDetectException;)V", "")]
        public unsafe LivenessDetectException(ELivenessDetectException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Only the raw JNI handle goes into the argument block, and a null argument
                // becomes a null Java reference.
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/ELivenessDetectException;)V", GetType (), __args);
                // TransferLocalRef hands the new local reference to this wrapper, which then owns
                // it.
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/ELivenessDetectException;)V", this, __args);
            } finally {
                GC.KeepAlive(exception);
            }
        }
    }
}

/*
 * Creates the Java LPRException from an ELPRException wrapper, passing the wrapper's JNI handle as
 * the only constructor argument and binding the created Java object to this instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class LPRException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/ELPRException;)V", "")]
        public unsafe LPRException(ELPRException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/ELPRException;)V", GetType (), __args);
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/ELPRException;)V", this, __args);
            } finally {
                // Holding the argument alive here stops its wrapper, and so its handle, from being
                // collected while the Java constructor still reads it.
                GC.KeepAlive(exception);
            }
        }
    }
}

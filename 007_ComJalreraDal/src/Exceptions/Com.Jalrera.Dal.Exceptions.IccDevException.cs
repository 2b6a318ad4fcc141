/*
 * Adds a constructor that creates the Java IccDevException from an EIccDevException wrapper and
 * ties the new Java object to this managed instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class IccDevException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/EIccDevException;)V", "")]
        public unsafe IccDevException(EIccDevException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this instance, so the
            // constructor stops here instead of creating another.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null argument is sent to Java as a null reference.
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EIccDevException;)V", GetType (), __args);
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EIccDevException;)V", this, __args);
            } finally {
                GC.KeepAlive(exception);
            }
        }
    }
}

/*
 * Adds a constructor that builds the Java MagDevException from an EMagDevException wrapper, whose
 * handle is the one argument to the Java constructor, and then binds the new Java object to this
 * instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class MagDevException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/EMagDevException;)V", "")]
        public unsafe MagDevException(EMagDevException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a handle is already set, a Java object already backs this instance and no new
            // one is built.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/EMagDevException;)V", GetType (), __args);
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/EMagDevException;)V", this, __args);
            } finally {
                GC.KeepAlive(exception);
            }
        }
    }
}

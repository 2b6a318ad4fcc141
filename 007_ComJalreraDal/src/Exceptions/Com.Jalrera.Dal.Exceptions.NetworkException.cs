/*
 * Creates the Java NetworkException from an ENetworkException wrapper and attaches the new Java
 * object to this managed instance through the JNI peer members.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Dal.Exceptions
{
    public partial class NetworkException
    {
        [Register(".ctor", "(Lcom/jalrera/dal/exceptions/ENetworkException;)V", "")]
        public unsafe NetworkException(ENetworkException exception) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (((object) exception) == null ? IntPtr.Zero : ((Java.Lang.Object) exception).Handle);
                // The signature string selects the Java constructor that takes one
                // ENetworkException, and the same string is used again to finish construction.
                var __id = _members.InstanceMethods.StartCreateInstance ("(Lcom/jalrera/dal/exceptions/ENetworkException;)V", GetType (), __args);
                SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/jalrera/dal/exceptions/ENetworkException;)V", this, __args);
            } finally {
                // Keeps the argument reachable until construction ends.
                GC.KeepAlive(exception);
            }
        }
    }
}

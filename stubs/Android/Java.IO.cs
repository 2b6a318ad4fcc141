// A plain stand-in of the Android host for compiling here: the java.io classes of Mono.Android.
using System;
using Android.Runtime;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
        protected IOException(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class File : Java.Lang.Object { }
}

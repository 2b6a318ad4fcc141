// A plain stand-in of the Android host for compiling here: the java.net classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Java.Net
{
    public class URL : Java.Lang.Object
    {
        public URL(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

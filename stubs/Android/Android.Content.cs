// A plain stand-in of the Android host for compiling here: the android.content classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

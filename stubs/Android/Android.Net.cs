// A plain stand-in of the Android host for compiling here: the android.net classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        public Uri(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

// A plain stand-in of the Android host for compiling here: the android.app classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.App
{
    public class Application : Android.Content.Context
    {
        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

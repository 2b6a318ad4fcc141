// A plain stand-in of the Android host for compiling here: the android.graphics classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        public Bitmap(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

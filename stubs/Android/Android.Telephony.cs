// A plain stand-in of the Android host for compiling here: the android.telephony classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.Telephony
{
    public class PhoneStateListener : Java.Lang.Object
    {
        public PhoneStateListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

// A plain stand-in of the Android host for compiling here: the android.hardware.usb classes of Mono.Android.
// Only the types the code names; each peer keeps the handle it is given.
using System;
using Android.Runtime;

namespace Android.Hardware.Usb
{
    public class UsbDevice : Java.Lang.Object
    {
        public UsbDevice(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

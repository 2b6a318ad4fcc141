// A plain stand-in of the Android host for compiling here: the android.hardware.usb classes of Mono.Android.
// Only the types the code names, as plain peers.
namespace Android.Hardware.Usb
{
    public class UsbDevice : Java.Lang.Object { }
}

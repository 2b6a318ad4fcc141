// A plain stand-in of the Android host for compiling here: the android.bluetooth classes of Mono.Android.
// There is no Bluetooth radio here: the adapter holds the devices it is given, none at first.
using System;
using Android.Runtime;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object { }
    public sealed class BluetoothDevice : Java.Lang.Object { }
    public sealed class BluetoothSocket : Java.Lang.Object { }
}

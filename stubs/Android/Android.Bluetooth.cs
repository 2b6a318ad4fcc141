// A plain stand-in of the Android host for compiling here: the android.bluetooth classes of Mono.Android.
// There is no Bluetooth radio here, so there is no default adapter (null, as on a device without Bluetooth).
// A socket keeps whether it is connected and the bytes written to it.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter => null;
        public bool IsEnabled { get; set; }
        public ICollection<BluetoothDevice> BondedDevices { get; } = new List<BluetoothDevice>();
    }

    public enum MajorDeviceClass { Imaging = 1536 }
    public enum DeviceClass { }

    public sealed class BluetoothClass : Java.Lang.Object
    {
        public MajorDeviceClass MajorDeviceClass { get; }
        public DeviceClass DeviceClass { get; }
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        public string Address { get; }
        public string Name { get; }
        public BluetoothClass BluetoothClass { get; }
        public Android.OS.ParcelUuid[] GetUuids() => null;
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket();
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket();
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        internal BluetoothSocket() { }
        public bool IsConnected { get; private set; }
        public Stream OutputStream { get; } = new MemoryStream();
        public void Connect() => IsConnected = true;
        public void Close() => IsConnected = false;
    }
}

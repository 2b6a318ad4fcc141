// A plain stand-in of the Android host for compiling here: the android.bluetooth classes of Mono.Android.
// There is no Bluetooth radio here, so there is no default adapter (null, as on a device without Bluetooth).
// An adapter, device or socket made in code keeps what it is given; a socket keeps the bytes written to it.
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

    public enum MajorDeviceClass { Misc = 0, Computer = 256, Phone = 512, Imaging = 1536 }
    public enum DeviceClass { ImagingPrinter = 1664 }

    public sealed class BluetoothClass : Java.Lang.Object
    {
        public BluetoothClass(MajorDeviceClass major, DeviceClass device) { MajorDeviceClass = major; DeviceClass = device; }
        public MajorDeviceClass MajorDeviceClass { get; }
        public DeviceClass DeviceClass { get; }
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        public BluetoothDevice(string address, string name, BluetoothClass bluetoothClass, params Android.OS.ParcelUuid[] uuids)
        {
            Address = address;
            Name = name;
            BluetoothClass = bluetoothClass;
            Uuids = uuids;
        }

        public string Address { get; }
        public string Name { get; }
        public BluetoothClass BluetoothClass { get; }
        Android.OS.ParcelUuid[] Uuids { get; }
        public Android.OS.ParcelUuid[] GetUuids() => Uuids;
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this, uuid);
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(this, uuid);
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        internal BluetoothSocket(BluetoothDevice device, Java.Util.UUID uuid) { RemoteDevice = device; Uuid = uuid; }
        public BluetoothDevice RemoteDevice { get; }
        public Java.Util.UUID Uuid { get; }
        public bool IsConnected { get; private set; }
        public Stream OutputStream { get; } = new MemoryStream();
        public void Connect() => IsConnected = true;
        public void Close() => IsConnected = false;
    }
}

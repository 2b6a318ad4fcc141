// A plain stand-in of the Android host for compiling here: the android.hardware.usb classes of Mono.Android.
// There is no USB bus here: the manager lists no devices, a device has no interfaces and an interface no
// endpoints; a connection or request keeps what it was opened on until it is closed.
using System;
using System.Collections.Generic;
using Android.App;

namespace Android.Hardware.Usb
{
    public enum UsbClass { PerInterface = 0, Printer = 7 }
    public enum UsbAddressing { DirOut = 0, XferBulk = 2 }

    public class UsbDevice : Java.Lang.Object
    {
        public UsbClass DeviceClass { get; }
        public UsbClass DeviceSubclass { get; set; }
        public int InterfaceCount => 0;
        public UsbInterface GetInterface(int index) => throw new Java.Lang.IndexOutOfBoundsException();
    }

    public class UsbInterface : Java.Lang.Object
    {
        public UsbClass InterfaceClass { get; }
        public int EndpointCount => 0;
        public UsbEndpoint GetEndpoint(int index) => throw new Java.Lang.IndexOutOfBoundsException();
    }

    public class UsbEndpoint : Java.Lang.Object
    {
        public UsbAddressing Type { get; }
        public UsbAddressing Direction { get; }
    }

    public class UsbManager : Java.Lang.Object
    {
        public const string ExtraDevice = "device";
        public const string ExtraPermissionGranted = "permission";

        public IDictionary<string, UsbDevice> DeviceList { get; } = new Dictionary<string, UsbDevice>();
        public UsbDeviceConnection OpenDevice(UsbDevice device) => new UsbDeviceConnection(device);
        public void RequestPermission(UsbDevice device, PendingIntent pi) { }
    }

    public class UsbDeviceConnection : Java.Lang.Object
    {
        public UsbDeviceConnection(UsbDevice device) { Device = device; }
        public UsbDevice Device { get; private set; }
        public bool ClaimInterface(UsbInterface intf, bool force) { return Device != null; }
        public UsbRequest RequestWait() => null;
        public void Close() { Device = null; }
    }

    public class UsbRequest : Java.Lang.Object
    {
        public UsbDeviceConnection Connection { get; private set; }
        public bool Initialize(UsbDeviceConnection connection, UsbEndpoint endpoint) { Connection = connection; return true; }
        public bool Queue(Java.Nio.ByteBuffer buffer, int length) { return Connection != null; }
        public void Close() { Connection = null; }
    }
}

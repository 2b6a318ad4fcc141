// A plain stand-in of the Android host for compiling here: the android.hardware.usb classes of Mono.Android.
// There is no USB bus here: the manager lists no devices; a device, interface or endpoint keeps what it is
// built with, and a request keeps the bytes queued on it.
using System;
using System.Collections.Generic;
using Android.App;

namespace Android.Hardware.Usb
{
    public enum UsbClass { PerInterface = 0, Printer = 7 }
    public enum UsbAddressing { DirOut = 0, XferBulk = 2, DirIn = 128 }

    public class UsbDevice : Java.Lang.Object
    {
        readonly List<UsbInterface> _interfaces = new List<UsbInterface>();
        public UsbDevice(UsbClass deviceClass, params UsbInterface[] interfaces) { DeviceClass = deviceClass; _interfaces.AddRange(interfaces); }
        public UsbClass DeviceClass { get; }
        public UsbClass DeviceSubclass { get; set; }
        public int InterfaceCount => _interfaces.Count;
        public UsbInterface GetInterface(int index) => _interfaces[index];
    }

    public class UsbInterface : Java.Lang.Object
    {
        readonly List<UsbEndpoint> _endpoints = new List<UsbEndpoint>();
        public UsbInterface(UsbClass interfaceClass, params UsbEndpoint[] endpoints) { InterfaceClass = interfaceClass; _endpoints.AddRange(endpoints); }
        public UsbClass InterfaceClass { get; }
        public int EndpointCount => _endpoints.Count;
        public UsbEndpoint GetEndpoint(int index) => _endpoints[index];
    }

    public class UsbEndpoint : Java.Lang.Object
    {
        public UsbEndpoint(UsbAddressing type, UsbAddressing direction) { Type = type; Direction = direction; }
        public UsbAddressing Type { get; }
        public UsbAddressing Direction { get; }
    }

    public class UsbManager : Java.Lang.Object
    {
        public const string ExtraDevice = "device";
        public const string ExtraPermissionGranted = "permission";

        public IDictionary<string, UsbDevice> DeviceList { get; } = new Dictionary<string, UsbDevice>();
        public UsbDeviceConnection OpenDevice(UsbDevice device) => new UsbDeviceConnection(device);
        public void RequestPermission(UsbDevice device, PendingIntent pi) { PermissionRequests.Add(device); }
        public IList<UsbDevice> PermissionRequests { get; } = new List<UsbDevice>();
    }

    public class UsbDeviceConnection : Java.Lang.Object
    {
        public UsbDeviceConnection(UsbDevice device) { Device = device; }
        public UsbDevice Device { get; private set; }
        public UsbInterface ClaimedInterface { get; private set; }
        public bool ClaimInterface(UsbInterface intf, bool force) { ClaimedInterface = intf; return Device != null; }
        public UsbRequest RequestWait() => null;
        public void Close() { ClaimedInterface = null; Device = null; }
    }

    public class UsbRequest : Java.Lang.Object
    {
        public UsbDeviceConnection Connection { get; private set; }
        public UsbEndpoint Endpoint { get; private set; }
        public Java.Nio.ByteBuffer Buffer { get; private set; }
        public bool Initialize(UsbDeviceConnection connection, UsbEndpoint endpoint) { Connection = connection; Endpoint = endpoint; return true; }
        public bool Queue(Java.Nio.ByteBuffer buffer, int length) { Buffer = buffer; return Connection != null; }
        public void Close() { Connection = null; }
    }
}

/*
 * Writes raw bytes to a USB device over a bulk endpoint directed out to the device. The
 * constructor picks an interface: the first of printer class, otherwise interface 0. It then finds
 * the endpoint and opens the device, throwing if any step comes back empty. Each Write claims the
 * interface, queues the buffer as one request and blocks until a request completes. Dispose closes
 * the connection and clears the fields, after which Write throws.
 */
using Android.Hardware.Usb;
using Java.Nio;
using System;

namespace ZenbeNia.Droid.Hardware.Printing.Usb;

public class UsbOutputStream : IDisposable
{
    private UsbDeviceConnection _connection;
    private UsbInterface _interface;
    private UsbEndpoint _endpoint;

    public UsbOutputStream(UsbManager usbManager, UsbDevice usbDevice)
    {
        _interface = FindPrinterInterface(usbDevice);
        if (_interface == null)
        {
            throw new Exception("Unable to find USB interface.");
        }

        _endpoint = FindEndpointIn(_interface);
        if (_endpoint == null)
        {
            throw new Exception("Unable to find USB endpoint.");
        }

        _connection = usbManager.OpenDevice(usbDevice);
        if (_connection == null)
        {
            throw new Exception("Unable to open USB connection.");
        }
    }

    private static UsbInterface FindPrinterInterface(UsbDevice device)
    {
        if (device == null)
            return null;

        for (int i = 0; i < device.InterfaceCount; ++i)
        {
            var intf = device.GetInterface(i);

            if (intf.InterfaceClass == UsbClass.Printer)
            {
                return intf;
            }
        }

        // Falls back to the first interface when none reports the printer class.
        return device.GetInterface(0);
    }

    private static UsbEndpoint FindEndpointIn(UsbInterface usbInterface)
    {
        if (usbInterface != null)
        {
            for (int i = 0; i < usbInterface.EndpointCount; ++i)
            {
                var ep = usbInterface.GetEndpoint(i);
                // The first endpoint that is both bulk and host-to-device is used. Without one,
                // the constructor throws.
                if (ep != null &&
                    ep.Type == UsbAddressing.XferBulk &&
                    ep.Direction == UsbAddressing.DirOut)
                {
                    return ep;
                }
            }
        }
        return null;
    }

    public void Write(int i)
    {
        // Only the low eight bits of i are sent; for example, 0x11B becomes 0x1B.
        Write(new byte[] { (byte)i });
    }

    public void Write(byte[] bytes)
    {
        Write(bytes, 0, bytes.Length);
    }

    public void Write(byte[] bytes, int offset, int length)
    {
        if (_interface == null || _endpoint == null || _connection == null)
        {
            throw new Exception("Unable to connect to USB device.");
        }

        // Claiming with force set detaches any kernel driver bound to the interface. The claim is
        // repeated on every write.
        if (!_connection.ClaimInterface(_interface, true))
        {
            throw new Exception("Error during claim USB interface.");
        }

        var byteArray = ByteBuffer.Wrap(bytes);
        var request = new UsbRequest();
        try
        {
            request.Initialize(_connection, _endpoint);
            if (!request.Queue(byteArray, bytes.Length))
            {
                throw new Exception("Error queueing USB request.");
            }

            // Blocks until a queued request on this connection completes.
            _connection.RequestWait();
        }
        finally
        {
            // The request is closed even when queueing or waiting throws.
            request.Close();
        }
    }

    public void Dispose()
    {
        // A second Dispose finds _connection null and does nothing.
        if (_connection != null)
        {
            _connection.Close();
            _interface = null;
            _endpoint = null;
            _connection = null;
        }
    }
}

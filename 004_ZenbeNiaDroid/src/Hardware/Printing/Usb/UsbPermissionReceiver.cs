/*
 * Broadcast receiver that holds print data until a USB permission request is answered, then sends
 * it. AddBytes queues byte arrays under a lock. When a broadcast with the expected action reports
 * that permission was granted, OnReceive opens a UsbOutputStream to the device in the intent. It
 * then drains the queue in order, taking each array under the lock and writing it outside. A
 * denied permission, a missing device or any write error is shown to the user as a print error.
 * Any data not yet written stays queued.
 */
using Android.Content;
using Android.Hardware.Usb;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Droid.Views.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace ZenbeNia.Droid.Hardware.Printing.Usb;

public class UsbPermissionReceiver : BroadcastReceiver
{
    public override void OnReceive(Context context, Intent intent)
    {
        // A null intent throws outside the try block, so it is not turned into a message box.
        if (intent == null)
        {
            throw new System.Exception("intent = null");
        }
        try
        {
            if (intent.Action == "com.android.example.USB_PERMISSION")
            {
                var usbManager = (UsbManager)ViewBase.Current.GetSystemService("usb");
                var extra = intent.GetParcelableExtra(UsbManager.ExtraDevice);
                var permissionGranted = intent.GetBooleanExtra(UsbManager.ExtraPermissionGranted, false);
                if (permissionGranted)
                {
                    if (usbManager != null && extra is UsbDevice device)
                    {
                        using (var output = new UsbOutputStream(usbManager, device))
                        {
                            while (true)
                            {
                                byte[] b;
                                lock (_recvSyncObj)
                                {
                                    // Taking from the front keeps the order in which AddBytes
                                    // queued the arrays.
                                    b = _bytes.FirstOrDefault();
                                    if (b != null)
                                    {
                                        _bytes.Remove(b);
                                    }
                                }
                                // The loop ends once the queue is empty, which also ends the using
                                // block and closes the USB connection.
                                if (b == null)
                                {
                                    break;
                                }
                                output.Write(b);
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("USB device not created");
                    }
                }
                else
                {
                    throw new Exception("USB permission denied");
                }
            }
        }
        catch (Exception e)
        {
            // Errors are shown through the message box resolved from IoC, with the exception's
            // message as text.
            IoC.Resolve<IMessageBox>().ShowMessage("Print Error", e.Message);
        }
    }

    internal void AddBytes(byte[] bytes)
    {
        lock (_recvSyncObj)
        {
            _bytes.Add(bytes);
        }
    }

    /// <summary>
    /// Guards _bytes, which AddBytes and OnReceive may touch from different threads.
    /// </summary>
    private readonly object _recvSyncObj = new object();
    private readonly List<byte[]> _bytes = new List<byte[]>();
}

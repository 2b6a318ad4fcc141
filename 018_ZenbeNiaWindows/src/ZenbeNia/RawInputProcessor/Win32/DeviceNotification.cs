namespace ZenbeNia.RawInputProcessor.Win32
{
    /// <summary>
    /// These are the Flags codes for RegisterDeviceNotification, so the values must match Win32.
    /// </summary>
    internal enum DeviceNotification : int
    {
        DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000, // Notifies the recipient using a window handle. 
        DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001, // Notifies the recipient using a service handle.
        DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 0x00000004 // Notifies the recipient of device interface events for all device interface classes.
    }
}

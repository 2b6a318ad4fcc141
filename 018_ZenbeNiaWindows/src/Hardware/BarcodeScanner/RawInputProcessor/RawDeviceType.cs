namespace ZenbeNia.Windows.Hardware.BarcodeScanner.RawInputProcessor;

/// <summary>
/// The raw device type (mouse, keyboard, hid)
/// </summary>
public enum RawDeviceType
{
    /// <summary>
    /// The device is a mouse.
    /// </summary>
    Mouse,

    /// <summary>
    /// The device is a keyboard.
    /// </summary>
    Keyboard,

    /// <summary>
    /// The device is an HID that is not a keyboard nor a mouse.
    /// </summary>
    Hid
}

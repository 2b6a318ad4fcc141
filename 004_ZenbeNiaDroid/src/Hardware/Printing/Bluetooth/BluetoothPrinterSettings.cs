/*
 * Adds the target device address to the shared ESC/POS settings, and defines a name-and-address
 * pair whose ToString returns just the name.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;

namespace ZenbeNia.Droid.Hardware.Printing.Bluetooth;

public class BluetoothPrinterSettings : EscPosPrinterSettingsBase
{
    public string DeviceAddress { get; set; }
}

public class BluetoothPrinterDevice
{
    public string DeviceName { get; set; }
    public string Address { get; set; }
    public override string ToString()
    {
        return DeviceName;
    }
}

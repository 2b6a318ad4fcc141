/*
 * Gives USB printers their own settings type, adding nothing to EscPosPrinterSettingsBase.
 */
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;

namespace ZenbeNia.Droid.Hardware.Printing.Usb
{
    public class UsbPrinterPrinterSettings
        : EscPosPrinterSettingsBase
    {
    }
}

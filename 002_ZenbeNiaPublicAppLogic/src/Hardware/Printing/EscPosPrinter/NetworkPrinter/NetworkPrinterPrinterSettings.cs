/*
 * Adds the TCP address and port for a network ESC/POS printer; the port defaults to 9100.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter.NetworkPrinter
{
    public class NetworkPrinterPrinterSettings : EscPosPrinterSettingsBase
    {
        public string IpAddress
        {
            get;
            set;
        }

        public int Port { get; set; } = 9100;
    }
}

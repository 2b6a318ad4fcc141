/*
 * Serial ESC/POS settings: the shared ESC/POS options plus a port name, which stays null until one
 * is set.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;

namespace ZenbeNia.Windows.Hardware.Printing.SerialEscPos;

public class SerialEscPosPrinterSettings : EscPosPrinterSettingsBase
{
	public string PortName { get; set; } = null;
}

using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using ZenbeNia.Hardware.LegacyPrinting;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia
{
    /// <summary>
    /// The cash drawer: opened by a command sent through the receipt printer it hangs off, or down its own
    /// serial port, as the hardware setup chose.
    /// </summary>
    public static class CashBox
    {
        /// <summary>Opens the drawer with the command and port of the hardware setup (the receipt printer when no port is set).</summary>
        public static void Open()
        {
            var port = LocalSettings.Values.CashDrawerPort;
            Open(LocalSettings.Values.CashDrawerCommand, string.IsNullOrEmpty(port) ? LocalSettings.Values.ModernReceiptEngineSettings.PrinterName : port);
        }

        /// <summary>
        /// Sends the command to the printer or serial port named. The command is a list of byte values
        /// ("27,112,48,55,121") or else the text to send; empty, it is the ESC/POS drawer kick.
        /// </summary>
        public static void Open(string command, string printerOrPort)
        {
            // The code pages (437) are registered by the printing's first use.
            Printing.BeginPrint();
            var bytes = Command(command);
            try
            {
                if (SerialPort.GetPortNames().Contains(printerOrPort))
                {
                    using (var port = new SerialPort(printerOrPort))
                    {
                        port.Open();
                        port.Write(bytes, 0, bytes.Length);
                    }
                    return;
                }
                Printing.Print(Encoding.GetEncoding(437).GetString(bytes));
                Printing.SendStringToPrinter(printerOrPort);
            }
            catch (Exception ex)
            {
                Log.Exception("Open cash drawer failed", ex);
            }
        }

        private static byte[] Command(string command)
        {
            if (string.IsNullOrWhiteSpace(command))
                return EscPosSequences.OpenCashDrawer;
            var values = command.Split(',');
            return values.All(v => byte.TryParse(v.Trim(), out _)) ? values.Select(v => byte.Parse(v.Trim())).ToArray() : Encoding.GetEncoding(437).GetBytes(command);
        }
    }
}

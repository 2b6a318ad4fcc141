using System;
using System.Text;
using ZenbeNia.Windows.Service.Hardware.Printing;

namespace ZenbeNia.Hardware.LegacyPrinting
{
    /// <summary>
    /// Raw (ESC/POS) printing: a ticket is built up in a buffer between BeginPrint and SendStringToPrinter, which
    /// hands the bytes to the Windows spooler as one RAW job.
    /// </summary>
    public static class Printing
    {
        [ThreadStatic] private static StringBuilder _buffer;

        static Printing() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        private static StringBuilder Buffer => _buffer ?? (_buffer = new StringBuilder());

        public static void BeginPrint() => Buffer.Clear();

        public static void Print(string text) => Buffer.Append(text);

        public static void PrintLine(string text) => Buffer.Append(text).Append("\n");

        public static void AppendLine(int count = 1) => Buffer.Append('\n', Math.Max(count, 0));

        public static string FormatDateTime(DateTime value) => value.ToString("ddd d MMM yyyy h:mm tt");

        public static bool SendStringToPrinter(string printerName)
        {
            var bytes = Encoding.GetEncoding(437).GetBytes(Buffer.ToString());
            Buffer.Clear();
            return RawPrinterHelper.SendBytesToPrinter(bytes, printerName, "ZenbeNia Ticket");
        }
    }
}

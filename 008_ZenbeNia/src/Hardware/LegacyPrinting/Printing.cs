using System;
using System.Runtime.InteropServices;
using System.Text;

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
            if (!OpenPrinter(printerName, out var printer, IntPtr.Zero))
                return false;
            try
            {
                var doc = new DocInfo { Name = "ZenbeNia Ticket", DataType = "RAW" };
                if (!StartDocPrinter(printer, 1, doc))
                    return false;
                StartPagePrinter(printer);
                var written = WritePrinter(printer, bytes, bytes.Length, out _);
                EndPagePrinter(printer);
                EndDocPrinter(printer);
                return written;
            }
            finally
            {
                ClosePrinter(printer);
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DocInfo
        {
            public string Name;
            public string OutputFile;
            public string DataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string name, out IntPtr printer, IntPtr defaults);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr printer);

        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr printer, int level, [In] DocInfo doc);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr printer, byte[] bytes, int count, out int written);
    }
}

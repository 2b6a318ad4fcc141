using System;
using System.Runtime.InteropServices;

namespace ZenbeNia.Windows.Service.Hardware.Printing
{
    /// <summary>
    /// Sends raw bytes (ESC/POS commands such as the drawer kick) to a Windows printer queue by
    /// name, bypassing the driver's rendering.
    /// </summary>
    internal static class RawPrinterHelper
    {
        /// <summary>
        /// Sequential Unicode layout matches DOC_INFO_1: document name, output file, then data
        /// type. Being a class, it is passed as a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class DocInfo
        {
            public string DocName;
            public string OutputFile;
            public string DataType;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string printerName, out IntPtr printer, IntPtr defaults);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr printer);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartDocPrinter(IntPtr printer, int level, [In] DocInfo docInfo);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndDocPrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool StartPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool EndPagePrinter(IntPtr printer);

        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool WritePrinter(IntPtr printer, byte[] bytes, int count, out int written);

        /// <summary>
        /// Sends the bytes as one RAW job of the given name; returns whether every byte reached the queue.
        /// </summary>
        public static bool SendBytesToPrinter(byte[] bytes, string printerName, string docName = "ZenbeNia")
        {
            // When the open fails there is no handle to close, so this returns before the try.
            if (!OpenPrinter(printerName, out var printer, IntPtr.Zero))
                return false;
            try
            {
                // Level 1 means the DocInfo is read as DOC_INFO_1. "RAW" sends the bytes to the
                // printer unchanged, and a null OutputFile leaves the queue's own port in use.
                if (!StartDocPrinter(printer, 1, new DocInfo { DocName = docName, DataType = "RAW" }))
                    return false;
                try
                {
                    // The results of these three calls are not checked; success is judged only by
                    // how many bytes were written.
                    StartPagePrinter(printer);
                    WritePrinter(printer, bytes, bytes.Length, out var written);
                    EndPagePrinter(printer);
                    return written == bytes.Length;
                }
                finally
                {
                    // Once the document has started it is always ended, even when the write fails,
                    // so no job is left open on the queue.
                    EndDocPrinter(printer);
                }
            }
            finally
            {
                ClosePrinter(printer);
            }
        }
    }
}

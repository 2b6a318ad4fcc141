using System;

namespace ZenbeNia.Hardware.BarcodeScanner
{
    /// <summary>
    /// Barcode scanner
    /// </summary>
    public interface IBarcodeScanner
    {
        /// <summary>
        /// Name of scanner
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Start up barcode scanner
        /// </summary>
        void Start(string setting);

        /// <summary>
        /// Stop barcode scan
        /// </summary>
        void Stop();

        /// <summary>
        /// Barcode scanned
        /// </summary>
        event Action<string> BarcodeScanned;

        /// <summary>
        /// Error reading input
        /// </summary>
        event Action<string> Error;
    }
}

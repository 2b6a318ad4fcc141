/*
 * Wraps a barcode scanner as a combo box entry; ToString returns the scanner's Name, so the list
 * displays that name.
 */
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;

namespace ZenbeNia.Public.AppLogic.ViewController.Settings
{
    class BarcodeScannerComboBoxItem
    {
        public BarcodeScannerComboBoxItem(IBarcodeScanner scanner)
        {
            Scanner = scanner;
        }

        public IBarcodeScanner Scanner { get; }

        public override string ToString()
        {
            return Scanner.Name;
        }
    }
}

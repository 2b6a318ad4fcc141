namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner
{
	/// <summary>
	/// Receives barcodes from the selected BarcodeScanner instance.
	/// </summary>
	public interface IBarcodeScannerListener
	{
		/// <summary>
		/// barcodeEntity tells whether the code is meant for products, customers or either.
		/// </summary>
		void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity);
	}
}

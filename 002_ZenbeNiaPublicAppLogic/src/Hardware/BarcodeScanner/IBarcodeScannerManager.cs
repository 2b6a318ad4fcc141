namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner
{
	/// <summary>
	/// Selects among scanners and also manages the camera and keyboard-entry scanners.
	/// </summary>
	public interface IBarcodeScannerManager : ISelectableHardware<IBarcodeScanner>
	{
		#region Cameras
		bool CameraScannerEnabled { get; set; }
		bool CameraScannerAvailable { get; }
		#endregion
		#region Keyboard entries
		bool KeyboardScannerEnabled { get; set; }
		bool KeyboardScannerAvailable { get; }
		#endregion

		/// <summary>
		/// Set to true to have the camera scanner start when registering in the app.
		/// </summary>
		bool AutoStartCameraScanner { get; set; }

		/// <summary>
		/// Flags value, so several symbologies can be enabled at once.
		/// </summary>
		CameraBarcodeSymbology CameraBarcodeSymbologies { get; set; }

		/// <summary>
		/// Starts the camera scanner.
		/// </summary>
		void StartCameraScanner();
		/// <summary>
		/// Listener that currently receives scanned barcodes.
		/// </summary>
		IBarcodeScannerListener GetCurrentListener();
		/// <summary>
		/// Starts the BarcodeScanner that is currently selected.
		/// </summary>
		void StartSelectedScanner();
		/// <summary>
		/// Stops the BarcodeScanner that is currently selected.
		/// </summary>
		void StopSelectedScanner();
		System.Threading.Tasks.Task StopSelectedScannerAsync();

		/// <summary>
		/// A string consisting of sets of 2 characters:
		/// The first character is replaced with the second character
		/// in each barcode the scanner hands off to the app.
		/// </summary>
		string ReplaceCharacters { get; set; }
		/// <summary>
		/// True while the selected scanner is running.
		/// </summary>
		bool Started { get; }
	}
}

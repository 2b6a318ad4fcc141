/*
 * Windows barcode scanner manager that sets up an HID scanner manager and a Datalogic scanner and
 * reports that camera and keyboard scanning are unavailable.
 */
using System;

using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Windows.Service.Hardware.Datalogic;

namespace ZenbeNia.Windows.Service.Hardware.BarcodeScanner
{
	public class BarcodeScannerManager : BarcodeScannerManagerBase
	{
		/// <summary>
		/// Holds the most recently constructed manager so that static callers can raise scan
		/// events; RaiseBarcodeScannedInstance requires a manager to have been constructed first,
		/// since until then this is null.
		/// </summary>
		private static BarcodeScannerManager _instance;

        public BarcodeScannerManager(ISettings settings, IViewService viewService, IMessageBox messageBox) :
            base(settings, viewService, messageBox)
        {
			_instance = this;

            Hid = new HidBarcodeScannerManager(settings, this);

            AddBarcodeScanner(new DatalogicScanner(settings, messageBox));
        }

        internal HidBarcodeScannerManager Hid { get; }

        public override bool CameraScannerAvailable => false;

        public override bool KeyboardScannerAvailable => false;

        /// <summary>
        /// Callers are expected to check CameraScannerAvailable, which is false here, before
        /// calling this.
        /// </summary>
        public override void StartCameraScanner()
        {
            throw new NotSupportedException();
        }

		public static void RaiseBarcodeScannedInstance(string barcode, BarcodeEntityType barcodeEntity)
		{
			_instance.RaiseBarcodeScanned(barcode, barcodeEntity);
		}

	}
}

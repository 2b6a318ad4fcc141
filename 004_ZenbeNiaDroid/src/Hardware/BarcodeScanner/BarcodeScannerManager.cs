/*
 * Links the app's barcode handling to Android: both camera and keyboard scanning are reported as
 * available, and a hardware scanner is registered whose callback leads into the same
 * scanned-barcode event. A camera scan opens the ZXing camera view on the current activity and
 * raises whatever text it returns.
 */
using ZenbeNia.Droid.Hardware.BarcodeScanner.CameraScanner;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.Model.Service;
using System.Threading.Tasks;
using ViewBase = ZenbeNia.Droid.Views.Framework.ViewBase;

namespace ZenbeNia.Droid.Hardware.BarcodeScanner
{
    public class BarcodeScannerManager : BarcodeScannerManagerBase
    {
        public override bool CameraScannerAvailable => true;

        public override bool KeyboardScannerAvailable => true;

        public BarcodeScannerManager
        (
            ISettings settings,
            IViewService viewService,
            IMessageBox messageBox) : base(settings, viewService, messageBox)
        {
            // The hardware scanner is given OnBarcodeScanned as its callback, so its reads are
            // raised with BarcodeEntityType.All, the same as camera reads.
            AddBarcodeScanner(new HardwareScanner.JalreraBarcodeScanner(OnBarcodeScanned));
        }

        /// <summary>
        /// Being async void, the caller cannot await this and gets no result. Every exception,
        /// including one from the camera view, is caught and dropped. An empty string from a
        /// cancelled scan, or from a permission request, is still raised as a barcode after the
        /// half-second delay.
        /// </summary>
        public override async void StartCameraScanner()
        {
            try
            {
                var barcode = await new CameraBarcodeScanner(ViewBase.Current).Start(CameraBarcodeSymbologies);

                await Task.Delay(500);

                RaiseBarcodeScanned(barcode, BarcodeEntityType.All);
            }
            catch
            {
            }
        }
        internal void OnBarcodeScanned(string barcode)
        {
            RaiseBarcodeScanned(barcode, BarcodeEntityType.All);
        }
    }
}

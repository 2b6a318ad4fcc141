/*
 * Runs one camera scan through ZXing and returns its text. If Android asks for a permission
 * rationale, it requests camera and flashlight permissions and returns an empty string without
 * scanning. Otherwise it turns the symbology flags into ZXing formats, starts the laser overlay,
 * waits for the scan and stops the overlay. The constructor must run first, because it initializes
 * the ZXing scanner with the activity's application.
 */
using Android;
using Android.App;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZXing;
using ZXing.Mobile;

namespace ZenbeNia.Droid.Hardware.BarcodeScanner.CameraScanner
{
    public class CameraBarcodeScanner
    {
        readonly Activity _activity;
        public CameraBarcodeScanner(Activity activity)
        {
            _activity = activity;
            MobileBarcodeScanner.Initialize(_activity.Application);
        }

        internal async System.Threading.Tasks.Task<string> Start(CameraBarcodeSymbology cameraBarcodeSymbologies)
        {
            // ShouldShowRequestPermissionRationale returning true for either permission leads only
            // to a permission request, with the code that PermissionsConfirmationDialog also uses.
            // The caller gets an empty string and must start the scan again once permission is
            // granted.
            if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale
                (
                _activity,
                Manifest.Permission.Camera)
                ||
                AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale
                (
                _activity,
                Manifest.Permission.Flashlight))
            {
                AndroidX.Core.App.ActivityCompat.RequestPermissions
                    (_activity,
                    new[] {
                        Manifest.Permission.Camera,
                        Manifest.Permission.Flashlight},
                    PermissionsConfirmationDialog.REQUEST_CAMERA_PERMISSION);
                return string.Empty;
            }

            var options = new MobileBarcodeScanningOptions();
            var barcodeFormats = new System.Collections.Generic.List<BarcodeFormat>();
            // Each option flag covers a family of formats: Ean also enables EAN-8, and Code
            // also enables Code 39.
            if (cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Ean))
            {
                barcodeFormats.Add(BarcodeFormat.EAN_8);
                barcodeFormats.Add(BarcodeFormat.EAN_13);
            }
            if(cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Code))
            {
                barcodeFormats.Add(BarcodeFormat.CODE_39);
                barcodeFormats.Add(BarcodeFormat.CODE_128);
            }
            // The Upc flag adds only UPC-A. For example, Ean | Qr gives EAN-8, EAN-13 and QR_CODE.
            if (cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Upc))
            {
                barcodeFormats.Add(BarcodeFormat.UPC_A);
            }
            if (cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Interleaved2of5))
            {
                barcodeFormats.Add(BarcodeFormat.ITF);
            }
            if (cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Qr))
            {
                barcodeFormats.Add(BarcodeFormat.QR_CODE);
            }
            if (cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.DataMatrix))
            {
                barcodeFormats.Add(BarcodeFormat.DATA_MATRIX);
            }
            if (cameraBarcodeSymbologies.HasFlag(CameraBarcodeSymbology.Pdf417))
            {
                barcodeFormats.Add(BarcodeFormat.PDF_417);
            }
            options.PossibleFormats = barcodeFormats;
            var scanner = new MobileBarcodeScanner();
            // The overlay's laser animation starts before Scan, so it is already running when the
            // camera view appears.
            var overlay = new CameraBarcodeScannerOverlay(scanner, _activity);
            overlay.Start();
            scanner.UseCustomOverlay = true;
            scanner.CustomOverlay = overlay;

            var result = await scanner.Scan(options);
            overlay.Stop();
            // A null result, such as a cancelled scan, becomes an empty string, so callers never
            // receive null.
            return result?.Text ?? string.Empty;
        }
    }
}

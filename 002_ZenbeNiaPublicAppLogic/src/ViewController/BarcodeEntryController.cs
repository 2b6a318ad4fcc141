/*
 * Drives a barcode entry screen where a barcode arrives either typed into a text box and confirmed
 * with Accept, or through the scanner manager. Both routes end at HandleBarcode, which hands the
 * text to the subclass's OnBarcodeScanned. ViewLoaded wires the controls, ViewDidShow decides
 * whether to start the camera scanner automatically or offer a button, and busy-state changes lock
 * and unlock the inputs.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public abstract class BarcodeEntryController : ViewControllerBase<IBarcodeEntryView>, IBarcodeScannerListener
    {
        readonly IBarcodeScannerManager _barcodeScanner;

        /// <summary>
        /// Set after the first automatic start, so the camera scanner starts on its own at most
        /// once per controller even if ViewDidShow runs again when the view reappears.
        /// </summary>
        bool _hasAutoStartedCameraScanner;

        protected BarcodeEntryController(IViewService viewService, IMessageBox messageBox, IBarcodeScannerManager barcodeScanner) : base(viewService, messageBox)
        {
            _barcodeScanner = barcodeScanner;
        }

        /// <summary>
        /// Set by ViewClosed, so subclasses can check it before touching a view that is gone.
        /// </summary>
        protected bool ViewIsClosed { get; private set; }

        protected abstract void OnBarcodeScanned(string barcode);

        public override void ViewClosed()
        {
            // Set before the base call, so the flag is already true while base close handling
            // runs.
            ViewIsClosed = true;
            base.ViewClosed();
        }

        protected override void ViewLoaded()
        {
            View.Busy.Visible = false;

            View.Cancel.Text = "Cancel";

            View.Cancel.Clicked += (s, e) => Cancel();

            View.StartCameraScan.Clicked += (s, e) => { _barcodeScanner.StartCameraScanner(); };

            View.ManualBarcode.Label = "Scan or Enter Barcode";
            View.ManualBarcode.Hint = "1234567890";
            View.ManualBarcode.KeyboardType = TextBoxKeyboard.Integer;
            View.ManualBarcode.Changed += (s, e) => UpdateAcceptManualBarcode();
            View.ManualBarcodeAccept.Text = "Accept";
            View.ManualBarcodeAccept.Clicked += (s, e) => HandleBarcode(View.ManualBarcode.Text, BarcodeEntityType.All);

            // Initial evaluation, so Accept starts disabled while the text box is empty.
            UpdateAcceptManualBarcode();
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();

            // Auto-start needs all four conditions; the early return skips the button update
            // below, so the start button stays hidden while the scanner runs.
            if (!_hasAutoStartedCameraScanner && _barcodeScanner.AutoStartCameraScanner && _barcodeScanner.CameraScannerAvailable && _barcodeScanner.CameraScannerEnabled)
            {
                View.StartCameraScan.Visible = false;
                _barcodeScanner.StartCameraScanner();
                _hasAutoStartedCameraScanner = true;
                return;
            }

            // On any later show, the manual start button is shown only when the camera scanner is
            // both available and enabled.
            View.StartCameraScan.Visible = _barcodeScanner.CameraScannerAvailable && _barcodeScanner.CameraScannerEnabled;
        }

        protected virtual void Cancel()
        {
            PopViewController();
        }

        private void UpdateAcceptManualBarcode()
        {
            // Accept is enabled only when not busy and the text holds something other than spaces;
            // for example "  " becomes "" and disables it. A null Text yields null, which also
            // disables it.
            View.ManualBarcodeAccept.Enabled = !IsBusy && !string.IsNullOrEmpty(View.ManualBarcode.Text?.Replace(" ", "").Trim());
        }

        /// <summary>
        /// The manual Accept passes the typed text as it is, spaces included; the space stripping
        /// above only decides whether Accept is enabled.
        /// </summary>
        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            OnBarcodeScanned(barcode);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            // Cancel and the text box are locked while busy, and Accept is recomputed because its
            // state also depends on IsBusy.
            View.Cancel.Enabled = !IsBusy;
            View.ManualBarcode.Enabled = !IsBusy;

            View.Busy.Visible = IsBusy;
            UpdateAcceptManualBarcode();
        }
    }
}

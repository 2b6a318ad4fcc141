using Android.App;
using Android.OS;
using Android.Views;
using Android.Runtime;
using Android.Content;
using Android.Widget;
using System;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Droid.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.Views.Framework
{
    /// <summary>
    /// Provides an activity base that hooks key dispatch into the barcode scanner manager resolved
    /// in OnCreate. The selected scanner's trigger key fires a scan. Otherwise, when keyboard
    /// scanning was enabled at creation and no text field has focus, letter and digit key-downs are
    /// buffered and Enter passes the buffer to OnBarcodeScanned.
    /// </summary>
    public abstract class ViewBaseWithScanning<T> : ViewBase<T> where T : IView
    {
        private BarcodeScannerManager _barcodeScanner;
        private string _barcode = string.Empty;
        private bool _hardwareScannerEnabled;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                _barcodeScanner = IoC.Resolve<IBarcodeScannerManager>() as BarcodeScannerManager
                    ?? throw new Exception("Failed to resolve " + typeof(BarcodeScannerManager));

                // The setting is read once here, so later changes to it are not seen by this
                // instance.
                _hardwareScannerEnabled =  _barcodeScanner.KeyboardScannerEnabled;
            }
            catch (Exception ex)
            {
                LogManager
                    .Get<ViewBaseWithScanning<T>>()
                    .Exception(nameof(OnCreate), ex);
            }
        }

        /// <summary>
        /// Unlike the dialog version, this tests the setting before focus and takes characters from
        /// key-down events. Key-up events fall through to the base activity.
        /// </summary>
        public override bool DispatchKeyEvent(KeyEvent e)
        {
            // Check if this is trigger to start barcode scanner module
            if (e.Action == Android.Views.KeyEventActions.Down && _barcodeScanner.Selected.CanTrigger && (int)e.KeyCode == _barcodeScanner.Selected.TriggerKeyCode)
            {
                _barcodeScanner.Selected.Trigger();

                return true;
            }

            // If setting is off we stuck with the normal behaviour
            if (!_hardwareScannerEnabled)
                return base.DispatchKeyEvent(e);

            // Do not touch hardware keypress if any text input is selected
            var currentFocus = CurrentFocus;
            if (currentFocus is AutoCompleteTextView || currentFocus is EditText)
                return base.DispatchKeyEvent(e);

            if (e.Action == KeyEventActions.Down)
            {
                if (e.KeyCode == Keycode.Enter)
                {
                    // Keys 7, 1, 2 followed by Enter report "712" and reset the buffer. Enter with
                    // nothing buffered is consumed silently.
                    if (!string.IsNullOrEmpty(_barcode))
                    {
                        _barcodeScanner?.OnBarcodeScanned(_barcode);
                        _barcode = string.Empty;
                    }

                    return true;
                }
                else
                {
                    // Non-printable keys map to 0 and, like punctuation, are passed on rather than
                    // buffered.
                    var c = (char)e.GetUnicodeChar(e.MetaState);

                    if (char.IsLetterOrDigit(c))
                    {
                        _barcode += c;
                        return true;
                    }
                }
            }

            return base.DispatchKeyEvent(e);
        }
    }
}

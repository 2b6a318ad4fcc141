/*
 * Provides a dialog base whose dialogs route hardware key presses to the barcode scanner manager
 * resolved from IoC. The constructor resolves the manager, and OnCreateDialog hands it to the
 * nested ScanningDialog. That dialog's DispatchKeyEvent either fires the selected scanner's
 * trigger or, when keyboard scanning is on and no text field has focus, buffers letter and digit
 * keys until Enter raises the collected code.
 */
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
using AndroidX.AppCompat.App;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Droid.Views.Framework
{
    /// <summary>
    /// Base view class. Implements dialog shown by surrounding activity
    /// </summary>
    public abstract class ScanningDialogViewBase<T> : DialogViewBase<T> where T : IView
    {
        /// <summary>
        /// Shared with every dialog this view creates, and left unset if resolution fails.
        /// </summary>
        private BarcodeScannerManager _barcodeScanner;

        public ScanningDialogViewBase()
        {
            Init();
        }

        /// <summary>
        /// Resolution failures are logged rather than thrown, so construction still completes. This
        /// includes a manager that is not a BarcodeScannerManager.
        /// </summary>
        private void Init()
        {
            try
            {
                _barcodeScanner = IoC.Resolve<IBarcodeScannerManager>() as BarcodeScannerManager
                    ?? throw new Exception("Failed to resolve " + typeof(BarcodeScannerManager));
            }
            catch (Exception ex)
            {
                LogManager
                    .Get(GetType())
                    .Exception(nameof(Init), ex);
            }
        }

        /// <summary>
        /// Each new dialog receives the manager that the constructor resolved once.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new ScanningDialog(Activity, _barcodeScanner);
        }

        private class ScanningDialog : AppCompatDialog
        {
            private BarcodeScannerManager _barcodeScanner;
            /// <summary>
            /// Holds the characters collected from key-up events since the last Enter.
            /// </summary>
            private string _barcode = string.Empty;

            public ScanningDialog(Context context, BarcodeScannerManager barcodeScanner) : base(context)
            {
                _barcodeScanner = barcodeScanner;
            }

            /// <summary>
            /// The trigger check runs before the focus test, so the trigger key works even while a
            /// text field has focus.
            /// </summary>
            public override bool DispatchKeyEvent(KeyEvent e)
            {
                // Check if this is trigger to start barcode scanner module
                if (e.Action == Android.Views.KeyEventActions.Down && _barcodeScanner.Selected.CanTrigger && (int)e.KeyCode == _barcodeScanner.Selected.TriggerKeyCode)
                {
                    _barcodeScanner.Selected.Trigger();

                    return true;
                }

                // Do not touch hardware keypress if any text input is selected
                var currentFocus = CurrentFocus;
                if (currentFocus is AutoCompleteTextView || currentFocus is EditText)
                    return base.DispatchKeyEvent(e);

                // If setting is off we stuck with the normal behaviour
                if(!_barcodeScanner.KeyboardScannerEnabled)
                    return base.DispatchKeyEvent(e);

                // Characters are added on key-up. The matching key-down is consumed below, so
                // letters, digits and Enter do not also reach the base dialog. Typing A, 1, Enter
                // raises "A1" with BarcodeEntityType.All and empties the buffer.
                if (e.Action == KeyEventActions.Up)
                {
                    if (e.KeyCode == Keycode.Enter)
                    {
                        // Enter with an empty buffer is swallowed without raising anything.
                        if (!string.IsNullOrEmpty(_barcode))
                        {
                            _barcodeScanner.RaiseBarcodeScanned(_barcode, BarcodeEntityType.All);
                            _barcode = string.Empty;
                        }

                        return true;
                    }
                    else
                    {
                        // GetUnicodeChar applies the meta state, so Shift yields upper case. Keys
                        // with no printable character give 0, which fails the test and falls
                        // through to the base dialog.
                        var c = (char)e.GetUnicodeChar(e.MetaState);

                        if (char.IsLetterOrDigit(c))
                        {
                            _barcode += c;
                            return true;
                        }
                    }
                }
                else if (e.Action == KeyEventActions.Down)
                {
                    if (e.KeyCode == Keycode.Enter)
                    {
                        return true;
                    }
                    else
                    {
                        var c = (char)e.GetUnicodeChar(e.MetaState);

                        if (char.IsLetterOrDigit(c))
                        {
                            return true;
                        }
                    }
                }

                return base.DispatchKeyEvent(e);
            }
        }
    }
}

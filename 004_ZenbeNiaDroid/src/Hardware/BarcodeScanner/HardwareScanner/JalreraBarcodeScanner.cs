/*
 * Receives barcodes from the device's built-in scanner through the system clipboard. Start
 * subscribes to clipboard changes and sets the device's scan result mode through the lazily
 * fetched DAL, and each non-empty clip text is passed to the callback given to the constructor.
 * Stop unsubscribes and drops the clipboard manager, so a later Start subscribes again. Trigger
 * and StopAsync do nothing.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Com.Jalrera.Dal;
using Com.Jalrera.Neptunelite.Api;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.Droid.Hardware.BarcodeScanner.HardwareScanner
{
    internal class JalreraBarcodeScanner : IBarcodeScanner
    {
        private readonly ILogger _logger = LogManager.Get<JalreraBarcodeScanner>();
        private readonly Action<string> _onBarcodeScanned;
        private ClipboardManager? _clipboardManager;
        private IDAL? _dal = null;
        private bool _isOpen = false;

        public JalreraBarcodeScanner(Action<string> onBarcodeScanned)
        {
            _onBarcodeScanned = onBarcodeScanned;
        }

        public bool RespondsToCameraButton => true;

        #region ISelectableHardwareItem Members

        public string Name => "JALRERA";

        public bool HasConfigController => false;

        public bool CanTrigger => true;

        public int TriggerKeyCode => 0x08A;

        public bool ConfigIsValid()
        {
            return true;
        }

        public BarcodeScannerConfigureController? CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return null;
        }

        #endregion

        #region IBarcodeScanner Members

        public void Start()
        {
            // A non-null manager means Start has already subscribed, so returning here keeps a
            // second Start from attaching the handler twice.
            if (_clipboardManager is not null)
            {
                return;
            }

            _clipboardManager = (ClipboardManager?)Application.Context.GetSystemService(Context.ClipboardService);
            // If the service lookup yields null, nothing is subscribed and the field stays null,
            // so the next Start tries again.
            if (_clipboardManager is not null)
            {
                _clipboardManager.PrimaryClipChanged += _clipboardManager_PrimaryClipChanged;
            }
            var dal = GetDal();
            dal?.Sys?.SetScanResultMode(2);
        }

        private void _clipboardManager_PrimaryClipChanged(object? sender, EventArgs e)
        {
            // Empty clip text is ignored, so clearing the clipboard does not report an empty
            // barcode.
            if (string.IsNullOrEmpty(_clipboardManager.Text))
            {
                return;
            }
            _onBarcodeScanned?.Invoke(_clipboardManager.Text);
        }

        public void Stop()
        {
            if (_clipboardManager is null)
            {
                return;
            }
            _clipboardManager.PrimaryClipChanged -= _clipboardManager_PrimaryClipChanged;
            // Clearing the field after unsubscribing lets the next Start pass its guard and
            // subscribe again.
            _clipboardManager = null;
        }

        #endregion

        private IDAL GetDal()
        {
            // The DAL is fetched once and cached for the life of this instance, including across
            // Stop and Start.
            if (_dal is null)
            {
                _dal = NeptuneLiteUser.Instance.GetDal(Application.Context);
            }
            return _dal;
        }

        #region ICameraSensor Members

        public void Trigger()
        {
        }
        public Task StopAsync()
        {
            return Task.CompletedTask;
        }
        #endregion
    }
}

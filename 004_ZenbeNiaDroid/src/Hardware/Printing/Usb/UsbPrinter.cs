/*
 * Implements a USB ESC/POS printer on top of EscPosPrinterBase. Send repeats the print data for
 * the stored copy count and passes it to SendData. SendData looks for exactly one printer-like USB
 * device and asks Android for permission to use it. The bytes are not written in this class: they
 * go to one static UsbPermissionReceiver, registered for the permission broadcast, and SendData
 * completes as soon as the request is made. Per-printer settings come from a
 * PrinterSettingsHelper, which feeds both the data builder and the configuration screen.
 */
using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;
using Newtonsoft.Json;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Logic.Receipt;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.Droid.Hardware.Printing.Usb
{
    public class UsbPrinter : EscPosPrinterBase
    {
        /// <summary>
        /// The same action string is used for the intent filter and the broadcast intent. This lets
        /// the receiver registered in SendData match the PendingIntent given to RequestPermission.
        /// </summary>
        public const string ACTION_USB_PERMISSION = "com.android.example.USB_PERMISSION";
        /// <summary>
        /// One receiver serves every UsbPrinter instance. It is created lazily under _syncObj.
        /// </summary>
        private static UsbPermissionReceiver _usbPermissionReceiver;
        private static readonly object _syncObj = new object();

        private readonly PrinterSettingsHelper<UsbPrinterPrinterSettings> _settingsHelper;

        public override bool HasConfigController => true;

        public UsbPrinter(
            IMessageBox messageBox,
            ISyncService syncService,
            IUserSession userSession,
            IImageCache imageCache,
            ISettings settings,
            IStoreManager storeManager,
            ISystemSettings systemSettings)
            : base(
                messageBox,
                syncService,
                userSession,
                imageCache,
                storeManager,
                systemSettings,
                "USB ESC/POS")
        {
            _settingsHelper = new PrinterSettingsHelper<UsbPrinterPrinterSettings>(this, settings);
        }

        /// <summary>
        /// Returns the first interface whose class is Printer. Returns null for a null device or
        /// when no interface matches.
        /// </summary>
        private static UsbInterface FindPrinterInterface(UsbDevice device)
        {
            if (device == null)
            {
                return null;
            }

            for (var i = 0; i < device.InterfaceCount; i++)
            {
                var intf = device.GetInterface(i);
                if (intf.InterfaceClass == UsbClass.Printer)
                {
                    return intf;
                }
            }
            return null;
        }

        protected override async Task Send(TargetPrinter printer, byte[] bytes)
        {
            var settings = _settingsHelper.GetSettings(printer);
            // The copy count from this printer's stored settings is passed with the data to
            // DuplicateBytes.
            await SendData(DuplicateBytes(bytes, settings.Copies));
        }

        private Task SendData(byte[] bytes)
        {
            // Uses the current view as the Android context, so a view must be active.
            var usbManager = (UsbManager)ViewBase.Current.GetSystemService(Context.UsbService);
            var printerDevices = new System.Collections.Generic.List<UsbDevice>();
            // If the manager or its device list is null, nothing is sent and the task still
            // completes without error.
            if (usbManager != null && usbManager.DeviceList != null)
            {
                foreach (var kvp in usbManager.DeviceList)
                {
                    var d = kvp.Value;
                    // A device qualifies in three cases: class PerInterface with a printer
                    // interface, subclass zero with a printer interface, or device class Printer.
                    // For example, a composite device of class PerInterface with a printer
                    // interface at index 1 is included.
                    if ((d.DeviceClass == UsbClass.PerInterface && FindPrinterInterface(d) != null) ||
                        (d.DeviceSubclass == (UsbClass)0 && FindPrinterInterface(d) != null) ||
                        (d.DeviceClass == UsbClass.Printer))
                    {
                        printerDevices.Add(d);
                    }
                }
                // Exactly one matching device must be attached. None, or two or more, throws
                // before any permission request.
                if (printerDevices.Count == 0)
                {
                    throw new Exception("No USB printer found");
                }
                if (printerDevices.Count > 1)
                {
                    throw new Exception("Too many USB printers found");
                }

                // The lock only guards creation of the receiver. The AddBytes and registration
                // calls below run outside it.
                lock (_syncObj)
                {
                    if (_usbPermissionReceiver == null)
                        _usbPermissionReceiver = new UsbPermissionReceiver();
                }

                _usbPermissionReceiver.AddBytes(bytes);
                var filter = new IntentFilter(ACTION_USB_PERMISSION);
                // The package is set on the intent, and the Mutable flag lets the system add the
                // permission result extras to it.
                var permissionIntent = PendingIntent.GetBroadcast(ViewBase.Current, 0, new Intent(ACTION_USB_PERMISSION).SetPackage(ViewBase.Current.PackageName), PendingIntentFlags.Mutable);
                ViewBase.Current.RegisterReceiver(_usbPermissionReceiver, filter);
                usbManager.RequestPermission(printerDevices.First(), permissionIntent);
            }
            // The returned task does not wait for the permission answer or for printing.
            return Task.CompletedTask;
        }

        protected override IPrinterDataBuilder CreatePrinterDataBuilder(TargetPrinter printer)
        {
            var settings = _settingsHelper.GetSettings(printer);
            // The builder takes its width, margins and barcode type from this printer's stored
            // settings.
            return new Public.AppLogic.Hardware.PrinterDataBuilders.EscPosDataBuilder(
                settings.CharacterWidth,
                settings.TopMargin,
                settings.BottomMargin,
                settings.BarcodeType);
        }

        /// <summary>
        /// Returns true for every target printer.
        /// </summary>
        public override bool CanOpenCashDrawer(TargetPrinter printer)
        {
            return true;
        }

        public override PrinterSettingsViewController CreateConfigureController(
            IViewService viewService,
            IMessageBox messageBox)
        {
            return new UsbPrinterSettingsViewController(viewService, messageBox, _settingsHelper);
        }

        /// <summary>
        /// Accepts every configuration without checking it.
        /// </summary>
        public override bool ConfigIsValid(TargetPrinter printer)
        {
            return true;
        }

        /// <summary>
        /// Uses the settings passed in rather than the stored ones. It goes straight to SendData,
        /// so no copy duplication is applied.
        /// </summary>
        internal async Task Test(UsbPrinterPrinterSettings settings)
        {
            await SendData(
                BuildTest(
                    settings.CharacterWidth,
                    settings.TopMargin,
                    settings.BottomMargin,
                    settings.BarcodeType,
                    settings.StartBytes,
                    settings.EndBytes));
        }

        protected override EscPosPrinterSettingsBase GetSettings(
            TargetPrinter printer)
        {
            return _settingsHelper.GetSettings(printer);
        }
    }
}

/*
 * Android printer manager that creates each supported printer at construction and registers it
 * with the base class, which receives only the settings. Each printer gets just the services it
 * needs from the constructor parameters. The network, USB and Bluetooth printers take the same
 * seven services. The kitchen display printer takes five, with no image cache or system settings.
 * Only the JALRERA printer receives the lookup service and the HTML barcode generator.
 */
using ZenbeNia.Droid.Hardware.Printing.Bluetooth;
using ZenbeNia.Droid.Hardware.Printing.Usb;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter.NetworkPrinter;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.RemoteDisplay.KitchenDisplay;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Droid.Hardware.Printing;

/// <summary>
/// The order of registration sets the order of the printer types: network, USB, Bluetooth,
/// kitchen display, then the JALRERA terminal's built-in printer.
/// </summary>
public class PrinterManager : PrinterManagerBase
{
    public PrinterManager(IMessageBox messageBox, ISyncService syncService, IUserSession userSession,
        IImageCache imageCache, ISettings settings, IStoreManager storeManager,
        ISystemSettings systemSettings, ILookupService lookupService,
        IPrinterHtmlBarcodeGenerator printerHtmlBarcodeGenerator)
        : base(settings)
    {
        AddPrinter(new NetworkEscPosPrinter(messageBox, syncService, userSession, imageCache, settings, storeManager, systemSettings));
        AddPrinter(new UsbPrinter(messageBox, syncService, userSession, imageCache, settings, storeManager, systemSettings));
        AddPrinter(new BluetoothPrinter(messageBox, syncService, userSession, imageCache, settings, storeManager, systemSettings));
        AddPrinter(new KitchenDisplayPrinter(messageBox, syncService, userSession, storeManager, settings));
        AddPrinter(new JalreraPrinter(syncService, lookupService, userSession, systemSettings, storeManager, settings, imageCache, printerHtmlBarcodeGenerator));
    }
}

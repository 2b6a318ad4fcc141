using System;
using System.Drawing.Printing;
using System.Linq;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Printing.EscPosPrinter.NetworkPrinter;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.RemoteDisplay.KitchenDisplay;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Windows.Hardware.Printing.Image;
using ZenbeNia.Windows.Hardware.Printing.SerialEscPos;

namespace ZenbeNia.Windows.Hardware.Printing;

/// <summary>
/// The Windows printers: network and serial ESC/POS, each printer installed in Windows (drawn as
/// an image), then the kitchen display.
/// </summary>
internal class PrinterManager : PrinterManagerBase
{
    private static readonly string[] SoftwarePrinters = { "PDF", "XPS", "OneNote", "Fax" };

    public PrinterManager(IMessageBox messageBox, ISyncService syncService, IUserSession userSession,
        IImageCache imageCache, ISettings settings, IStoreManager storeManager,
        ISystemSettings systemSettings, ILookupService lookupService, IExtendedSettingsHelper extendedSettingsHelper)
        : base(settings)
    {
        AddPrinter(new NetworkEscPosPrinter(messageBox, syncService, userSession, imageCache, settings, storeManager, systemSettings));
        AddPrinter(new SerialEscPosPrinter(messageBox, syncService, userSession, imageCache, settings, storeManager, systemSettings));

        try
        {
            foreach (string name in PrinterSettings.InstalledPrinters)
                AddPrinter(new ImagePrinter(name, settings, lookupService, syncService, userSession, storeManager, imageCache, systemSettings, extendedSettingsHelper));
        }
        catch (Exception ex)
        {
            LogManager.Get<PrinterManager>().Exception("Failed to load printers", ex);
        }

        AddPrinter(new KitchenDisplayPrinter(messageBox, syncService, userSession, storeManager, settings));
    }

    /// <summary>
    /// False when Windows cannot list its printers, which happens when the spooler service is stopped.
    /// </summary>
    public static bool ServiceAvailable
    {
        get
        {
            try
            {
                _ = PrinterSettings.InstalledPrinters.Count;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Printers that only write files (PDF, XPS, OneNote, fax) and cannot reach a drawer or a label.
    /// </summary>
    public static bool IsSoftwarePrinter(object name)
    {
        var text = name?.ToString() ?? string.Empty;
        return SoftwarePrinters.Any(s => text.IndexOf(s, StringComparison.OrdinalIgnoreCase) >= 0);
    }
}

/*
 * Base class for the dynamic view controller that configures a barcode scanner, carrying a
 * KonamiMode flag that only this assembly can set.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;

namespace ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;

public abstract class BarcodeScannerConfigureController : DynamicViewController
{
    public bool KonamiMode { get; internal set; }

    protected BarcodeScannerConfigureController(IViewService viewService, IMessageBox messageBox) : base(viewService, messageBox)
    {
    }
}

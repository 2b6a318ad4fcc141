/*
 * Cash drawer that opens through the receipt printer, taking the printer from the printer manager
 * at each call.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using System;

namespace ZenbeNia.Public.AppLogic.Hardware.CashDrawer;

public class ReceiptPrinterCashDrawer(IPrinterManager printerManager) : ICashDrawer, ISelectableHardwareItem
{
    private readonly IPrinterManager _printerManager = printerManager;

    public string Name => "Receipt Printer";

    /// <summary>
    /// True only when a receipt printer is returned and it says it can open the drawer; a null
    /// printer gives false.
    /// </summary>
    public bool CanOpen => _printerManager.GetPrinterOrNone(TargetPrinter.Receipt)?.CanOpenCashDrawer(TargetPrinter.Receipt) is true;

    public CashDrawerConfigureController CreateConfigureController(Platform.IViewService viewService, Platform.IMessageBox messageBox)
    {
        throw new NotSupportedException();
    }

    public bool HasConfigController => false;

    public bool ConfigIsValid()
    {
        return true;
    }

    public void Open()
    {
        // The null-forgiving operator assumes a receipt printer exists; if none is returned, this
        // throws a NullReferenceException.
        _printerManager.GetPrinterOrNone(TargetPrinter.Receipt)!.OpenCashDrawer(TargetPrinter.Receipt);
    }
}

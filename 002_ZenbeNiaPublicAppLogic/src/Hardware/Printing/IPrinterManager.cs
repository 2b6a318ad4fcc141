/*
 * Takes printers through AddPrinter, resolves them by TargetPrinter, and configures and saves the
 * printer for a slot. The lookups differ in return shape: GetPrinter and GetPrinterOrNone return
 * only an IPrinter, while GetPrinterSafe and GetPrinterReceiptIfNone pair the printer with a
 * TargetPrinter. ShowConfigure and Save both take the printer as an untyped object.
 */
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public interface IPrinterManager
    {
        void AddPrinter(IPrinter printer);
        bool HasPrinter(TargetPrinter printerType);
        IPrinter GetPrinter(TargetPrinter printerType);
        IPrinter GetPrinterOrNone(TargetPrinter printerType);
        System.Tuple<IPrinter, TargetPrinter> GetPrinterSafe(TargetPrinter printerType);
        System.Tuple<IPrinter, TargetPrinter> GetPrinterReceiptIfNone(TargetPrinter printerType);

        IEnumerable<IPrinter> Printers { get; }

        PrinterSettingsViewController ShowConfigure(
            IViewService viewService, 
            IMessageBox messageBox,
            object printer,
            TargetPrinter printerType, 
            bool konamiMode);

        void Save(TargetPrinter printerType, object printer);
    }
}

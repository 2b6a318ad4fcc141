/*
 * Builds the list of cash drawers the base manager offers: a serial-port drawer first, then one
 * printer-driven drawer for each installed Windows printer that the printer manager does not flag
 * as a software printer. If listing the printers throws, the error is logged, and any drawers
 * added before the failure stay registered.
 */
using System;
using System.Drawing.Printing;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Windows.Hardware.Printing;

namespace ZenbeNia.Windows.Service.Hardware.CashDrawer
{
    internal class CashDrawerManager : CashDrawerManagerBase
    {
        private readonly ILogger _log = LogManager.Get<CashDrawerManager>();

        public CashDrawerManager(IPrinterManager printerManager, ISettings settings, IMessageBox messageBox) : base(printerManager, settings)
        {
            Add(new SerialPortCashDrawer(settings, messageBox));

            try
            {
                foreach (var name in PrinterSettings.InstalledPrinters)
                {
                    if (!PrinterManager.IsSoftwarePrinter(name))
                        Add(new PrinterCashDrawer(name.ToString()));
                }
            }
            catch (Exception ex)
            {
                _log.Exception("Failed to load printer", ex);
            }
        }
    }
}

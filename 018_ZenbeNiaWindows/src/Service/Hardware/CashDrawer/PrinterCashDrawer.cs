/*
 * Represents a cash drawer wired behind a printer. Opening it sends the ESC/POS open-drawer bytes
 * straight to the named Windows printer as raw data. It has no settings, so it always reports
 * itself valid and able to open.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.PrinterDataBuilders;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Windows.Service.Hardware.Printing;

namespace ZenbeNia.Windows.Service.Hardware.CashDrawer
{
    internal class PrinterCashDrawer : ICashDrawer
    {
        private readonly string _name;

        public PrinterCashDrawer(string name)
        {
            _name = name;
        }

        public string Name => _name+" (Printer)";

        public bool CanOpen => true;

        public bool HasConfigController => false;
        public bool ConfigIsValid() => true;

        /// <summary>
        /// Throws, since HasConfigController is false and there is nothing to configure.
        /// </summary>
        public CashDrawerConfigureController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            throw new NotSupportedException();
        }

        public void Open()
        {
            RawPrinterHelper.SendBytesToPrinter(EscPosDataBuilder.OpenCashDrawer, _name);
        }
    }
}

/*
 * Shows the amount and payment type of a finished refund, and sets Payment before the view loads.
 * The New Sale button may print a receipt, then commits the sale, starts a new one and returns to
 * the sales screen. A cash refund opens the cash drawer when supported. The PrintDisplay system
 * setting shapes the receipt option unless there is no receipt printer.
 */
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using ProductDiscountType = ZenbeNia.Public.Model.ProductDiscountType;
using PrintDisplaySettings = ZenbeNia.Public.Model.PrintDisplaySettings;
using Printing = ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class RefundCompleteController : ViewControllerBase<IRefundCompleteView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ICashDrawerManager _cashDrawerManager;
        private readonly Hardware.Printing.IPrinterManager _printerManager;
        private readonly AppLogic.Settings.ISystemSettings _systemSettings;

        public RefundCompleteController(
            ISaleManager saleManager,
            Platform.IViewService viewService,
            Platform.IMessageBox messageBox,
            ICashDrawerManager cashDrawerManager,
            Hardware.Printing.IPrinterManager printerManager,
            AppLogic.Settings.ISystemSettings systemSettings) : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _cashDrawerManager = cashDrawerManager;
            _printerManager = printerManager;
            _systemSettings = systemSettings;
        }

        public Payment Payment { get; set; }

        protected override void ViewLoaded()
        {
            View.AmountRefundedLabel.Text = "Amount Refunded";
            // The amount is negated for display, so a Payment.Amount of -15 shows as a formatted
            // 15 followed by the payment type.
            View.AmountRefunded.Text = Finance.Format(-Payment.Amount) + " (" + Payment.TypeToString() + ")";
            View.Title = "Refund Completed";

            View.Ok.Text = "New Sale";
            View.Ok.Clicked += (s, e) =>
            {
                // Printing here needs the box both shown and ticked, so the Always case, which
                // hides the box after printing at load, doesn't print a second time.
                if (View.PrintReceipt.Visible && View.PrintReceipt.Checked)
                {
                    PrintReceipt();
                }

                // The receipt is printed before the sale is committed and replaced, because
                // PrintReceipt reads _saleManager.Sale.
                _saleManager.CommitMutationAsync();
                _saleManager.NewSale();
                ViewControllerCoodinator.PopToSales(ViewService, _systemSettings);
            };
            // The drawer opens as soon as the view loads, before any button is pressed.
            if (Payment?.Type == PaymentType.Cash)
            {
                _cashDrawerManager.OpenSelectedIfSupported();
            }

            View.PrintReceipt.Text = "Print Receipt";
            // With no receipt printer, the check box is hidden and cleared, and the PrintDisplay
            // setting is never consulted.
            if (_printerManager.GetPrinter(Hardware.Printing.TargetPrinter.Receipt) == null)
            {
                View.PrintReceipt.Visible = false;
                View.PrintReceipt.Checked = false;
                return;
            }

            switch (_systemSettings.Values.PrintDisplay)
            {
                // Any other PrintDisplay value leaves the check box as the view provides it.
                default:
                    // do nothing
                    break;
                case PrintDisplaySettings.Never:
                    View.PrintReceipt.Visible = false;
                    View.PrintReceipt.Checked = false;
                    break;
                case PrintDisplaySettings.Always:
                    View.PrintReceipt.Visible = false;
                    View.PrintReceipt.Checked = false;
                    // Always prints at load and hides the box, so the user can't turn printing
                    // off.
                    PrintReceipt();
                    break;
                case PrintDisplaySettings.AskDefaultOff:
                    View.PrintReceipt.Visible = true;
                    View.PrintReceipt.Checked = false;
                    break;
                case PrintDisplaySettings.AskDefaultOn:
                    View.PrintReceipt.Visible = true;
                    View.PrintReceipt.Checked = true;
                    break;
            }
        }

        private void PrintReceipt()
        {
            // Prints the current sale together with this refund's Payment to the receipt target,
            // passing an empty completion callback.
            _printerManager.GetPrinterOrNone(Hardware.Printing.TargetPrinter.Receipt).PrintReceipt(
                Hardware.Printing.TargetPrinter.Receipt,
                _saleManager.Sale,
                () => { },
                false,
                false,
                Payment);
        }
    }
}

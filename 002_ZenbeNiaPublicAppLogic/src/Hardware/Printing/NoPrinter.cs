/*
 * Supplies the "None" printer, a PrinterBase whose operations do nothing. It lets callers print
 * without checking for null when no device is assigned. The capability flags all report false.
 * Configuration throws, and validation always passes. The two methods that take a completion
 * callback still invoke it, so flows that wait for printing to finish can carry on.
 */
using System;

using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Time;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public class NoPrinter : PrinterBase
    {
        public override bool HasConfigController
        {
            get
            {
                // Returning false makes PrinterManagerBase.ShowConfigure show an error and return
                // before it reaches CreateConfigureController.
                return false;
            }
        }

        public override bool CanPrintText
        {
            get
            {
                return false;
            }
        }

        public override bool CanPrintGiftCard
        {
            get
            {
                return false;
            }
        }

        public override bool CanOpenCashDrawer(TargetPrinter printer)
        {
            return false;
        }

        /// <summary>
        /// "None" is the name that PrinterManagerBase stores in its mapping and compares in
        /// HasPrinter to treat this printer as no printer.
        /// </summary>
        public NoPrinter() : base("None")
        {
        }

        public override void OpenCashDrawer(TargetPrinter printer)
        {
        }

        /// <summary>
        /// Nothing is printed, but the callback is still invoked synchronously if one is supplied,
        /// so the caller's post-print step is not left waiting.
        /// </summary>
        public override void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent, bool calculateLoyalty, Payment refundPayment = null, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            if (completedAction != null)
                completedAction();
        }

        public override void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult, Staff staff)
        {
        }

        public override void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance, Staff staff)
        {
        }

        public override void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff, CashWidthDrawalType type, string notes)
        {
        }

        /// <summary>
        /// As with receipts, the callback is still invoked so kitchen-order flows can complete.
        /// </summary>
        public override void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            if (completedAction != null)
                completedAction();
        }

        public override void PrintReport(TargetPrinter printer, ZTapeReport report, string title)
        {
        }

        public override PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            // Callers are expected to check HasConfigController first; reaching this method
            // throws.
            throw new NotSupportedException("Cannot configure without a printer selected.");
        }

        public override bool ConfigIsValid(TargetPrinter printer)
        {
            // Reporting the configuration as valid lets the "None" selection pass validation
            // without any settings.
            return true;
        }

        public override void PrintText(TargetPrinter printer, string text)
        {
        }

        public override void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance, string message, DateTime? expiryDate = null, UtcDateTime dateSold = null)
        {
        }

        public override void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance)
        {
        }
		
		public override void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
        }

        /// <summary>
        /// This overrides the base behaviour, which would format the voucher and send it through
        /// PrintText, so no voucher text is produced.
        /// </summary>
        public override void PrintEziPayVoucher(object voucher, SaleItem item, Product product, long saleId)
        {
        }

        public void PrintEpayVoucher(Public.Model.Epay.Epay.Response.ReceiptResponse receipt)
        {
        }
    }
}

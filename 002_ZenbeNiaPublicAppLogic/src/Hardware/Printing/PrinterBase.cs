/*
 * Abstract root for printer drivers implementing IPrinter. Each driver gives the device-specific
 * work: capabilities, configuration UI, receipts, kitchen dockets, cash-drawer slips, gift cards
 * and reports. Shared fallbacks are implemented in terms of PrintText. EziPay output is reduced to
 * plain text rows on the receipt target. Barcode and HTML requests print an explanatory notice
 * instead. Epay and token printing throw unless a driver overrides them. Name is the identity that
 * managers and settings use to find the printer.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Public.Model.Time;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public abstract class PrinterBase : IPrinter
    {
        public abstract bool HasConfigController { get; }

        public abstract bool CanPrintText { get; }

        public abstract bool CanPrintGiftCard { get; }

        public abstract PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox);

        public abstract void OpenCashDrawer(TargetPrinter printer);
        
        public abstract bool CanOpenCashDrawer(TargetPrinter printer);

        public abstract void PrintText(TargetPrinter printer, string text);

        public abstract void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent, bool calculateLoyalty, Payment refundPayment = null, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null);

        public abstract void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction);

		public abstract void PrintOrderNumber(TargetPrinter printer, int orderNumber);

        public abstract void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance, Staff staff);

        public abstract void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult, Staff staff);
        
        public abstract void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff, CashWidthDrawalType type, string notes);

        public abstract void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance, string message, DateTime? expiryDate = null, UtcDateTime dateSold = null);

        public abstract bool ConfigIsValid(TargetPrinter printer);

        public abstract void PrintReport(TargetPrinter printer, ZTapeReport report, string title);

        public abstract void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance);

        public virtual void PrintEziPayVoucher(object voucher, SaleItem item, Product product, long saleId)
        {
            // EziPayHelpers builds the receipt lines from the voucher and sale id, and they are
            // sent as one newline-joined block of text.
            var rows = EziPayHelpers.GetReceiptRows(voucher, saleId);
            var data = string.Join(Environment.NewLine, rows);
            // The receipt target is always used here, whatever printer the voucher came from.
            PrintText(TargetPrinter.Receipt, data);
        }

        public virtual void PrintEziPayMerchant(string[] merchantReceiptRows, bool isDuplicate = false)
        {
            // The rows are printed as they are, joined with the platform newline, on the receipt
            // target.
            var data = string.Join(Environment.NewLine, merchantReceiptRows);
            PrintText(TargetPrinter.Receipt, data);
        }

        public virtual void PrintEpayVoucher(Public.Model.Epay.Epay.Response.SaleDirectResponse receipt, Public.Model.Epay.Epay.EpayProduct epayProduct)
        {
            // Drivers that can print Epay vouchers must override this; the default throws
            // NotSupportedException.
            throw new NotSupportedException("Printer does not support epay voucher printing");
        }

        public virtual void PrintEpayMerchant(Public.Model.Epay.Epay.Response.SaleDirectResponse receipt, bool isDuplicate)
        {
            throw new NotSupportedException("Printer does not support epay merchant receipt printing");
        }

        public virtual void PrintToken(TokenSettings tokenSettings, SaleItem[] items)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This is not virtual, so every driver prints the fixed notice on the receipt target
        /// instead of a barcode.
        /// </summary>
        public void PrintBarcode(TargetPrinter printer, string barcode, bool includeText)
        {
            var message = "Cannot print barcode on this printer.";

            PrintText(TargetPrinter.Receipt, message);
        }

        /// <summary>
        /// Drivers that can render HTML override this. The default prints a text notice on the
        /// receipt target.
        /// </summary>
        public virtual void PrintHtml(TargetPrinter printer, string html)
        {
            var message = "Cannot print HTML on this printer.";

            PrintText(TargetPrinter.Receipt, message);
        }

        /// <summary>
        /// PrinterManagerBase stores and compares this name when it saves and looks up assignments.
        /// PrinterSettingsHelper builds settings keys from it, so renaming a driver orphans its
        /// saved settings.
        /// </summary>
        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }

        protected PrinterBase(string name)
        {
            Name = name;
        }

        /// <summary>
        /// This is the default line width in characters for text layout; drivers with wider paper
        /// override it.
        /// </summary>
        public virtual int CharacterWidth => 32;
    }
}

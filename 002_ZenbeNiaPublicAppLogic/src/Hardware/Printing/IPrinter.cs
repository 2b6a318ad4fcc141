/*
 * Declares one printer driver's jobs: receipts, kitchen tickets, cash drawer and cash in/out
 * slips, gift cards, reports, account payments, order numbers, barcodes, HTML and plain text. Most
 * methods take a TargetPrinter slot. PrintToken and the EziPay and Epay methods take none, so the
 * implementation decides where they print. Capability members such as CanPrintText,
 * CanOpenCashDrawer and ConfigIsValid sit beside the calls they relate to, and
 * CreateConfigureController pairs with HasConfigController.
 */
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.ViewController.Settings;

using ZenbeNia.Public.Model;

using System;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Public.Model.Time;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public interface IPrinter
    {
        string Name { get; }

        bool CanPrintText { get; }
        bool CanPrintGiftCard { get; }
        /// <summary>
        /// Unlike CanPrintText and CanPrintGiftCard, this check takes a TargetPrinter, so support
        /// can differ per slot.
        /// </summary>
        bool CanOpenCashDrawer(TargetPrinter printer);
        void OpenCashDrawer(TargetPrinter printer);
        void PrintText(TargetPrinter printer, string text);

        /// <summary>
        /// refund, splitItems and peopleSplitPayments default to null, so a plain receipt needs
        /// only the first five arguments; completedAction is handed in as a callback because the
        /// method returns nothing.
        /// </summary>
        void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent,
            bool calculateLoyalty, Payment refund = null, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null);

        void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options,
            TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction);

        void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance, Staff staff);
        void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult, Staff staff);
        void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff, CashWidthDrawalType type,
            string notes);

        /// <summary>
        /// expiryDate and dateSold default to null, so only the target, number, balance and message
        /// must be given.
        /// </summary>
        void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance, string message, DateTime? expiryDate = null, UtcDateTime dateSold = null);
        void PrintReport(TargetPrinter printer, ZTapeReport report, string title);
        bool HasConfigController { get; }
        bool ConfigIsValid(TargetPrinter printer);
        PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox);
        void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance);
        void PrintOrderNumber(TargetPrinter printer, int orderNumber);
        void PrintToken(TokenSettings tokenSettings, SaleItem[] items);
        /// <summary>
        /// voucher is typed object, so the implementation has to cast it to whatever type it
        /// expects.
        /// </summary>
        void PrintEziPayVoucher(object voucher, SaleItem item, Product product, long saleId);
        void PrintEziPayMerchant(string[] merchantReceiptRows, bool isDuplicate = false);
        void PrintEpayVoucher(Model.Epay.Epay.Response.SaleDirectResponse receipt, Model.Epay.Epay.EpayProduct epayProduct);
        /// <summary>
        /// isDuplicate has no default here, unlike PrintEziPayMerchant, where it defaults to false.
        /// </summary>
        void PrintEpayMerchant(Model.Epay.Epay.Response.SaleDirectResponse receipt, bool isDuplicate);
        int CharacterWidth { get; }
        void PrintBarcode(TargetPrinter printer, string barcode, bool includeText);
        void PrintHtml(TargetPrinter printer, string html);
    }
}

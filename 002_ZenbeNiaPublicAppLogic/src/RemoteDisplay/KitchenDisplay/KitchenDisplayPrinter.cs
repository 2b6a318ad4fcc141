/*
 * Presents a kitchen display server as a printer. PrintKitchen reads the server address from
 * per-target settings, bundles the sale, items and related lookup data into one request, and hands
 * it to KitchenDisplayClient. A failure opens a Cancel/Retry prompt that can resend the same
 * order. Every other print and cash-drawer operation throws NotSupportedException. All capability
 * flags report false except HasConfigController, which leads to
 * KitchenDisplaySettingsViewController for editing the address.
 */
using System;
using System.Linq;
using ZenbeNia.KitchenDisplay.Logic;
using ZenbeNia.KitchenDisplay.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Epay.Epay.Response;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Settings.TokenPrinting;
using ZenbeNia.Public.Model.Time;
using CashWidthDrawalType = ZenbeNia.Public.Model.CashDrawer.CashWidthDrawalType;

namespace ZenbeNia.Public.AppLogic.RemoteDisplay.KitchenDisplay
{
    public class KitchenDisplayPrinter : IPrinter
    {
        private readonly IMessageBox _messageBox;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IStoreManager _storeManager;
        /// <summary>
        /// Built in the constructor with this printer and handed to the config controller as well,
        /// so both read and write the same settings for a given TargetPrinter.
        /// </summary>
        private readonly PrinterSettingsHelper<KitchenDisplaySettings> _settingsHelper;

        public string Name => "Kitchen Display";
        public bool CanPrintText => false;
        public bool CanPrintGiftCard => false;
        public bool HasConfigController => true;
        
        public bool CanOpenCashDrawer(TargetPrinter printer)
        {
            return false;
        }

        /// <summary>
        /// A target is usable only when it is set and has a non-empty server address saved.
        /// </summary>
        public bool ConfigIsValid(TargetPrinter printer)
        {
            if (printer == TargetPrinter.NotSet) return false;

            var s = _settingsHelper.GetSettings(printer);
            if (string.IsNullOrEmpty(s.ServerAddress)) return false;
            return true;
        }

        public KitchenDisplayPrinter(IMessageBox messageBox, 
            ISyncService syncService,
            IUserSession userSession,
            IStoreManager storeManager,
            ISettings settings)
        {
            _messageBox = messageBox;
            _syncService = syncService;
            _userSession = userSession;
            _storeManager = storeManager;
            _settingsHelper = new PrinterSettingsHelper<KitchenDisplaySettings>(this, settings);
        }

        public PrinterSettingsViewController CreateConfigureController(IViewService viewService, IMessageBox messageBox)
        {
            return new KitchenDisplaySettingsViewController(viewService, messageBox, _settingsHelper);
        }

        /// <summary>
        /// From here on, every operation except PrintKitchen and ToString throws
        /// NotSupportedException.
        /// </summary>
        public void OpenCashDrawer(TargetPrinter printer)
        {
            throw new NotSupportedException();
        }

        public void PrintAccountPaid(TargetPrinter printer, ZenbeNia.Public.Model.Customer customer, Payment payment, decimal newBalance)
        {
            throw new NotSupportedException();
        }

        public void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult, Staff staff)
        {
            throw new NotSupportedException();
        }

        public void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance, Staff staff)
        {
            throw new NotSupportedException();
        }

        public void PrintCashInOutReceipt(TargetPrinter printer, decimal amount, Staff staff, CashWidthDrawalType type, string notes)
        {
            throw new NotSupportedException();
        }

        public void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance, string message, DateTime? expiryDate = null,
            UtcDateTime dateSold = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds a KitchenDisplayRequest snapshot and sends it to the configured server. The
        /// product list covers only the sale's product ids, or is empty when the sale or its items
        /// are null. The customer is looked up only when the sale has a customer id.
        /// completedAction runs whether or not sending failed, and it runs right after the error
        /// prompt opens rather than after the user answers, because the error handler is not
        /// awaited.
        /// </summary>
        public void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Action completedAction)
        {
            // Settings are read on every call, so an address saved in the config controller
            // applies to the next print.
            var s = _settingsHelper.GetSettings(printer);

            var m = new KitchenDisplayRequest
            {
                Sale = sale,
                Items = items,
                TakeAway = takeAway,
                EcommerceOrder = ecommerceOrder,
                Table = table,
                BusinessProfile = _syncService.BusinessProfile,
                ProductCategories = _syncService.ProductCategories,
                Products = _syncService.GetProducts(sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()),
                Date = DateTime.Now,
                Store = _storeManager.GetStoreSafe(sale?.StoreId),
                Staff = _userSession.CurrentSession?.ToStaff(),
                Customer = sale?.CustomerId == null ? null : _syncService.GetCustomer(sale.CustomerId.Value),
            };

            // A send failure comes back through ex; a non-null value starts the retry prompt.
            KitchenDisplayClient.Print(s.ServerAddress, m, out var ex);

            if (ex != null)
            {
                HandlePrintKitchenError(ex, printer, table, sale, items, options, takeAway, ecommerceOrder);
            }

            if (completedAction != null)
                completedAction();
        }

        /// <summary>
        /// Being async void, it returns to PrintKitchen at the first await, before the user
        /// answers. Button2 is Retry given the button order. A retry calls PrintKitchen again with
        /// a null completion, so the caller's action is not run a second time, and a failed retry
        /// opens the prompt again. Any exception from the prompt or the retry is caught and
        /// dropped.
        /// </summary>
        private async void HandlePrintKitchenError(Exception ex, TargetPrinter printer, Table table, Sale sale, SaleItem[] items, 
            ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder)
        {
            try
            {
                var m = await _messageBox.ShowQuestion("Kitchen Print Error", ExceptionTranslation.Translate(ex), "Cancel", "Retry");

                if (m == MessageBoxButton.Button2)
                {
                    PrintKitchen(printer, table, sale, items, options, takeAway,
                        ecommerceOrder, null);
                }
            }
            catch
            {
            }
        }

        public void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
            throw new NotSupportedException();
        }


        public void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent,
            bool calculateLoyalty, Payment refund = null, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            throw new NotSupportedException();
        }

        public void PrintReport(TargetPrinter printer, ZTapeReport report, string title)
        {
            throw new NotSupportedException();
        }

        public void PrintText(TargetPrinter printer, string text)
        {
            throw new NotSupportedException();
        }

        public void PrintEziPayVoucher(object voucher, SaleItem item, Product product, long saleId)
        {
            throw new NotSupportedException("Cannot print vouchers on this printer");
        }

        public void PrintEziPayMerchant(string[] merchantReceiptRows, bool isDuplicate)
        {
            throw new NotSupportedException("Cannot print vouchers on this printer");
        }

        public void PrintEpayVoucher(SaleDirectResponse receipt, EpayProduct epayProduct)
        {
            throw new NotSupportedException("Cannot print vouchers on this printer");
        }

        public void PrintEpayMerchant(SaleDirectResponse receipt, bool isDuplicate)
        {
            throw new NotSupportedException("Cannot print merchant on this printer");
        }

        /// <summary>
        /// The string form is the fixed Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public void PrintToken(TokenSettings tokenSettings, SaleItem[] items)
        {
            throw new NotSupportedException("Cannot print tokens on this printer");
        }

        public void PrintBarcode(TargetPrinter printer, string barcode, bool includeText)
        {
            throw new NotSupportedException("Cannot print barcodes on this printer");
        }

        public void PrintHtml(TargetPrinter receipt1, string html)
        {
            throw new NotSupportedException("Cannot print html on this printer");
        }

        public int CharacterWidth => 32;
    }
}

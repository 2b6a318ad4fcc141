/*
 * Implements IPrinter for a kitchen display whose only working operation is PrintKitchen; receipt,
 * report, text, gift card, voucher, order number and cash drawer calls all throw
 * NotSupportedException. PrintKitchen reads the server address for the target from the settings
 * helper, starts a KitchenDisplayClient, and on its Connected event builds a KitchenDisplayRequest
 * from the passed order plus sync, store and session data, sends it and stops the client. Failures
 * from starting, from building or sending, or from the client's Error event all go to
 * HandlePrintKitchenError, which asks the user and can re-enter PrintKitchen. The settings helper
 * made in the constructor is also handed to the configuration view controller.
 */
using ZenbeNia.KitchenDisplay.Logic;
using ZenbeNia.KitchenDisplay.Model;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.ViewController.Settings;
using ZenbeNia.Public.Model;
using System;
using System.Linq;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Report;

namespace ZenbeNia.Public.AppLogic.Hardware.KitchenDisplay
{
    public class KitchenDisplayPrinter : IPrinter
    {
        public string Name => "Kitchen Display";
        /// <summary>
        /// Both flags are false, matching PrintText and PrintGiftCard, which throw
        /// NotSupportedException.
        /// </summary>
        public bool CanPrintText => false;
        public bool CanPrintGiftCard => false;

        /// <summary>
        /// True because CreateConfigureController returns a settings view controller built on the
        /// same settings helper.
        /// </summary>
        public bool HasConfigController => true;

        private readonly IMessageBox _messageBox;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly IStoreManager _storeManager;
        /// <summary>
        /// Reads the KitchenDisplaySettings stored per TargetPrinter for ConfigIsValid and
        /// PrintKitchen; the same instance is passed to the settings view controller.
        /// </summary>
        private PrinterSettingsHelper<KitchenDisplaySettings> _settingsHelper;
        
        public bool CanOpenCashDrawer(TargetPrinter printer)
        {
            return false;
        }

        /// <summary>
        /// Valid only for a real target whose stored ServerAddress is neither null nor empty.
        /// </summary>
        public bool ConfigIsValid(TargetPrinter printer)
        {
            // Checked first so no settings lookup is made for None.
            if (printer == TargetPrinter.None)
            {
                return false;
            }
            if (string.IsNullOrEmpty(_settingsHelper.GetSettings(printer).ServerAddress))
            {
                return false;
            }
            return true;
        }

        public KitchenDisplayPrinter(IMessageBox messageBox, ISyncService syncService, IUserSession userSession, IStoreManager storeManager, ISettings settings)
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

        public void OpenCashDrawer(TargetPrinter printer)
        {
            throw new NotSupportedException();
        }

        public void PrintAccountPaid(TargetPrinter printer, Customer customer, Payment payment, decimal newBalance)
        {
            throw new NotSupportedException();
        }

        public void PrintCashDrawerClosingBalance(TargetPrinter printer, ClosingBalance closingBalance, ClosingBalanceResult closingBalanceResult)
        {
            throw new NotSupportedException();
        }

        public void PrintCashDrawerStartingBalance(TargetPrinter printer, decimal startingBalance)
        {
            throw new NotSupportedException();
        }

        public void PrintGiftCard(TargetPrinter printer, string giftCardNumber, decimal balance)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each call creates its own client, so a retry or a second order never shares a
        /// connection. completedAction runs once Start has returned or once the outer catch has
        /// called the error handler; it does not wait for the Connected handler or for the user's
        /// answer.
        /// </summary>
        public void PrintKitchen(TargetPrinter printer, Table table, Sale sale, SaleItem[] items, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder,
            Action completedAction)
        {
            try
            {
                var client = new KitchenDisplayClient(_settingsHelper.GetSettings(printer).ServerAddress);
                // Building is deferred to the Connected handler so the request is only made once a
                // connection exists; the handler has its own try/catch because it may run after
                // PrintKitchen has left the outer try.
                client.Connected += (s, e) =>
                {
                    try
                    {
                        // Products are looked up from the ids in sale.Items, the whole sale, while
                        // Items carries only the passed items array; Customer is fetched only when
                        // the sale has a CustomerId, Staff is null when no session is current, and
                        // Date is local time at send.
                        var request = new KitchenDisplayRequest()
                        {
                            Sale = sale,
                            Items = items,
                            TakeAway = takeAway,
                            EcommerceOrder = ecommerceOrder,
                            Table = table,
                            BusinessProfile = _syncService.BusinessProfile,
                            ProductCategories = _syncService.ProductCategories,
                            Products = _syncService.GetProducts(sale?.Items?.Select(i => i.ProductId) ?? new int[0]),
                            Date = DateTime.Now,
                            Store = _storeManager.GetStoreSafe(sale.StoreId),
                            Staff = _userSession.CurrentSession?.ToStaff(),
                            Customer = sale.CustomerId == null ? null : _syncService.GetCustomer(sale.CustomerId.Value)
                        };

                        client.SendMessage(request);
                        // One client serves one request, so it is stopped right after the single
                        // send.
                        client.Stop();
                    }
                    catch (Exception ex)
                    {
                        HandlePrintKitchenError(ex, printer, table, sale, items, options, takeAway, ecommerceOrder);
                    }
                };
                // Errors the client reports itself lead to the same retry prompt.
                client.Error += ex => HandlePrintKitchenError(ex,printer, table, sale, items, options, takeAway, ecommerceOrder);
                client.Start();
            }
            catch (Exception ex)
            {
                HandlePrintKitchenError(ex, printer, table, sale, items, options, takeAway, ecommerceOrder);
            }
            
           
            // The null-conditional makes a null action a no-op, which is how retries call this.
            completedAction?.Invoke();
        }

        /// <summary>
        /// async void, so callers continue at the first await without the user's answer. Button2 is
        /// the second label, "Retry"; it calls PrintKitchen again with the same arguments and a
        /// null completedAction, so the caller's completion does not run twice. A retry that fails
        /// prompts again, so the loop ends only on Cancel or a successful send.
        /// </summary>
        private async void HandlePrintKitchenError(Exception ex, TargetPrinter printer, Table table, Sale sale,SaleItem[] items,ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder)
        {
            var response = await _messageBox.ShowQuestion("Kitchen Print Error", ExceptionTranslation.Translate(ex),"Cancel","Retry");
            if (response == MessageBoxButton.Button2)
            {
                PrintKitchen(printer,table,sale,items,options,takeAway,ecommerceOrder,null);
            }
        }

        public void PrintOrderNumber(TargetPrinter printer, int orderNumber)
        {
            throw new NotSupportedException();
        }

        public void PrintReceipt(TargetPrinter printer, Sale sale, Action completedAction, bool customerBalancesCurrent, bool calculateLoyalty,  Payment refund = null)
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

        public void PrintVoucher(object voucher)
        {
            throw new NotSupportedException("Cannot print vouchers on this printer");
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

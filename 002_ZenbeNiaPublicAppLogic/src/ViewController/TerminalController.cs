/*
 * Runs a payment terminal screen that takes a keypad amount for plain EFTPOS purchases, cash-out
 * and refunds, and also sells ePay, EziPay and card products from on-screen buttons, barcode scans
 * and card swipes. ViewLoaded subscribes to sync, session, sale-manager and ePay-controller events
 * and starts the scanners and card reader, and ViewUnloaded removes those subscriptions. Items
 * entering the sale are routed by SaleManager_ItemAdded to a child product controller or to Pay,
 * which lets the operator choose EFTPOS or cash. A sale completes only after
 * CardActivationController reports back. The _plusCash flag carries a cash-out request from a
 * product's context menu through Pay to the cash prompt.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model.Service;
using System.Collections.Generic;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Epay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.Model.Epay.EziPay;
using ZenbeNia.Public.Model.Epay.EziPay.Config;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Report;

using EpayProductController = ZenbeNia.Public.AppLogic.ViewController.Sales.Epay.EpayProductController;
namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Acts as the barcode scanner and card reader listener, so scans and swipes arrive through
    /// HandleBarcode and OnCardRead rather than through view events.
    /// </summary>
    public class TerminalController : ViewControllerBase<ITerminalView>, IBarcodeScannerListener, ICardReaderListener
    {
        private readonly IEftposService _eftposService;
        private readonly IUserSession _userSession;
        private readonly ISignInManager _signInManager;
        private readonly ISyncService _syncService;
        private readonly IPricingManager _pricingManager;
        private readonly ISaleManager _saleManager;
        private readonly ISystemSettings _systemSettings;
        private readonly ILookupService _lookupService;
        private readonly IBarcodeScannerManager _barcodeScannerManager;
        private readonly ICardReaderManager _cardReaderManager;
        private readonly IApiFunctionsAsync _apiFunctions;
        private readonly IPrinterManager _printerManager;
        private readonly IEpayManager _epayManager;
        private readonly IEziPayManager _eziPayManager;
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly EziPayProductController _eziPayProductController;
        /// <summary>
        /// Created once in the constructor so that the same instance is used both for the Contains
        /// check and as the entry merged into the admin function list.
        /// </summary>
        private readonly EftposAdminFunction _refundAdminAction;
        private readonly EpayProductController _epayProductController;
        /// <summary>
        /// Set when a failed-auth notice is being shown, so that repeated CurrentSessionFailedAuth
        /// events do not stack several "Session Finished" messages.
        /// </summary>
        private bool _isClearingSession;
        /// <summary>
        /// Lets ViewWillShow skip the first appearance, because ViewLoaded has just started the
        /// card reader and it has nothing to resume yet.
        /// </summary>
        private bool _firstShow = true;
        /// <summary>
        /// True between choosing "+ Cash Out" on a product and the cash prompt finishing.
        /// ShowCashPrompt clears it on both a valid entry and a cancel.
        /// </summary>
        private bool _plusCash = false;

        public TerminalController(IViewService viewService, IMessageBox messageBox, IEftposService eftposService,
            IUserSession userSession, ISignInManager signInManager, ISyncService syncService, IPricingManager pricingManager,
            ISaleManager saleManager, ISystemSettings systemSettings, ILookupService lookupService,
            IBarcodeScannerManager barcodeScannerManager, ICardReaderManager cardReaderManager, IApiFunctionsAsync apiFunctions, IPrinterManager printerManager, IEpayManager epayManager, IEziPayManager eziPayManager, IExtendedSettingsHelper extendedSettingsHelper)
            : base(viewService, messageBox)
        {
            _eftposService = eftposService;
            _userSession = userSession;
            _signInManager = signInManager;
            _syncService = syncService;
            _pricingManager = pricingManager;
            _saleManager = saleManager;
            _systemSettings = systemSettings;
            _lookupService = lookupService;
            _barcodeScannerManager = barcodeScannerManager;
            _cardReaderManager = cardReaderManager;
            // The child product controllers are built here rather than injected. The ePay
            // controller also receives this controller.
            _eziPayProductController = new EziPayProductController(saleManager, messageBox, viewService, systemSettings, syncService, printerManager, eziPayManager);
            _printerManager = printerManager;
            _epayManager = epayManager;
            _eziPayManager = eziPayManager;
            _extendedSettingsHelper = extendedSettingsHelper;
            _apiFunctions = apiFunctions;
            _refundAdminAction = new EftposAdminFunction("Refund", EftposRefund);
            _epayProductController = new EpayProductController(viewService, messageBox, saleManager, epayManager, printerManager, systemSettings, this);
        }

        protected override void ViewLoaded()
        {
            View.Amount.Label = "Amount";
            View.Amount.KeyboardType = TextBoxKeyboard.Decimal;
            View.Amount.Changed += (s, e) => UpdateButtons();
            // Keypad digits are appended to the raw text. The currency formatting attached below
            // reformats it, and Amount.Changed then re-evaluates the buttons.
            View.DigitClicked += digit => View.Amount.Text += digit;
            View.SignOut.Clicked += (s, e) => SignOut();
            // The recalled sale is handed to Refund, which checks permission before opening the
            // refund screen.
            View.Refund.Clicked += (s, e) => PushViewController<RecallController>(vc => vc.Recalled = Refund, true);
            View.Back.Clicked += Back_Clicked;
            View.Clear.Clicked += (s, e) => ClearAmount();
            View.Clear.Text = "Clear";
            CurrencyInput.Attach(View.Amount).FinanceFormat = true;
            View.Pay.Clicked += Pay_Clicked;
            View.PayPlusCash.Clicked += PayPlusCash_Clicked;
            View.ProductClicked += View_ProductClicked;
            _syncService.SyncCompleted += SyncService_SyncCompleted;
            _syncService.CurrentSessionFailedAuth += _syncService_CurrentSessionFailedAuth;
            _userSession.CurrentSessionCleared += UserSession_CurrentSessionCleared;
            _saleManager.ItemAdded += SaleManager_ItemAdded;
            // Sync and offline sign-in processing are started here and stopped in ViewUnloaded, so
            // their lifetime follows this view.
            _syncService.Start();
            _signInManager.OfflineCountChanged += _signInManager_OfflineCountChanged;
            _signInManager.StartOfflineSignInProcessing();
            _epayProductController.ViewLoaded();
            _epayProductController.ProductsChanged += _epayProductController_ProductsChanged;
            // The camera button is wired only when a camera scanner exists. Even then it is shown
            // only if the scanner is enabled in settings.
            if (_barcodeScannerManager.CameraScannerAvailable)
            {
                View.CameraScan.Visible = _barcodeScannerManager.CameraScannerEnabled;
                View.CameraScan.Clicked += (s, e) => _barcodeScannerManager.StartCameraScanner();
            }
            else
            {
                View.CameraScan.Visible = false;
            }

            View.Print.Text = "Print";
            UpdatePrintButton();
            RefreshProducts();
            // The refund entry is merged in only when the EFTPOS service offers at least one admin
            // function and the refund entry is not already among them. ShowAdminFunctions is
            // called only inside this branch.
            var adminActions = _eftposService.GetAdminFunctions().ToArray();
            if (adminActions.Any() && !adminActions.Contains(_refundAdminAction))
            {
                adminActions = adminActions.Union(new EftposAdminFunction[] { _refundAdminAction }).ToArray();
                View.ShowAdminFunctions(adminActions);
            }

            // Resetting the amount before UpdateButtons means Back, Clear and Pay start disabled,
            // because a zero amount fails the greater-than-zero test.
            ClearAmount();
            UpdateButtons();
            _barcodeScannerManager.StartSelectedScanner();
            _cardReaderManager.StartSelectedReader();
        }

        /// <summary>
        /// Rebuilds the Print button's context menu from the current configuration. The ePay report
        /// is always listed. ePay configuration takes precedence, and the EziPay items appear only
        /// when ePay is not configured.
        /// </summary>
        private void UpdatePrintButton()
        {
            var menuItems = new List<ContextMenuItem>()
            {
                new ContextMenuItem("ePay Report", PrintEpayReport),
            };
            if (_epayManager.IsConfigured)
            {
                menuItems.Add(new ContextMenuItem("Last Merchant Receipt", () => RunAsyncUiTask(_epayProductController.ReprintMerchantAsync, "Printing Last Merchant Receipt", "Failed To Load Receipt", null, null, false)));
                menuItems.Add(new ContextMenuItem("Merchant Receipt Settings", ShowEpayMerchantReceiptSettings));
                // The label shows the action the toggle will perform, so it reads "Disable" while
                // barcode printing is on.
                menuItems.Add(new ContextMenuItem(_systemSettings.Values.PrintEpayProductBarcode ? "Disable Barcode Printing" : "Enable Barcode Printing", ToggleBarcodePrinting));
            }
            else if (_eziPayProductController.IsConfigured)
            {
                menuItems.Add(new ContextMenuItem("Last Merchant Receipt", () => RunAsyncUiTask(_eziPayProductController.ReprintMerchantAsync, "Printing Last Merchant Receipt", "Failed To Load Receipt", null, null, false)));
                menuItems.Add(new ContextMenuItem("Merchant Receipt Settings", ShowEziPayMerchantReceiptSettings));
            }
            View.Print.ContextMenu = menuItems.ToArray();
        }

        /// <summary>
        /// Flips and saves the setting, then rebuilds the menu so the toggle label matches the new
        /// value.
        /// </summary>
        private void ToggleBarcodePrinting()
        {
            _systemSettings.Values.PrintEpayProductBarcode = !_systemSettings.Values.PrintEpayProductBarcode;
            _systemSettings.Save();
            UpdatePrintButton();
        }

        /// <summary>
        /// Each option sets the ePay manager's merchant receipt mode: Ask Me maps to Prompt, Always
        /// Print to Always and Manually Print to Never.
        /// </summary>
        private void ShowEpayMerchantReceiptSettings()
        {
            ViewService.ShowSelector("Merchant Receipt Settings", new ContextMenuItem[]
            {
                new ContextMenuItem("Ask Me", () => _epayManager.MerchantReceipt = EpayMerchantReceiptSettings.Prompt),
                new ContextMenuItem("Always Print", () => _epayManager.MerchantReceipt = EpayMerchantReceiptSettings.Always),
                new ContextMenuItem("Manually Print", () => _epayManager.MerchantReceipt = EpayMerchantReceiptSettings.Never)
            }, true, null);
        }

        /// <summary>
        /// Does the same as the ePay version, but stores the choice on the EziPay manager.
        /// </summary>
        private void ShowEziPayMerchantReceiptSettings()
        {
            ViewService.ShowSelector("Merchant Receipt Settings", new ContextMenuItem[]
            {
                new ContextMenuItem("Ask Me", () => _eziPayManager.MerchantReceipt = EziPayMerchantReceiptSettings.Prompt),
                new ContextMenuItem("Always Print", () => _eziPayManager.MerchantReceipt = EziPayMerchantReceiptSettings.Always),
                new ContextMenuItem("Manually Print", () => _eziPayManager.MerchantReceipt = EziPayMerchantReceiptSettings.Never)
            }, true, null);
        }

        private void _epayProductController_ProductsChanged()
        {
            UpdateUi(RefreshProducts);
        }

        /// <summary>
        /// Prints today's ePay sales to the receipt printer. A header is built from the business
        /// name, a title, the long date and the terminal ID, and a synthetic Total row is appended
        /// to the product lines.
        /// </summary>
        private void PrintEpayReport()
        {
            RunAsyncUiTask(async () =>
            {
                var tid = _epayManager.TerminalId;
                // The terminal ID falls back to an EziPay config stored under the "Epay"
                // extended-settings key. If that is missing too, the header line ends after
                // "Terminal ID: ".
                if (string.IsNullOrEmpty(tid))
                {
                    if (_extendedSettingsHelper.TryGetObject<EziPayConfig>("Epay", out var ziConf) && !string.IsNullOrEmpty(ziConf.TerminalId))
                    {
                        tid = ziConf.TerminalId;
                    }
                }
                var name = _syncService.BusinessProfile.Name + Environment.NewLine;
                name += "Sales Report" + Environment.NewLine;
                name += Environment.NewLine + DateTime.Now.ToLongDateString();
                name += Environment.NewLine + "Terminal ID: " + tid;
                var report = await _apiFunctions.TodayEpay(_userSession.CurrentSession);
                if (report.Products != null)
                {
                    // The Total row sums Quantity and Revenue over the product lines returned by
                    // the API. For example, lines with quantities 2 and 3 and revenues 20 and 30
                    // give a Total of 5 and 50.
                    report.Products = report.Products.Union(new ZTapeReportItem[]
                    {
                        new ZTapeReportItem()
                        {
                            Name = "Total",
                            Quantity = report.Products.Sum(i => i.Quantity),
                            Revenue = report.Products.Sum(i => i.Revenue)
                        }
                    }).ToArray();
                }
                // Categories and payments are cleared, so the printed report contains only the
                // product lines and the total.
                report.Categories = null;
                report.Payments = null;
                _printerManager.GetPrinter(TargetPrinter.Receipt).PrintReport(TargetPrinter.Receipt, report, name);
            }, "Loading", "Failed To Load", null, null, false);
        }

        /// <summary>
        /// Handles the Refund admin function: the operator types a currency amount, and only
        /// strictly positive values that parse as decimals are sent to the EFTPOS service.
        /// </summary>
        private void EftposRefund()
        {
            var flags = new TextEntryFlags
            {
                AcceptButtonText = "Refund",
                AllowBlank = false,
                CanCancel = true,
                Title = "EFTPOS Refund",
                CurrencyInput = true,
                Prefix = Finance.CurrencySymbol,
                Keyboard = TextBoxKeyboard.Decimal
            };
            ViewService.ShowTextEntry(flags, (amount) =>
            {
                if (!decimal.TryParse(amount, out var v) || v <= 0m)
                {
                    MessageBox.ShowMessage("Error", "Please enter a valid amount.");
                    return;
                }
                // Once the refund callback fires, the keypad amount is reset to a formatted zero
                // through UpdateUi.
                _eftposService.Refund(v, () => UpdateUi(() => View.Amount.Text = Finance.Format(0m)));
            }, null);
        }

        /// <summary>
        /// Called by RecallController after a sale is recalled. The refund screen opens in
        /// full-refund mode only if the user holds the Refund permission.
        /// </summary>
        private void Refund(Sale sale)
        {
            PermissionsHelper.PermissionCheck(PointRequiredPermissions.Refund, () =>
            {
                PushViewController<RefundController>(vc => vc.FullRefund = true, true);
            });
        }

        private void _signInManager_OfflineCountChanged(object sender, EventArgs e)
        {
            // A change in the count of offline sign-ins triggers an immediate sync.
            _syncService.SyncNow(true);
        }

        public override void ViewWillShow()
        {
            base.ViewWillShow();
            if (_firstShow)
            {
                _firstShow = false;
                return;
            }
            // On every later appearance the selected card reader, if any, is told the app resumed.
            _cardReaderManager.Selected?.AppResumed();
        }

        /// <summary>
        /// Handles the sync service reporting that the current session's credentials were rejected.
        /// The user sees one notice, and the session is then cleared, which raises
        /// CurrentSessionCleared and returns to sign-in.
        /// </summary>
        private void _syncService_CurrentSessionFailedAuth()
        {
            if (_isClearingSession) { return; }
            View.UpdateUi(async () =>
            {
                _isClearingSession = true;
                await MessageBox.ShowMessage("Session Finished", "You have signed in somewhere else or your credentials are no longer valid.");
                _userSession.ClearAndRemoveCurrentSession();
            });
        }

        /// <summary>
        /// Routes each newly added sale item by product type. Unknown products and unsupported
        /// types show an error, and Tab items are ignored. The ePay controller gets the first
        /// chance at any item. EziPay items go to the EziPay controller with Pay as its
        /// continuation, and Card items go straight to Pay.
        /// </summary>
        private void SaleManager_ItemAdded(SaleItem item, bool allowPrompts)
        {
            UpdateUi(async () =>
            {
                var product = _lookupService.LookupProduct(item.ProductId);
                if (product == null)
                {
                    await MessageBox.ShowMessage("Error", $"Product ID {item.ProductId} not found!");
                    return;
                }
                else if (product.ProductType == ProductType.Tab)
                {
                    return;
                }
                else if (_epayProductController.HandleNewSaleItem(item))
                {
                    return;
                }
                else if (product.ProductType == ProductType.EziPay)
                {
                    _eziPayProductController.HandleNewSaleItem(item, product, Pay);
                    return;
                }
                else if (product.ProductType == ProductType.Card)
                {
                    Pay();
                    return;
                }
                else
                {
                    await MessageBox.ShowMessage("Error", $"Product type {product.ProductType} for {product.Name} not supported!");
                }
            });
        }

        /// <summary>
        /// Offers EFTPOS or cash for the current sale, titled with the first item's name and the
        /// total. During a cash-out flow it skips the choice and goes straight to EFTPOS with the
        /// cash prompt.
        /// </summary>
        private void Pay()
        {
            if (_plusCash)
            {
                PayEftpos();
                return;
            }

            var saleItem = _saleManager.Sale.Items.FirstOrDefault();
            if (saleItem == null)
            {
                MessageBox.ShowMessage("Error", "No sale item found.");
                return;
            }
            var product = _lookupService.LookupProduct(saleItem.ProductId);
            if (product == null)
            {
                MessageBox.ShowMessage("Error", "Product not found.");
                return;
            }
            var titles = new List<string>();
            if (product.ProductType == ProductType.Card)
            {
                // For card products, the product name stored in the sale item's notes is
                // preferred, and the catalogue name is used only when the notes have none.
                titles.Add(saleItem.GetNotesParts().ProductName ?? product.Name);
            }
            else
            {
                titles.Add(product.Name);
            }
            var amount = SaleCalculator.TotalAmount(_saleManager.Sale);
            // A zero total adds no amount line. Otherwise the formatted total is appended only if
            // no title line already contains that exact text.
            if (amount > 0)
            {
                // avoid repeating the amount when the title already contains it
                var amountFormatted = Finance.Format(amount);
                if (!titles.Any(t => t.Contains(amountFormatted)))
                {
                    titles.Add(Finance.Format(amount));
                }
            }

            var title = string.Join(Environment.NewLine, titles);
            ViewService.ShowSelector(title, new[]
            {
                new ContextMenuItem(ButtonIcon.Eftpos, "EFTPOS", PayEftpos),
                new ContextMenuItem(ButtonIcon.Cash, "Cash", PayCash)
            }, cancelled: CancelPay);
        }

        private void CancelPay()
        {
            ClearAllSaleItems();
        }

        /// <summary>
        /// Asks for confirmation of a cash payment. The first button, Cancel, returns 0 and aborts.
        /// After confirmation, card activation runs, and once it completes a cash payment for the
        /// full total is added and the sale completed.
        /// </summary>
        private async void PayCash()
        {
            try
            {
                if (await MessageBox.ShowQuestion("Cash Payment", "Please confirm you are taking a cash payment.", "Cancel", "Activate", MessageBoxButtonStyle.Destructive, MessageBoxButtonStyle.Primary) == 0)
                {
                    return;
                }
                PushViewController<CardActivationController>(vc => vc.Compeleted = failedCount =>
                {
                    _saleManager.AddPayment(Payment.Cash(SaleCalculator.TotalAmount(_saleManager.Sale)));
                    _saleManager.Complete();
                }, true);
            }
            catch { }
        }

        /// <summary>
        /// In a cash-out flow the cash amount is asked for first and then passed on. Otherwise the
        /// purchase carries no cash.
        /// </summary>
        private void PayEftpos()
        {
            if (_plusCash)
            {
                ShowCashPrompt(HandleEftposPurchase);
                return;
            }
            HandleEftposPurchase(0m);
        }

        /// <summary>
        /// Charges the sale total plus cashAmount by EFTPOS. When the payment is accepted, card
        /// activation runs. On completion the EFTPOS result is recorded, the sale completed, and
        /// the operator is told to hand over any cash.
        /// </summary>
        private void HandleEftposPurchase(decimal cashAmount)
        {
            _eftposService.Purchase(SaleCalculator.TotalAmount(_saleManager.Sale), cash: cashAmount, accepted: a =>
            {
                PushViewController<CardActivationController>(vc => vc.Compeleted = async failedCount =>
                {
                    _saleManager.AddEftposPayment(a);
                    _saleManager.Complete();
                    await ShowGiveCashPrompt(cashAmount);
                }, true);
            }, secondary: false);
        }

        /// <summary>
        /// A plain product tap accepts only EziPay and Card products and starts from an empty sale.
        /// Card products go through the ePay controller. EziPay products are added at their retail
        /// price, and the sale manager's ItemAdded event then drives them to Pay through
        /// SaleManager_ItemAdded.
        /// </summary>
        private void View_ProductClicked(Product product)
        {
            UpdateUi(() =>
            {
                if (product.ProductType != ProductType.EziPay && product.ProductType != ProductType.Card)
                {
                    MessageBox.ShowMessage("Error", $"Product {product.Name} of type {product.ProductType} not supported.");
                    return;
                }
                ClearAllSaleItems();
                // DoSafe reports any exception from adding the product under the title "Error"
                // instead of letting it escape the UI callback.
                DoSafe(() =>
                {
                    if (product.ProductType == ProductType.Card)
                    {
                        _epayProductController.HandleAddProductToSale(product);
                        return;
                    }
                    _saleManager.AddProduct(product, product.Retail, null, forceNewLine: false, allowPrompts: true);
                }, errorMessage: "Error");
            });
        }

        /// <summary>
        /// Backs the "+ Cash Out" context item on product buttons and applies only to EziPay
        /// products. _plusCash is set before the product is added, so that Pay, reached through
        /// ItemAdded, takes the cash-out EFTPOS path.
        /// </summary>
        private void View_ProductPlusCashClicked(Product product)
        {
            UpdateUi(() =>
            {
                if (product.ProductType != ProductType.EziPay)
                {
                    return;
                }
                ClearAllSaleItems();
                _plusCash = true;
                _saleManager.AddProduct(product, product.Retail, null, forceNewLine: false, allowPrompts: true);
            });
        }

        /// <summary>
        /// A sale that is aborted, completed or failed is replaced with a new sale. An active sale
        /// keeps its identity and has its items removed one by one. A null sale is treated as
        /// having no items.
        /// </summary>
        private void ClearAllSaleItems()
        {
            if (_saleManager.State == SaleState.Aborted || _saleManager.State == SaleState.Completed || _saleManager.State == SaleState.Failed)
            {
                _saleManager.NewSale();
                return;
            }
            foreach (var item in _saleManager.Sale?.Items ?? Array.Empty<SaleItem>())
            {
                _saleManager.RemoveItem(item);
            }
        }

        /// <summary>
        /// Every scan starts from an empty sale. The ePay controller is tried first, then the
        /// EziPay controller, and a barcode neither claims is reported as not recognised.
        /// </summary>
        public async void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            try
            {
                ClearAllSaleItems();
                if (_epayProductController.HandleBarcode(barcode))
                {
                    return;
                }
                if (_eziPayProductController.HandleBarcode(barcode))
                {
                    return;
                }
                await MessageBox.ShowMessage("Error", "Barcode " + barcode + " not recognised");
            }
            catch { }
        }

        /// <summary>
        /// Card swipes follow the same order as barcodes: the sale is cleared, then ePay and then
        /// EziPay get a chance to claim the track data.
        /// </summary>
        public async void OnCardRead(CardTrackData cardData)
        {
            try
            {
                ClearAllSaleItems();
                if (_epayProductController.HandleCardRead(cardData))
                {
                    return;
                }
                if (_eziPayProductController.HandleCardRead(cardData))
                {
                    return;
                }
                await MessageBox.ShowMessage("Error", "Card not recognised");
            }
            catch { }
        }

        /// <summary>
        /// Builds the sales-screen product buttons. ePay buttons are used when the ePay controller
        /// has any. Otherwise the synced EziPay products flagged ShowOnSalesScreen are used. With
        /// no products the button area is hidden.
        /// </summary>
        private void RefreshProducts()
        {
            List<Product> products;
            if (_epayProductController.HasButtons)
            {
                products = _epayProductController.GetSaleScreenProductButtons().ToList();
            }
            else
            {
                products = _syncService.GetAllProducts()
                    .Where(p => p.ProductType == ProductType.EziPay && p.HasSetting(Product.ProductSettings.ShowOnSalesScreen)).ToList();
            }
            if (products.Count == 0)
            {
                View.HideProducts();
                return;
            }

            // Products are grouped by category ID, and only categories that own at least one
            // listed product are kept.
            var ezipayProductCategories = products.GroupBy(p => p.CategoryId).ToList();

            var groupedEpayProductCategories = ezipayProductCategories.Select(g => g.Key.Value).ToList();
            var categories = _syncService.ProductCategories.Where(c => groupedEpayProductCategories.Contains(c.Id)).ToList();

            // This Select is deferred, so categories.First runs when ShowProducts enumerates it.
            // At that point it also sees the ePay button categories appended just below.
            var productsPerCategory = ezipayProductCategories.Select(p => new Tuple<ProductCategory, Product[]>(categories.First(c => c.Id == p.Key), p.ToArray()));

            if (_epayProductController.HasButtons)
            {
                categories.AddRange(_epayProductController.GetSaleScreenProductButtonCategories());
            }
            // Every product button gets a "+ Cash Out" context item, which leads to
            // View_ProductPlusCashClicked.
            View.ShowProducts(productsPerCategory, _pricingManager, new[]
            {
                new ProductButtonContextMenuItem("+ Cash Out", View_ProductPlusCashClicked)
            });
        }

        /// <summary>
        /// Product buttons are rebuilt only when the sync touched products, but the print menu is
        /// rebuilt after every sync, since configuration may have changed.
        /// </summary>
        private void SyncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            if (e.Products)
            {
                UpdateUi(RefreshProducts);
            }
            UpdateUi(UpdatePrintButton);
        }

        /// <summary>
        /// Reverses the ViewLoaded subscriptions and stops sync and offline sign-in processing, so
        /// that events no longer reach this controller once the view is gone.
        /// </summary>
        public override void ViewUnloaded()
        {
            _signInManager.OfflineCountChanged -= _signInManager_OfflineCountChanged;
            _signInManager.StopOfflineSignInProcessing();
            _syncService.Stop("View Unloaded");
            _userSession.CurrentSessionCleared -= UserSession_CurrentSessionCleared;
            _syncService.SyncCompleted -= SyncService_SyncCompleted;
            _syncService.CurrentSessionFailedAuth -= _syncService_CurrentSessionFailedAuth;
            _saleManager.ItemAdded -= SaleManager_ItemAdded;
            _epayProductController.ProductsChanged -= _epayProductController_ProductsChanged;
            _epayProductController.ViewUnloaded();
        }

        /// <summary>
        /// Saves the sale's progress before signing out. Failures are shown as a message, and the
        /// busy indicator is hidden in both the error path and the finally block.
        /// </summary>
        private async void SignOut()
        {
            try
            {
                _saleManager.SaveProgress();
                View.ShowBusyMessage("Signing Out");
                await _signInManager.SignOut();
            }
            catch (Exception ex)
            {
                View.HideBusyMessage();
                View.UpdateUi(async () => await MessageBox.ShowMessage("Error", ex.Message));
            }
            finally
            {
                View.HideBusyMessage();
            }
        }

        /// <summary>
        /// Clearing the session from any source returns the navigation stack to the sign-in screen.
        /// </summary>
        private void UserSession_CurrentSessionCleared(object sender, EventArgs e)
        {
            UpdateUi(PopToViewController<SignInController>);
        }

        /// <summary>
        /// Back, Clear and Pay are enabled together, and only when the keypad text parses to an
        /// amount above zero.
        /// </summary>
        private void UpdateButtons()
        {
            var amount = GetAmount();
            View.Back.Enabled = View.Clear.Enabled = View.Pay.Enabled = amount != null && amount.Value > 0;
        }

        /// <summary>
        /// Strips the currency symbol before parsing, because the attached currency formatting can
        /// include it. For example, with symbol "$", the text "$12.50" becomes "12.50" and parses
        /// to 12.50. Text that still fails to parse gives null.
        /// </summary>
        private decimal? GetAmount()
        {
            if (decimal.TryParse(View.Amount.Text.Replace(Finance.CurrencySymbol, string.Empty), out var v))
            {
                return v;
            }
            return null;
        }

        /// <summary>
        /// A keypad purchase with no cash-out. After acceptance the amount display is reset to a
        /// formatted zero.
        /// </summary>
        private void Pay_Clicked(object sender, EventArgs e)
        {
            var amount = GetAmount();
            if (amount == null || amount <= 0m)
            {
                MessageBox.ShowMessage("Error", "Please enter a valid amount.");
                return;
            }
            _eftposService.Purchase(amount.Value, 0m, a => UpdateUi(() => View.Amount.Text = Finance.Format(0m)), secondary: false);
        }

        /// <summary>
        /// A keypad purchase with cash-out. A missing or unparsable keypad amount becomes 0. After
        /// the cash amount is entered and the payment accepted, the operator is told to hand over
        /// the cash before the display is reset.
        /// </summary>
        private void PayPlusCash_Clicked(object sender, EventArgs e)
        {
            var eftposAmount = GetAmount() ?? 0m;
            ShowCashPrompt(cashAmount =>
            {
                _eftposService.Purchase(eftposAmount, cash: cashAmount, accepted: a => UpdateUi(async () =>
                {
                    await ShowGiveCashPrompt(cashAmount);
                    View.Amount.Text = Finance.Format(0m);
                }), secondary: false);
            });
        }

        /// <summary>
        /// Asks for a cash-out amount. Text that fails to parse, is not above 0, is above 1000, or
        /// fails Finance.IsValidCashAmount shows an error and reopens the prompt with the same
        /// callback. For example, 1500 is rejected and the prompt appears again.
        /// </summary>
        private void ShowCashPrompt(Action<decimal> completed)
        {
            var flags = new TextEntryFlags()
            {
                AllowBlank = false,
                CanCancel = true,
                Title = "Enter Cash Amount",
                CurrencyInput = true,
                Prefix = Finance.CurrencySymbol,
                Keyboard = TextBoxKeyboard.Decimal,
                Hint = Finance.FormatWithoutCurrency(0m),
            };
            ViewService.ShowTextEntry(flags, async (cashAmount) =>
            {
                if (!decimal.TryParse(cashAmount, out var v) || v <= 0m || v > 1000m || !Finance.IsValidCashAmount(v))
                {
                    await MessageBox.ShowMessage("Error", "Please enter a valid amount.");
                    ShowCashPrompt(completed);
                    return;
                }
                // _plusCash is cleared before the callback, so a Pay triggered later in the flow
                // takes the normal selector path. The cancel handler clears it too.
                _plusCash = false;
                completed?.Invoke(v);
            }, () => _plusCash = false);
        }

        /// <summary>
        /// A cash amount of zero or less means there was no cash-out, so no message is shown. This
        /// lets every EFTPOS completion call it unconditionally.
        /// </summary>
        private async Task ShowGiveCashPrompt(decimal cashAmount)
        {
            if (cashAmount <= 0m)
            {
                return;
            }
            await MessageBox.ShowMessage("Cash Out", "Please give the customer " + Finance.Format(cashAmount) + " cash.");
        }

        private void ClearAmount()
        {
            View.Amount.Text = Finance.Format(0m);
        }

        /// <summary>
        /// Deletes the last character of the amount text. The empty check prevents Substring from
        /// being given a negative length.
        /// </summary>
        private void Back_Clicked(object sender, EventArgs e)
        {
            if (View.Amount.Text.Length == 0)
            {
                return;
            }
            View.Amount.Text = View.Amount.Text.Substring(0, View.Amount.Text.Length - 1);
        }
    }
}

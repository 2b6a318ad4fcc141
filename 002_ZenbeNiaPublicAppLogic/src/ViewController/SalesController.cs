/*
 * Runs the sales screen. The constructor stores the injected services and builds helper objects
 * from them: settings, availability, EziPay and Epay product controllers, discounts and XchangeIT.
 * HandleBarcode sends each scanned code through a fixed chain: price-embedded labels, product
 * codes, third-party product handlers, card tracks and customer cards, then prompts when nothing
 * matched. The SaleManager_ handlers react to sale manager events by refreshing the view through
 * the UI update wrappers. On each whole-sale change, the handler also rebuilds the item context
 * menu and the tracking of products matched by IsCokeProduct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Discounts;
using ZenbeNia.Public.AppLogic.Ecommerce;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CardReader;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Printing;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Tables;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.ViewController.Crud;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Epay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using System.Diagnostics;
using System.Threading;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ThirdParty;


using EpayProductController = ZenbeNia.Public.AppLogic.ViewController.Sales.Epay.EpayProductController;
namespace ZenbeNia.Public.AppLogic.ViewController
{
    public partial class SalesController : ViewControllerBase<ISalesView>, IBarcodeScannerListener
    {
        private readonly ISignInManager _signInManager;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly ISaleManager _saleManager;
        private readonly ICashDrawerBalancer _cashDrawerBalancer;

        private readonly ICashDrawerManager _cashDrawer;
        private readonly IMessageBox _messageBox;
        private readonly IEftposService _eftposService;
        private readonly IPrinterManager _printerManager;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IBarcodeScannerManager _barcodeScanner;
        private readonly ITableManager _tableManager;
        private readonly IStoreManager _storeManager;
        private readonly IOrderNumberManager _orderNumberManager;
        private readonly ICustomerDisplayManager _customerDisplayManager;
        private readonly IPricingManager _pricingManager;
        private readonly ISystemSettings _systemSettings;
        private readonly IApiFunctions _apiFunctions;
        private readonly IEcommerceOrderSync _ecommerceOrderSync;
        private readonly IUserSessionTimeout _userSessionTimeout;
        private readonly IDiningChoiceManager _diningChoiceManager;
        private readonly ITakeAwayQueue _takeAwayQueue;
        private readonly IScaleManager _scaleManager;
        private readonly IImageCache _imageCache;
        private readonly IPrintMonitor _printMonitor;
        private readonly ICardReaderManager _cardReaderManager;
        private readonly IKitchenPrinting _kitchenPrinting;
        private readonly ISettings _settings;
        private readonly ExtendedSettingsHelper _extendedSettings;

        private readonly ILogger _log = LogManager.Get<SalesController>();

        /// <summary>
        /// Set once in the constructor from the staff permissions, so a permission change made
        /// later is not reflected by this field.
        /// </summary>
        private bool _canShowTotals;
        private readonly AvailabilityTimer _availabilityTimer;
        private readonly EziPayProductController _eziPayProductController;
        private readonly EpayProductController _epayProductController;
        private readonly DiscountManager _discountManager;
        private Action _cashDrawerClickAction;
        private readonly XchangeITHelper _xchangeITHelper;

        private HashSet<string> CokeProducts = new HashSet<string>();
        private readonly Sale? _cloneSaleFromSalesManager;
        private bool _disableAutoShowOpenRegister;
        private bool _viewClosed;
        private bool _isClearingSession;
        private Timer _customerDisplayUpdateTimer;
        private bool _hasAutomaticButtons;
        private Customer _previousCustomer;
        private readonly CentrapayApiClient _centrapayApiClient;

        public SalesController(ISignInManager signInManager, ISyncService syncService, IUserSession userSession,
            ILookupService lookupService, ISaleManager saleManager, ICashDrawerBalancer cashDrawerBalancer,
            ICashDrawerManager cashDrawer, IMessageBox messageBox, IViewService viewService, IEftposService eftposService,
            IPrinterManager printerManager, IDeviceInfo deviceInfo, IBarcodeScannerManager barcodeScanner,
            ITableManager tableManager, IStoreManager storeManager, IOrderNumberManager orderNumberManager,
            ICustomerDisplayManager customerDisplayManager, IPricingManager pricingManager, ISystemSettings systemSettings,
            IApiFunctions apiFunctions, IEcommerceOrderSync ecommerceOrderSync, IUserSessionTimeout userSessionTimeout,
            IDiningChoiceManager diningChoiceManager, IKitchenPrinting kitchenPrinting, CentrapayApiClient centrapayApiClient,
            ITakeAwayQueue takeAwayManager, IScaleManager scaleManager,
            IImageCache imageCache, IPrintMonitor printMonitor, ICardReaderManager cardReaderManager, ISettings settings, 
            IEpayManager epayManager, IEziPayManager eziPayManager, IApiFunctionsAsync apiFunctionsAsync)
            : base(viewService, messageBox)
        {
            _signInManager = signInManager;
            _syncService = syncService;
            _userSession = userSession;
            _lookupService = lookupService;
            _saleManager = saleManager;
            _cashDrawerBalancer = cashDrawerBalancer;
            _cashDrawer = cashDrawer;
            _messageBox = messageBox;
            _eftposService = eftposService;
            _printerManager = printerManager;
            _deviceInfo = deviceInfo;
            _barcodeScanner = barcodeScanner;
            _tableManager = tableManager;
            _storeManager = storeManager;
            _orderNumberManager = orderNumberManager;
            _customerDisplayManager = customerDisplayManager;
            _pricingManager = pricingManager;
            _systemSettings = systemSettings;
            _apiFunctions = apiFunctions;
            _ecommerceOrderSync = ecommerceOrderSync;
            _userSessionTimeout = userSessionTimeout;
            _diningChoiceManager = diningChoiceManager;
            _takeAwayQueue = takeAwayManager;
            _scaleManager = scaleManager;
            _imageCache = imageCache;
            _printMonitor = printMonitor;
            _cardReaderManager = cardReaderManager;
            _kitchenPrinting = kitchenPrinting;
            _settings = settings;
            // Must be assigned before the XchangeITHelper is built at the end of the constructor,
            // because that helper receives this field rather than the sync service.
            _extendedSettings = new ExtendedSettingsHelper(syncService);

            // Evaluated once per controller instance from the sync service and the current user
            // session.
            _canShowTotals = PermissionsHelper.CanShowTotals(syncService, userSession);

            _availabilityTimer = new AvailabilityTimer(syncService);

            _eziPayProductController = new EziPayProductController(saleManager, messageBox, viewService,
                systemSettings, syncService, printerManager, eziPayManager);
            // The Epay controller is handed this controller while it is still being constructed,
            // so it must not rely on fields assigned after this point during its own construction.
            _epayProductController = new EpayProductController(viewService, messageBox, saleManager, epayManager,
                printerManager, systemSettings, this);

            // The discount manager takes the async API functions, which are used only here and are
            // not kept as a field of this controller.
            _discountManager = new DiscountManager(saleManager, syncService, messageBox, lookupService, 
                apiFunctionsAsync, userSession, storeManager);

            _centrapayApiClient = centrapayApiClient;
            _xchangeITHelper = new XchangeITHelper(saleManager, _extendedSettings, _lookupService, _messageBox);
        }

        /// <summary>
        /// An async void listener, so callers cannot await it or observe its exceptions. Every
        /// failure in the chain below ends in the catch block. Each successful handler returns at
        /// once, so the order of the checks decides which meaning a code gets.
        /// </summary>
        public async void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            try
            {
                // Price-embedded labels are tried first so that a weighed-item label is never
                // looked up as a plain product code or customer card.
                if (await HandlePriceEmbeddedBarcode(barcode, barcodeEntity))
                {
                    return;
                }

                // BarcodeEntityType.All enables both lookups. Product enables only the product
                // lookup and Customer only the customer lookup, so a Product scan never reaches
                // the customer branch.
                var lookupProducts = barcodeEntity == BarcodeEntityType.All || barcodeEntity == BarcodeEntityType.Product;
                var lookupCustomer = barcodeEntity == BarcodeEntityType.All || barcodeEntity == BarcodeEntityType.Customer;

                // A skipped product lookup yields an empty array, so the checks below treat it the
                // same as a code with no product match.
                var products = lookupProducts ? _lookupService.LookupProductCode(barcode) : Array.Empty<Product>();

                // The third-party handlers are consulted only when no product matched, so store
                // product codes take priority. XchangeIT is tried only while enabled, then EziPay,
                // then Epay.
                if (products.Length == 0 && _xchangeITHelper.IsEnabled() && await _xchangeITHelper.HandleBarcodeAsync(barcode))
                {
                    return;
                }

                if (products.Length == 0 && _eziPayProductController.HandleBarcode(barcode))
                {
                    return;
                }

                if (products.Length == 0 && _epayProductController.HandleBarcode(barcode))
                {
                    return;
                }

                // This check runs whatever the product result was. A code that parses as a card
                // track with a valid track two, and that the Epay controller accepts, ends
                // handling before any matched product is added.
                if (CardTrackParser.TryParse(barcode, out var cardTrackData) && cardTrackData.IsTrackTwoValid && _epayProductController.HandleCardRead(cardTrackData))
                {
                    // Epay Card scanned...
                    return;
                }

                // A single match is added straight away. Several matches open a selector in which
                // each entry adds only its own product.
                if (products.Length == 1)
                {
                    await AddProductToSale(products.First());
                }
                else if (products.Length > 1)
                {
                    ViewService.ShowSelector("Select Product", products.Select(p => new ContextMenuItem(p.Name, async () => await AddProductToSale(p))).ToArray());
                }
                else
                {
                    // Customer cards are searched only when no product matched and the entity type
                    // allows customers.
                    var customers = lookupCustomer ? _lookupService.LookupCustomerCard(barcode) : Array.Empty<Customer>();

                    // A single match that is deactivated is refused with an error. With several
                    // matches, deactivated customers are left out of the selector. For example,
                    // three matches with one deactivated show two entries.
                    if (customers.Length == 1 && customers[0].Deactivated)
                    {
                        await MessageBox.ShowMessage("Error", "Customer has been disabled.");
                    }
                    else if (customers.Length == 1)
                    {
                        _saleManager.SetCustomer(customers.First());
                    }
                    else if (customers.Length > 1)
                    {
                        var onlyActiveCustomers = customers.Where(c => !c.Deactivated).ToArray();
                        ViewService.ShowSelector("Select Customer", onlyActiveCustomers.Select(c => new ContextMenuItem(c.GetFullName(), () => 
                        {
                            _saleManager.SetCustomer(c);
                        })).ToArray());
                    }
                    else
                    {
                        // Reached only when neither products nor customers matched, or the
                        // relevant lookups were skipped.
                        await HandleNoBarcodeFound(barcode, barcodeEntity);
                    }
                }
            }
            catch
            {
                // Process cancelled - we can safely ignore this
            }
        }

        /// <summary>
        /// Chooses the prompt from the entity type and the add-product permission. Button2 and
        /// Button3 correspond to the second and third labels passed to the question.
        /// </summary>
        private async Task HandleNoBarcodeFound(string barcode, BarcodeEntityType barcodeEntity)
        {
            switch (barcodeEntity)
            {
                case BarcodeEntityType.Product:
                    if (CanAddProduct())
                    {
                        if (await MessageBox.ShowQuestion("Nothing Found", barcode + " did not match any products.", "Cancel", "Add Product") == MessageBoxButton.Button2)
                            await ShowAddProduct(barcode);
                    }
                    else if (!CanAddProduct())
                    {
                        await MessageBox.ShowMessage("Nothing found", barcode + " did not match any products.");
                    }
                    break;

                case BarcodeEntityType.Customer:
                    if (await MessageBox.ShowQuestion("Nothing Found", barcode + " did not match any customers.", "Cancel", "Add Customer") == MessageBoxButton.Button2)
                        ShowAddCustomer(barcode);
                    break;

                // For an All scan, staff who may add products get a three-way choice. Staff who
                // may not are only offered to add a customer.
                case BarcodeEntityType.All:
                    {
                        if (CanAddProduct())
                        {
                            switch (await MessageBox.ShowQuestion3("Nothing Found", barcode + " did not match any products or customers.", "Cancel", "Add Product", "Add Customer"))
                            {
                                case MessageBoxButton.Button2:
                                    await ShowAddProduct(barcode);
                                    break;
                                case MessageBoxButton.Button3:
                                    ShowAddCustomer(barcode);
                                    break;
                            }
                        }
                        else if (await MessageBox.ShowQuestion("Nothing Found", barcode + " did not match any customers.", "Cancel", "Add Customer") == MessageBoxButton.Button2)
                        {
                            ShowAddCustomer(barcode);
                        }

                        break;
                    }

                default:
                    await MessageBox.ShowMessage("Nothing found", barcode + " did not match anything.");
                    break;
            }
        }

        /// <summary>
        /// Checks the customer permission before opening the editor. The editor is configured to
        /// attach the new customer to the current sale and to prefill the card number with the
        /// scanned code.
        /// </summary>
        private void ShowAddCustomer(string barcode)
        {
            if (!AddCustomerToSaleController.CanAddCustomer(_syncService, _userSession))
            {
                MessageBox.ShowMessage("Error", "You do not have permissions to add a customer.");
            }
            else
            {
                PushViewController<CustomerCrudController>(c =>
                {
                    c.SetCustomerOnCurrentSale = true;
                    c.AutoFillCardNumber = barcode;
                });
            }
        }

        /// <summary>
        /// Re-checks the permission because this method is called from prompts as well as directly.
        /// The product editor is opened with the scanned code as its barcode.
        /// </summary>
        private async Task ShowAddProduct(string barcode)
        {
            if (!CanAddProduct())
            {
                await MessageBox.ShowMessage("Error",  "Only the store owner, or staff with the adequate permissions can add a product.");
            }
            else
            {
                PushViewController<ProductCrudController>(c => c.Barcode = barcode);
            }
        }

        /// <summary>
        /// Uses the business profile held by the sync service together with the current session,
        /// checked against StaffSettings.AddProduct.
        /// </summary>
        private bool CanAddProduct()
        {
            return PermissionsHelper.HasPermission(_userSession, _syncService.BusinessProfile, StaffSettings.AddProduct);
        }

        /// <summary>
        /// Returns true only when a product was found and an item was added. A false result lets
        /// HandleBarcode continue with the normal lookups. Customer-only scans never try to parse
        /// an embedded price.
        /// </summary>
        private async Task<bool> HandlePriceEmbeddedBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            // Check for a embedded price barcode
            if (barcodeEntity == BarcodeEntityType.Customer || !EmbeddedBarcode.TryParse(_systemSettings, barcode, out var embeddedBarcode))
                return false;

            // Looks up the product by the PLU part first, and falls back to the EAN with the price
            // digits neutralised.
            var product = _lookupService.LookupProductCode(embeddedBarcode.Plu).FirstOrDefault()
                          ?? _lookupService.LookupProductCode(embeddedBarcode.EanNeutralised).FirstOrDefault();

            if (product == null)
                return false;

            // The item is added with the embedded value. If the sale manager returns no item, the
            // code falls through to the normal lookup chain.
            var item = await _saleManager.AddProduct(product, embeddedBarcode.Value);

            if (item == null)
                return false;

            // Estimate the quantity based on the embedded price
            if (product.Retail > 0)
            {
                // Rounded to three decimal places. For example, an embedded value of 7.50 with a
                // retail price of 3.00 gives a quantity of 2.5.
                var expectedQuantity = Math.Round(embeddedBarcode.Value / product.Retail, 3);

                // Adjust price/quantity if the estimate is a close approx
                if (Finance.Round(expectedQuantity * product.Retail) == embeddedBarcode.Value)
                {
                    _saleManager.SetItemQuantity(item, expectedQuantity);
                    _saleManager.SetItemPrice(item, product.Retail);
                }
            }

            return true;
        }
        private int _lastCustomGridVersion = -1;
        private List<ProductTotal> _oldProductTotal = new List<ProductTotal>();
        /// <summary>
        /// Holds the codes of products matched by IsCokeProduct that are in the current sale. It is
        /// rebuilt from scratch on every sale change.
        /// </summary>
        private readonly HashSet<string> _cokeProductsInSales = new HashSet<string>();
        /// <summary>
        /// Runs through UpdateUiSafe. Tracking and the QR display are cleared first so that a
        /// changed or cleared sale never keeps the previous sale's display. The view, the totals
        /// and the item context menu are then refreshed.
        /// </summary>
        private void SaleManager_SaleChanged(object? sender, EventArgs e)
        {
            UpdateUiSafe(() =>
            {
                _cokeProductsInSales.Clear();
                ClearCokeQrDisplay();

                View.SetSale(_saleManager.Sale);
                UpdateSalesView();
                UpdateSaleItemsContextMenu();

                // Items are scanned only while the sale is unpaid and has items, so a paid or
                // empty sale leaves the QR display cleared.
                if (_saleManager.Sale.Items.Any() && _saleManager.State == SaleState.Unpaid)
                {
                    foreach (var saleItem in _saleManager.Sale.Items)
                    {
                        var product = _lookupService.LookupProduct(saleItem.ProductId);
                        if (product != null && IsCokeProduct(product.Code))
                        {
                            // Track this product is in the sale
                            _cokeProductsInSales.Add(product.Code);
                            // The connection is created on a background task so the UI update is
                            // not blocked. The QR display is shown only if the sale manager
                            // reports that the connection was created.
                            Task.Run(async () =>
                            {
                                if (await _saleManager.CreateConnectionForCokeProduct())
                                    ShowCokeQrDisplay();
                            });
                            // Stops at the first matching item, so at most one code is tracked and
                            // one connection task is started per sale change.
                            break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilt on each sale change, so the menu follows the current user's admin status. Admins
        /// also get the price change entry. Every user gets View Product.
        /// </summary>
        private void UpdateSaleItemsContextMenu()
        {
            var menu = new List<SaleItemContextMenuItem>();

            if (PermissionsHelper.IsAdmin(_userSession))
            {
                menu.Add(new SaleItemContextMenuItem("Change Product Price", item =>
                {
                    // The price editor receives both the sale item and its product, looked up by
                    // the item's product id.
                    PushViewController<ChangePriceController>(vc =>
                    {
                        vc.Item = item;
                        vc.UpdatePriceProduct = _lookupService.LookupProduct(item.ProductId);
                    });
                }));
            }

            menu.Add(new SaleItemContextMenuItem("View Product", item =>
            {
                PushViewController<ProductInfoController>(vc => vc.Product = _lookupService.LookupProduct(item.ProductId));
            }));

            View.SaleItemsContextMenu = menu.ToArray();
        }

        /// <summary>
        /// Updates only the changed row plus the product count buttons, rather than redrawing the
        /// whole sale as the sale-changed handler does.
        /// </summary>
        private void SaleManager_ItemChanged(SaleItem item)
        {
            View.UpdateUi(() =>
            {
                View.ItemUpdated(item);
                UpdateProductCountButtons();
            });
        }

        /// <summary>
        /// Same as the item-changed handler, but removes the row from the view.
        /// </summary>
        private void SaleManager_ItemRemoved(SaleItem item)
        {
            View.UpdateUi(() =>
            {
                View.ItemRemoved(item);
                UpdateProductCountButtons();
            });
        }

        /// <summary>
        /// Refreshes the totals view and then calls AutoLoadOrderNumber with null, inside
        /// View.UpdateUi.
        /// </summary>
        private void SaleManager_SaleUpdated(object sender, EventArgs e)
        {
            View.UpdateUi(() =>
            {
                UpdateSalesView();
                AutoLoadOrderNumber(null);
            });
        }

    }
}

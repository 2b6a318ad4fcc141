/*
 * Manages a voucher-product integration. After Start, it re-reads an EpayConfig from extended
 * settings whenever a sync completes. While that config exists, it keeps one EpayProductProvider
 * registered as a sync task and turns the provider's PIN products into sale-screen categories and
 * buttons. Activation, cancel, refund and reprint each build a request object, stamp it in
 * AddAuthorization with credentials and terminal data, log it with the password masked, and send
 * it through EpayHelpers.SendRetryRequest to the configured endpoints. A nonzero TXNERROR in any
 * response becomes an exception. The host transaction id from activation is kept in the item's
 * notes for refunds and in settings for reprinting.
 */
using Newtonsoft.Json;
using Polly;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.Model.Epay.Epay.Request;
using ZenbeNia.Public.Model.Epay.Epay.Response;
using ZenbeNia.Public.Model.Epay.EziPay;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using EziPayException = ZenbeNia.Public.Model.Epay.EpayException;

namespace ZenbeNia.Public.AppLogic.ThirdParty
{
    internal class EpayManager : IEpayManager
    {
        private readonly IExtendedSettingsHelper _extendedSettingsHelper;
        private readonly ISyncService _syncService;
        private readonly ISettings _settings;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly ISaleManager _saleManager;
        private readonly IPrinterManager _printerManager;
        /// <summary>
        /// Sale-screen buttons and categories built by LoadProductButtons; they stay null until a
        /// provider has loaded, and the two getters then return empty lists instead.
        /// </summary>
        private List<Product> _products;
        private List<ProductCategory> _categories;
        private EpayProductProvider _productProvider;
        /// <summary>
        /// Cached product of type Epay from the sync service, used as the template product for
        /// sales; it falls back to Product.DeletedProduct when the sync service has none.
        /// </summary>
        private Product _epayProduct;
        private EpayConfig _config;
        /// <summary>
        /// Guards Start and Stop so the event subscriptions are added and removed once each; Start
        /// sets it only after the initial load returns without throwing.
        /// </summary>
        private bool _started;

        public event Action ProductsChanged;

        public List<Product> Products => _products;

        public List<EpayProduct> EpayProducts
        {
            get
            {
                // When started but no config exists, the provider is null and this returns null
                // rather than an empty list.
                if (!_started)
                    throw new Exception("Manager not started");
                return _productProvider?.GetProducts();
            }
        }
        public bool IsConfigured => _productProvider != null;


        public Product EpayProduct => _epayProduct ?? throw new Exception("Epay Product Not Loaded");

        public EpayManager(
            IExtendedSettingsHelper extendedSettingsHelper,
            ISyncService syncService,
            ISettings settings,
            IApiFunctionsAsync apiFunctionsAsync,
            ISaleManager saleManager,
            IPrinterManager printerManager)
        {
            _extendedSettingsHelper = extendedSettingsHelper;
            _syncService = syncService;
            _settings = settings;
            _apiFunctionsAsync = apiFunctionsAsync;
            _saleManager = saleManager;
            _printerManager = printerManager;
        }

        public void Start()
        {
            if (_started)
                return;

            // Handling SyncCompleted lets a config added to or removed from extended settings take
            // effect after the next sync, with no restart.
            _syncService.SyncCompleted += SyncService_SyncCompleted;
            EnsureEpayProductProviderLoaded();
            _started = true;
        }

        /// <summary>
        /// Host transaction id of the most recent successful activation, persisted in settings so
        /// ReprintAsync still works after the app restarts.
        /// </summary>
        private string LastHostTxId
        {
            get => _settings.GetString("Epay_LastHostTxId");
            set => _settings.Save("Epay_LastHostTxId", value);
        }

        public EpayMerchantReceiptSettings MerchantReceipt
        {
            // Stored as an int, so an absent setting reads as 0 cast to the enum.
            get => (EpayMerchantReceiptSettings)_settings.GetInt("Epay_MerchantReceipt", 0);
            set => _settings.Save("Epay_MerchantReceipt", (int)value);
        }

        public string TerminalId => _config?.TerminalId;

        public void Stop()
        {
            if (!_started)
                return;

            // The provider is removed from the sync service and unhooked before being dropped, so
            // later sync runs cannot push product changes into a stopped manager.
            _syncService.SyncCompleted -= SyncService_SyncCompleted;
            if (_productProvider != null)
            {
                _syncService.RemoveSyncTask(_productProvider);
                _productProvider.ProductsChanged -= ProductProvider_ProductsChanged;
                _productProvider = null;
            }
            _started = false;
        }

        private void SyncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            EnsureEpayProductProviderLoaded();
        }

        private void ProductProvider_ProductsChanged()
        {
            // Buttons are rebuilt before ProductsChanged is raised, so subscribers reading
            // Products already see the new list.
            LoadProductButtons();
            ProductsChanged?.Invoke();
        }

        private readonly Lazy<AppLogic.Logging.ILogger> _logger = AppLogic.Logging.LogManager.LazyGet<EpayManager>();
        /// <summary>
        /// Runs from Start and after every sync. The config is re-read each time, and a key whose
        /// value is missing or unreadable throws. The provider is created only once, while the
        /// EpayEpay key exists, and is torn down when the key disappears.
        /// </summary>
        private void EnsureEpayProductProviderLoaded()
        {
            if (_extendedSettingsHelper.HasKey("EpayEpay"))
            {
                
                if (_extendedSettingsHelper.TryGetObject<EpayConfig>("EpayEpay", out var config) && config != null) 
                { 
                    _config = config; 
                }
                else
                {
                    throw new Exception("Config not set up in extended settings");
                }
                if (_productProvider == null)
                {
                    _logger.Value.Info("Starting Epay Product Provider");
                    _productProvider = new EpayProductProvider(_settings, _apiFunctionsAsync, _config);
                    _productProvider.ProductsChanged += ProductProvider_ProductsChanged;
                    // The provider is registered for syncing before Initialize, and buttons are
                    // built right away so the sale screen has them before any ProductsChanged
                    // event.
                    _syncService.AddSyncTask(_productProvider);
                    _productProvider.Initialize();
                    LoadProductButtons();
                }
                EnsureEpayProductLoaded();
            }
            else
            {
                if (_productProvider != null)
                {
                    _logger.Value.Info("Stopping Epay Product Provider");
                    _syncService.RemoveSyncTask(_productProvider);
                    _productProvider.ProductsChanged -= ProductProvider_ProductsChanged;
                    _productProvider = null;
                }
            }
        }

        /// <summary>
        /// Builds a two-level tree: a fixed Voucher root with id -3, one child category per
        /// ProductCategoryCode, and one AskForPrice button per ProductGroupCode inside it. Only
        /// PIN-type products count, so a category holding three PIN products in two groups yields
        /// one category and two buttons.
        /// </summary>
        private void LoadProductButtons()
        {
            var allProducts = _productProvider.GetProducts()
                .Where(p => p.ProductTypeCode == EpayProductType.PIN)
                .ToList();
            var groups = allProducts
                .GroupBy(p => p.ProductCategoryCode)
                .ToList();

            var voucherCategory = new ProductCategory(-3)
            {
                Name = "Voucher",
            };
            var buttonCategories = new List<ProductCategory>(groups.Count + 1)
            {
                voucherCategory
            };
            var buttons = new List<Product>(allProducts.Count);

            foreach (var epayCategoryGroup in groups)
            {
                // Category and button ids are hash codes of the codes, or 0 for a null code.
                // Titles and button fields come from the first product in each group, and a
                // missing title shows as Unknown.
                var categoryId = epayCategoryGroup.Key?.GetHashCode() ?? 0;
                var categoryName = epayCategoryGroup.First().ProductCategoryTitle ?? "Unknown";
                var category = new ProductCategory(categoryId)
                {
                    Name = categoryName,
                    ParentId = voucherCategory.Id
                };
                buttonCategories.Add(category);
                var epayProductGroups = epayCategoryGroup
                    .GroupBy(p => p.ProductGroupCode)
                    .ToList();
                foreach (var epayProductGroup in epayProductGroups)
                {
                    var firstEpayProduct = epayProductGroup.First();
                    var productName = firstEpayProduct.ProductGroupTitle ?? "Unknown";
                    var product = new Product(firstEpayProduct.ProductCode?.GetHashCode() ?? 0)
                    {
                        Name = productName,
                        CategoryId = categoryId,
                        Settings = Product.ProductSettings.AskForPrice,
                        Code = firstEpayProduct.BarCode,
                        ProductType = ProductType.Epay,
                        Picture = firstEpayProduct.ReceiptLogo1
                    };
                    buttons.Add(product);
                }
            }
            _products = buttons;
            _categories = buttonCategories;
        }

        private void EnsureEpayProductLoaded()
        {
            // Because of the ?? chain, once any value is assigned, including the DeletedProduct
            // fallback, the sync service is not queried again.
            _epayProduct = _epayProduct ?? _syncService.GetAllProducts()
                .FirstOrDefault(p => p.ProductType == ProductType.Epay) ?? Product.DeletedProduct;
        }

        public IEnumerable<Product> GetSaleScreenProductButtons()
        {
            return _products ?? new List<Product>(0);
        }

        public IEnumerable<ProductCategory> GetSaleScreenProductButtonCategories()
        {
            return _categories ?? new List<ProductCategory>(0);
        }

        public IEnumerable<EpayProduct> GetByBarcode(string barcode)
        {
            return EpayProducts.Where(p => p.BarCode == barcode);
        }

        /// <summary>
        /// Resolves a scanned card in up to three passes. For ean "0601234" and pan "00987654321",
        /// the trimmed values are "601234" and "987654321", since Trim('0') strips zeros at both
        /// ends. The first pass keeps products whose Track1 IIN equals the untrimmed ean and whose
        /// Track2 IIN prefixes the trimmed PAN. If that finds nothing, the next pass compares
        /// Track2 IIN with the ean, and the last falls back to an exact barcode match.
        /// </summary>
        public IEnumerable<EpayProduct> GetByIinOrBarcode(string ean, string pan)
        {
            string trimmedPan = pan?.Trim('0');
            string trimmedEan = ean?.Trim('0');
            EpayProduct[] productsIin2 = EpayProducts.Where(p => p.ETUTrack1IIN == ean && MatchPanOnIin2(p, trimmedPan)).ToArray();
            if (productsIin2.Any())
            {
                if (productsIin2.Length > 1)
                {
                    // Ambiguity is narrowed by comparing barcodes with zeros trimmed on both
                    // sides; if no barcode matches, every first-pass product is returned.
                    var withBarcode = productsIin2.Where(i => i.BarCode?.Trim('0') == trimmedEan).ToArray();
                    if (withBarcode.Length > 0)
                    {
                        // Track2 IINs are tried in descending string order, and the first one that
                        // prefixes the trimmed PAN wins. Without such a prefix, all barcode
                        // matches are returned.
                        var found = withBarcode.OrderByDescending(p => p.ETUTrack2IIN).FirstOrDefault(i => i.ETUTrack2IIN != null && (trimmedPan?.StartsWith(i.ETUTrack2IIN) ?? false));
                        return found != null ? new [] { found } : withBarcode;
                    }
                }
                return productsIin2;
            }
            EpayProduct[] iin = EpayProducts.Where(p => p.ETUTrack2IIN == ean).ToArray();
            return iin.Any() ? iin : (IEnumerable<EpayProduct>)GetByBarcode(ean);
        }

        private static bool MatchPanOnIin2(EpayProduct p, string trimmedPan)
        {
            // An empty Track2 IIN or an empty PAN counts as a match, so a missing prefix on either
            // side never excludes a product.
            return string.IsNullOrEmpty(p.ETUTrack2IIN) || string.IsNullOrEmpty(trimmedPan) || trimmedPan.StartsWith(p.ETUTrack2IIN);
        }

        /// <summary>
        /// Returns the host response on success and null on any failure. A host-reported error
        /// (EziPayException) only marks the item Refunded. Any other exception, such as a failed
        /// send, also triggers a cancel request, since the host may have processed the sale.
        /// </summary>
        public async Task<SaleDirectResponse> TryActivateEpayCardAsync(SaleItem epayItem)
        {
            EpayItemNotesParts details = epayItem.GetNotesParts();

            // Looks up the product by the identifier stored in the sale item's notes; an unknown
            // identifier throws before any request is sent.
            EpayProduct epayProduct = _productProvider.GetProducts().FirstOrDefault(p => p.GetUniqueIdentifier() == details.ProductIdentifier) ??
                                      throw new Exception($"Product {details.ProductIdentifier} not found!");

            var saleRequest = new SaleDirectRequest
            {
                TXID = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(),
                AMOUNT = (int)(epayItem.Price * 100),
                PRODUCTID = epayProduct.BarCode
            };

            AddAuthorization(saleRequest);

            if (!string.IsNullOrEmpty(details.PAN))
            {
                saleRequest.CARD = new CardDetails
                {
                    PAN = details.PAN.TrimStart('0')
                };
            }
            
            SaleDirectResponse response = null;
            try
            {
                response = await ActivateEpayCardAsync(details, epayProduct, epayItem, saleRequest);
            }
            catch (EziPayException ex)
            {
                _logger.Value.Exception("Failed to activate card.", ex);
                _saleManager.SetItemSetting(epayItem, SaleItemSettings.Refunded, true);
                _saleManager.SaveProgress();
            }
            catch (Exception ex)
            {
                _logger.Value.Exception("Failed to activate card, cancelling.", ex);
                await CancelActivateAsync(details, epayProduct, epayItem, saleRequest);
            }

            return response;
        }

        private async Task<SaleDirectResponse> ActivateEpayCardAsync(EpayItemNotesParts details, EpayProduct epayProduct, SaleItem epayItem, SaleDirectRequest saleRequest)
        {
            // Notes and progress are saved only after a zero TXNERROR. LastHostTxId is updated
            // last, so it always points at a completed activation.
            LogRequest(saleRequest);
            SaleDirectResponse response = await EpayHelpers.SendRetryRequest<SaleDirectResponse>(_config.Endpoints, saleRequest, _logger.Value);
            if (response.TXNERROR != 0)
                throw new EziPayException($"Transaction Error {response.RESULTTEXT} ({response.TXNERROR})", response.TXNERROR.ToString(), epayItem);

            epayItem.SetNotesParts(new EpayItemNotesParts
            {
                ProductName = epayProduct.ProductTitle,
                HostTransactionId = response.HOSTTXID
            });
            _saleManager.SaveProgress();

            LastHostTxId = response.HOSTTXID;
            return response;
        }

        /// <summary>
        /// Static, so it can print a merchant copy from a stored response without a manager
        /// instance; it throws when no receipt printer is configured.
        /// </summary>
        public static void PrintEpayMerchantReceipt(IPrinterManager printerManager, SaleDirectResponse result, bool isDuplicate)
        {
            var receiptPrinter = printerManager.GetPrinter(TargetPrinter.Receipt);
            if (receiptPrinter == null)
                throw new Exception("Receipt printer not configured.");

            receiptPrinter.PrintEpayMerchant(result, isDuplicate);
        }

        /// <summary>
        /// Refers to the failed sale by its client TXID, since no host id is known for it. Errors
        /// from the cancel are logged and swallowed, and the item is marked Refunded either way.
        /// </summary>
        private async Task CancelActivateAsync(EpayItemNotesParts details, EpayProduct epayProduct, SaleItem epayItem, SaleDirectRequest saleRequest)
        {
            var request = new CancelRequest
            {
                TXID = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(),
                AMOUNT = saleRequest.AMOUNT,
                CURRENCY = saleRequest.CURRENCY,
                PRODUCTID = saleRequest.PRODUCTID,
                TXREF = new TxRef { TYPE = "CLIENT", Value = saleRequest.TXID },
            };
            AddAuthorization(request);
            try
            {
                LogRequest(request);
                SaleDirectResponse result = await EpayHelpers.SendRetryRequest<SaleDirectResponse>(_config.Endpoints, request, _logger.Value);
                if (result.TXNERROR != 0)
                    throw new EziPayException($"Transaction Error {result.RESULTTEXT} ({result.TXNERROR})", result.TXNERROR.ToString(), epayItem);
            }
            catch (Exception ex)
            {
                _logger.Value.Exception("Failed to cancel card", ex);
            }
            _saleManager.SetItemSetting(epayItem, SaleItemSettings.Refunded, true);
            _saleManager.SaveProgress();
        }

        /// <summary>
        /// Asks the host to repeat the receipt of the transaction stored in LastHostTxId. Host
        /// errors here throw a plain Exception rather than EziPayException.
        /// </summary>
        public async Task<SaleDirectResponse> ReprintAsync()
        {
            if (string.IsNullOrEmpty(LastHostTxId))
                throw new Exception("No last transaction ID found. Cannot reprint.");

            ReprintRequest request = new ReprintRequest
            {
                TXID = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(),
                TXREF = new TxRef
                {
                    TYPE = "HOST",
                    Value = LastHostTxId
                },
                RECEIPT = new Receipt()
            };

            AddAuthorization(request);
            LogRequest(request);
            SaleDirectResponse result = await EpayHelpers.SendRetryRequest<SaleDirectResponse>(_config.Endpoints, request, _logger.Value);
            if (result.TXNERROR != 0)
                throw new Exception($"Transaction Error {result.RESULTTEXT} ({result.TXNERROR})");
            return result;
        }

        /// <summary>
        /// Needs the HostTransactionId that a successful activation wrote into the item's notes.
        /// The refund is sent as a MANUAL-mode cancel that references that host id, for the item
        /// price in minor units.
        /// </summary>
        public async Task<SaleDirectResponse> RefundItemAsync(SaleItem item)
        {
            EpayItemNotesParts details = item.GetNotesParts();

            if (string.IsNullOrEmpty(details.HostTransactionId))
                throw new InvalidOperationException("Host transaction ID missing");

            EpayProduct epayProduct = _productProvider.GetProducts().FirstOrDefault(p => p.GetUniqueIdentifier() == details.ProductIdentifier);

            var cancelRequest = new CancelRequest
            {
                TXID = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(),
                MODE = "MANUAL",
                TXREF = new TxRef
                {
                    TYPE = "HOST",
                    Value = details.HostTransactionId
                },
                AMOUNT = (int)(item.Price * 100)
            };

            AddAuthorization(cancelRequest);
            LogRequest(cancelRequest);
            SaleDirectResponse result = await EpayHelpers.SendRetryRequest<SaleDirectResponse>(_config.Endpoints, cancelRequest, _logger.Value);
            if (result.TXNERROR != 0)
                throw new EziPayException($"Transaction Error {result.RESULTTEXT} ({result.TXNERROR})", result.TXNERROR.ToString(), item);
            return result;
        }

        private void LogRequest(object request)
        {
            // The password is masked by replacing each occurrence of its plain value in the JSON,
            // so this must run after AddAuthorization. Requests not derived from EpayRequestBase
            // are logged exactly as serialized.
            string json = JsonConvert.SerializeObject(request);
            string password = (request as EpayRequestBase)?.AUTHORIZATION?.PASSWORD;
            if (!string.IsNullOrEmpty(password))
                json = json.Replace(password, "REDACTED");
            _logger.Value.Info("Sending Epay Request - {0}: {1}", request.GetType().ToString(), json);
        }

        private void AddAuthorization(EpayRequestBase request)
        {
            // The password is decrypted from Password_V2 when the config is marked encrypted and
            // is otherwise taken as stored. LOCALDATETIME uses the local clock, and RETAILERID is
            // the business profile name.
            request.AUTHORIZATION = new Authorization
            {
                USERNAME = _config.Username,
                PASSWORD = _config.isEncrypted ? AESEncryptionHelper.DecryptCredentials<string>(_config.Password_V2) : _config.Password,
            };
            request.LOCALDATETIME = EpayHelpers.ToIso8601String(DateTime.Now);
            request.TERMINALID = _config.TerminalId;
            request.RETAILERID = _syncService.BusinessProfile.Name;
        }

        public bool GetProduct(SaleItem item, out EpayProduct epayProduct)
        {
            epayProduct = null;
            return false;
        }
    }
}

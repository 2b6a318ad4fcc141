/*
 * Works out the price charged for a product in the current sale by trying sources in a fixed
 * order: the tier price for the selected level, then a price for a current store other than the
 * main store, then a price from the sale customer's category or membership, and finally the
 * product's retail price. UpdateTiers scans the advanced pricing entries of every synced product,
 * both at construction and after each sync that includes products. It sets flags for which tier
 * levels and which kinds of customer-based pricing exist. The customer flags decide whether a
 * customer change raises PricingUpdated.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Products {
    class PricingManager : IPricingManager {
        readonly ILogger _log = LogManager.Get<PricingManager>();
        readonly ISyncService _syncService;
        readonly IStoreManager _storeManager;
        readonly ISaleManager _saleManager;
        /// <summary>
        /// Backs Level and starts at the enum's default value until Level is set.
        /// </summary>
        PricingLevel _tier;
        bool _hasCustomerCategoryPricing;
        bool _hasCustomerMembershipPricing;
        /// <summary>
        /// Holds the last customer id seen, seeded from the current sale in the constructor, so
        /// that a repeated CustomerChanged for the same customer does not raise PricingUpdated
        /// again.
        /// </summary>
        int? _lastCustomerId;

        public PricingManager(ISyncService syncService, IStoreManager storeManager, ISaleManager saleManager) {
            _syncService = syncService;
            // Flags are recomputed before both events fire, so handlers that read HasPricingLevelN
            // see values from the new sync; both events fire even when the level itself did not
            // change.
            _syncService.SyncCompleted += (s, e) => {
                if (e.Products) {
                    UpdateTiers();
                    PricingUpdated?.Invoke();
                    LevelChange?.Invoke();
                }
            };
            _storeManager = storeManager;
            _saleManager = saleManager;
            _saleManager.CustomerChanged += saleManager_CustomerChanged;
            _lastCustomerId = _saleManager.Sale?.CustomerId;
            UpdateTiers();
        }

        void saleManager_CustomerChanged(object sender, EventArgs e) {
            // Without customer-based pricing, a customer change cannot alter any price, so no
            // event is raised and _lastCustomerId is left as it was.
            if (_hasCustomerCategoryPricing || _hasCustomerMembershipPricing) {
                if (_lastCustomerId != _saleManager.Sale.CustomerId) {
                    _lastCustomerId = _saleManager.Sale.CustomerId;
                    PricingUpdated?.Invoke();
                }
            }
        }

        public PricingLevel Level {
            get => _tier;
            set {
                bool changed = _tier != value;
                _tier = value;
                if (changed) LevelChange?.Invoke();
                // PricingUpdated fires on every set, even for the same value, so reassigning Level
                // forces listeners to refresh prices.
                PricingUpdated?.Invoke();
            }
        }
        public event Action LevelChange;
        public event Action PricingUpdated;

        void UpdateTiers() {
            try {
                var allProducts = _syncService.GetAllProducts();
                var categories = _syncService.CustomerCategories ?? Array.Empty<CustomerCategory>();
                // Flattens the entries of every product that has a non-empty array; for example,
                // product A with [Price2, Store] and product B with a null array give [Price2,
                // Store], which makes HasPricingLevel2 true.
                var advancedPricing = (allProducts.Where(p => p.CustomerCategoryPricing?.Length > 0).ToList().SelectMany(p => p.CustomerCategoryPricing) ?? Array.Empty<ProductAdvancedPricing>()).ToList();
                // Wholesale and cost settings on a category count as customer pricing because
                // GetCustomerPrice can fall back to the product's Wholesale or Cost fields for
                // those categories.
                _hasCustomerCategoryPricing = advancedPricing.Any(c => c.ItemType == ProductAdvancedPricingType.CustomerCategory) ||
                                              categories.Any(c => c.HasSetting(CustomerCategory.CustomerCategorySettings.CostPrice)) ||
                                              categories.Any(c => c.HasSetting(CustomerCategory.CustomerCategorySettings.WholesalePrice));
                _hasCustomerMembershipPricing = advancedPricing.Any(c => c.ItemType == ProductAdvancedPricingType.Membership);
                HasPricingLevel2 = advancedPricing.Any(pp => pp.ItemType == ProductAdvancedPricingType.Price2);
                HasPricingLevel3 = advancedPricing.Any(pp => pp.ItemType == ProductAdvancedPricingType.Price3);
                HasPricingLevel4 = advancedPricing.Any(pp => pp.ItemType == ProductAdvancedPricingType.Price4);
            } catch (Exception ex) {
                _log.Exception("Update pricing tier", ex);
            }
        }

        public bool HasPricingLevel2 { get; private set; }

        public bool HasPricingLevel3 { get; private set; }

        public bool HasPricingLevel4 { get; private set; }

        /// <summary>
        /// The first non-null source wins; for example, at Level3 with a Price3 entry of 8.50 the
        /// result is 8.50, and with no Price3 entry it falls through to the store, then the
        /// customer, then Retail. Any exception is logged and Retail is returned.
        /// </summary>
        public decimal GetPrice(Product product) {
            try {
                if (Level == PricingLevel.Level2) {
                    var p = GetTierPrice(product, ProductAdvancedPricingType.Price2);
                    if (p is not null) return p.Value;
                } else if (Level == PricingLevel.Level3) {
                    var p = GetTierPrice(product, ProductAdvancedPricingType.Price3);
                    if (p is not null) return p.Value;
                } else if (Level == PricingLevel.Level4) {
                    var p = GetTierPrice(product, ProductAdvancedPricingType.Price4);
                    if (p is not null) return p.Value;
                }
                // The main store never uses a store price; other stores need a Store entry whose
                // ItemId equals the store id.
                if (_storeManager.CurrentStoreId is not null && _storeManager.CurrentStoreId != Store.MainStore.Id) {
                    var p = GetStorePrice(product, _storeManager.CurrentStoreId.Value);
                    if (p is not null) return p.Value;
                }
                var customerPrice = GetCustomerPrice(product);
                if (customerPrice is not null) return customerPrice.Value;
            } catch (Exception e) {
                _log.Exception("GetPrice", e);
            }

            return product.Retail;
        }


        static decimal? GetStorePrice(Product product, int storeId) {
            return product?.CustomerCategoryPricing?.FirstOrDefault(cp => cp.ItemType == ProductAdvancedPricingType.Store && cp.ItemId == storeId)?.Price;
        }

        /// <summary>
        /// Only the item type is matched, so the first entry of that type is used regardless of
        /// ItemId.
        /// </summary>
        static decimal? GetTierPrice(Product product, ProductAdvancedPricingType pricing) {
            return product?.CustomerCategoryPricing?.FirstOrDefault(cp => cp.ItemType == pricing)?.Price;
        }

        decimal? GetCustomerPrice(Product product) {
            if (_saleManager.Sale?.CustomerId is null) {
                return null;
            }
            var customer = _syncService.GetCustomer(_saleManager.Sale.CustomerId.Value);
            if (customer?.CategoryId is null && customer?.MembershipCategoryId is null) {
                return null;
            }
            var customerCategory = default(CustomerCategory);
            if (customer?.MembershipCategoryId is not null) {
                // A membership whose expiry is strictly before the current UTC time falls back to
                // the customer's regular category; a missing expiry date counts as a current
                // membership.
                if (customer.MembershipExpiryDate is not null && customer.MembershipExpiryDate.Value < DateTime.UtcNow) {
                    customerCategory = _syncService.CustomerCategories?.FirstOrDefault(c => c.Id == customer.CategoryId);
                } else {
                    customerCategory = _syncService.CustomerCategories?.FirstOrDefault(c => c.Id == customer.MembershipCategoryId);
                }
            } else {
                customerCategory = _syncService.CustomerCategories?.FirstOrDefault(c => c.Id == customer.CategoryId);
            }
            if (customerCategory is null) {
                return null;
            }
            var customerPrice = default(decimal?);
            // For a membership category, the membership entry keyed on the category id is tried
            // first, then the entry for the customer's regular category.
            if (customerCategory.CategoryType == CategoryType.MembershipType) {
                customerPrice = product.CustomerCategoryPricing?.FirstOrDefault(cp => cp.ItemType == ProductAdvancedPricingType.Membership && cp.ItemId == customerCategory.Id)?.Price;
                if (customerPrice is null) {
                    if (customer.CategoryId is not null) {
                        customerPrice = product.CustomerCategoryPricing?.FirstOrDefault(cp => cp.ItemType == ProductAdvancedPricingType.CustomerCategory && cp.ItemId == customer.CategoryId)?.Price;
                    }
                }
            } else if (customerCategory.CategoryType == CategoryType.CustomerCategoryType) {
                customerPrice = product.CustomerCategoryPricing?.FirstOrDefault(cp => cp.ItemType == ProductAdvancedPricingType.CustomerCategory && cp.ItemId == customerCategory.Id)?.Price;
            }
            // Wholesale is preferred over cost when both settings are on, and zero or negative
            // field values are skipped; for example, with no matching entry, Wholesale 12 and the
            // WholesalePrice setting, the result is 12.
            if (customerPrice is null) {
                if (product.Wholesale > 0 && customerCategory.HasSetting(CustomerCategory.CustomerCategorySettings.WholesalePrice)) {
                    return product.Wholesale;
                }
                if (product.Cost > 0 && customerCategory.HasSetting(CustomerCategory.CustomerCategorySettings.CostPrice)) {
                    return product.Cost;
                }
            }
            // A null result here makes GetPrice fall back to the product's retail price.
            return customerPrice;
        }

    }

}

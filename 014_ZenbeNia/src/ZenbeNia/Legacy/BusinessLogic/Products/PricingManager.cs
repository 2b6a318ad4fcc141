/*
 * Picks a product's selling price from the pricing rows in
 * ProductSync.Products.CustomerCategoryPricing, based on the current Tier, the configured store
 * and the current Customer's category. The static constructor calls Update once to record which
 * tier price types exist, and Update can be called again when product data changes. Setting Tier
 * or Customer to a different value raises TierChange so listeners can react. GetPrice checks its
 * price sources in a fixed order and returns the first price it finds.
 */
using ZenbeNia.Api;
using ZenbeNia.Api.Types;
using ZenbeNia.BackgroundSync;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using System;
using System.Linq;

namespace ZenbeNia.Legacy.BusinessLogic.Products
{
    public static class PricingManager
    {
        /// <summary>
        /// Each flag is true when at least one row of that tier type exists; only Update sets them.
        /// </summary>
        public static bool Price2Tier { get; private set; }
        public static bool Price3Tier { get; private set; }
        public static bool Price4Tier { get; private set; }

        /// <summary>
        /// Raised by both the Tier and Customer setters, and only when the new value differs from
        /// the old.
        /// </summary>
        public static event Action TierChange;

        private static int _tier;
        public static int Tier
        {
            get { return _tier; }
            set
            {
                // The value is stored even when it is unchanged; only the event is skipped.
                bool changed = _tier != value;

                _tier = value;

                if (changed && TierChange != null)
                    TierChange();
            }
        }

        private static Customer _customer;
        public static Customer Customer
        {
            get { return _customer; }
            set
            {
                bool changed = _customer != value;

                _customer = value;

                if (changed && TierChange != null)
                    TierChange();
            }
        }

        static PricingManager()
        {
            Update();
        }

        public static void Update()
        {
            // If the product data cannot be read, the exception is logged, and any flag not yet
            // assigned keeps its previous value (false on the first run).
            try
            {
                Price2Tier = ProductSync.Products.CustomerCategoryPricing.Any(pp => pp.IdType == ProductAdvancedPricingType.Price2);
                Price3Tier = ProductSync.Products.CustomerCategoryPricing.Any(pp => pp.IdType == ProductAdvancedPricingType.Price3);
                Price4Tier = ProductSync.Products.CustomerCategoryPricing.Any(pp => pp.IdType == ProductAdvancedPricingType.Price4);
            }
            catch (Exception ex)
            {
                Log.Exception("Update pricing tier", ex);
            }
        }

        /// <summary>
        /// Tier 2, 3 or 4 tries that tier's row first, and other tier values skip this step. Then
        /// the store row is tried when StoreID is not -1, then the customer category row, then
        /// product.Price. For example, Tier 3 with no Price3 row for this product falls through to
        /// the store price.
        /// </summary>
        public static decimal GetPrice(Product product)
        {
            // We must use the selected pricing tier for this product (when the option is selected).
            if (Tier == 2)
            {
                var tier = GetTeirPrice(product, ProductAdvancedPricingType.Price2);

                if (tier != null)
                    return tier.Value;
            }
            // We must use the selected pricing tier for this product (when the option is selected).
            else if (Tier == 3)
            {
                var tier = GetTeirPrice(product, ProductAdvancedPricingType.Price3);

                if (tier != null)
                    return tier.Value;
            }
            // We must use the selected pricing tier for this product (when the option is selected).
            else if (Tier == 4)
            {
                var tier = GetTeirPrice(product, ProductAdvancedPricingType.Price4);

                if (tier != null)
                    return tier.Value;
            }

            // Store specific pricing is only used when a store is set.
            if (Api.Settings.StoreID != -1)
            {
                var store = GetStorePrice(product, Api.Settings.StoreID);

                if (store != null)
                    return store.Value;
            }

            var customerPrice = GetCustomerPrice(product);

            if (customerPrice != null)
                return customerPrice.Value;

            return product.Price;
        }

        private static decimal? GetStorePrice(Product product, int storeID)
        {
            // Matches the store type, the store ID held in ItemId and the product ID; the first
            // matching row wins.
            var price = ProductSync.Products.CustomerCategoryPricing.FirstOrDefault(cp => cp.IdType == ProductAdvancedPricingType.Store && cp.ItemId == storeID && cp.ProductId == product.ID);

            return price == null ? null : price.Price;
        }

        private static decimal? GetTeirPrice(Product product, ProductAdvancedPricingType pricing)
        {
            // Tier rows are matched on type and product only, with no store or customer filter.
            var tier = ProductSync.Products.CustomerCategoryPricing.FirstOrDefault(cp => cp.IdType == pricing && cp.ProductId == product.ID);

            return tier == null ? null : tier.Price;
        }

        /// <summary>
        /// Returns null when there is no customer, the customer has no category, or no
        /// CustomerCategory row matches this product and the category ID held in ItemId.
        /// </summary>
        private static decimal? GetCustomerPrice(Product product)
        {
            var customer = Customer;

            if (customer == null)
                return null;

            var category = customer.GetCategory();

            if (category == null)
                return null;

            var categoryPrice = ProductSync.Products.CustomerCategoryPricing.FirstOrDefault(cp => cp.IdType == ProductAdvancedPricingType.CustomerCategory && cp.ProductId == product.ID && cp.ItemId == category.ID);

            if (categoryPrice == null)
                return null;

            return categoryPrice.Price;
        }
    }
}

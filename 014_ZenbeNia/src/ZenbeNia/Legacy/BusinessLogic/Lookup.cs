/*
 * Provides extension methods on IDs that turn them into customers, products, categories and option
 * items through the lookups of CustomerSync and ProductSync. The Safe variants replace a missing
 * product with Product.Deleted and a missing category with ProductCategory.Other. The customer
 * lookups, ProductFromProductId, the nullable-ID category lookup and ProductOption2 return
 * whatever the sync lookup returns.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.BackgroundSync;

namespace ZenbeNia.Legacy.BusinessLogic
{
    public static class Lookup
    {
        // USE ONLY IN CONTROLLERS/PAGES - NEVER IN LOOPS

        public static Customer CustomerFromCustomerIdUnsafe(this int customerId)
        {
            return CustomerSync.LookupCustomer(customerId);
        }

        public static CustomerCategory CustomerCategoryFromIdUnsafe(this int customerCategoryId)
        {
            return CustomerSync.LookupCustomerCategory(customerCategoryId);
        }

        public static Product ProductFromProductIdSafe(this int productId)
        {
            // A missing product becomes Product.Deleted, so callers can read it without a null
            // check.
            return productId.ProductFromProductId() ?? Product.Deleted;
        }

        public static Product ProductFromProductId(this int productId)
        {
            return ProductSync.LookupProduct(productId);
        }

        public static ProductCategory ProductCategorySafeFromProductCategory(this int productCategoryId)
        {
            return ProductSync.LookupCategory(productCategoryId) ?? ProductCategory.Other;
        }

        public static ProductCategory ProductCategoryFromProductCategoryId(this int? productCategoryId)
        {
            return ProductSync.LookupCategory(productCategoryId);
        }

        public static ProductCategory ProductCategoryFromProductId(this int productId)
        {
            // A missing product gives ProductCategory.Other through ProductCategoryFromProduct,
            // not null.
            return ProductCategoryFromProduct(ProductSync.LookupProduct(productId));
        }

        public static ProductCategory ProductCategoryFromProductIdSafe(this int productId)
        {
            return ProductCategoryFromProduct(ProductSync.LookupProduct(productId) ?? Product.Deleted) ??
                   ProductCategory.Other;
        }

        public static ProductCategory ProductCategoryFromProduct(this Product product)
        {
            // No product or no category ID gives ProductCategory.Other, and so does a category ID
            // that the lookup cannot find.
            if (product == null || !product.CategoryID.HasValue)
                return ProductCategory.Other;
            return ProductSync.LookupCategory(product.CategoryID) ?? ProductCategory.Other;
        }

        public static IEnumerable<ProductOption2Item> ProductOption2(this int[] productOption2Ids)
        {
            return ProductSync.LookupOptions2(productOption2Ids);
        }

        public static bool CanKitchenPrint(this SaleItem item)
        {
            // A product that no longer resolves is judged by Product.Deleted's kitchen-print
            // setting.
            return item.ProductID.ProductFromProductIdSafe().DetermineKitchenPrints();
        }
    }
}

/*
 * Answers product, category, customer and option lookups by querying the injected sync service,
 * which holds the data; the class keeps no state beyond that reference. The Safe variants replace
 * a missing result with a shared placeholder (Product.DeletedProduct or
 * ProductCategory.NoCategory), so callers can read properties without null checks. Text searches
 * scan the full product or active customer lists and match the filter with ContainsInsentive on
 * several fields. SearchProductCustomers merges three of these searches into one tuple array in
 * which exactly one side of each pair is set.
 */
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic
{
    public class LookupService : ILookupService
    {
        private readonly ISyncService _syncService;

        public LookupService(ISyncService syncService)
        {
            _syncService = syncService;
        }

        public Product LookupProduct(int productId)
        {
            return _syncService.GetProduct(productId);
        }

        public Product LookupProductSafe(int productId)
        {
            // A missing product yields Product.DeletedProduct, which is what lets ProductNameSafe
            // read Name without a null check.
            return _syncService.GetProduct(productId) ?? Product.DeletedProduct;
        }

        public ProductCategory LookupProductCategorySafe(int id)
        {
            return _syncService.GetProductCategory(id) ?? ProductCategory.NoCategory;
        }

        public ProductCategory LookupProductCategorySafe(Product product)
        {
            // Falls back to NoCategory in three cases: the product is null, it has no CategoryId,
            // or no category has that id.
            return product?.CategoryId != null ? _syncService.GetProductCategory(product.CategoryId.Value) ?? ProductCategory.NoCategory : ProductCategory.NoCategory;
        }

        public IEnumerable<Product> LookupProducts(IEnumerable<int> productIds)
        {
            // The ids are copied to an array before the call, so a lazy sequence is enumerated
            // exactly once here.
            return _syncService.GetProducts(productIds.ToArray());
        }

        public CustomerCategory LookupCustomerCategory(Customer customer)
        {
            // Returns null rather than a placeholder when there is no customer or no category id,
            // so unlike the Safe methods the caller must check the result.
            if (customer == null || customer.CategoryId == null) return null;
            return _syncService.CustomerCategories.FirstOrDefault(c => c.Id == customer.CategoryId);
        }

        public string ProductNameSafe(int productId)
        {
            return LookupProductSafe(productId).Name;
        }

        public Customer LookupCustomer(int customerId)
        {
            return _syncService.GetCustomer(customerId);
        }

        public Product[] LookupProductCode(string barcode)
        {
            // Scans all products and returns at most the first 10 whose codes match the barcode.
            return _syncService.GetAllProducts().Where(p => p.HasCode(barcode)).Take(10).ToArray();
        }

        public IEnumerable<Customer> LookupCustomers(string filter, int? storeId, bool limitToCurrentStore)
        {
            var customers = new List<Customer>();
            // Deactivated customers are dropped before any field is tested, and a customer matches
            // if any one of the seven fields matches the filter.
            foreach (var c in _syncService.Customers.Where(c => !c.Deactivated).ToList())
            {
                if (c.GetFullName().ContainsInsentive(filter) || c.Email.ContainsInsentive(filter) || c.Company.ContainsInsentive(filter) || c.Phone.ContainsInsentive(filter) ||
                    c.Mobile.ContainsInsentive(filter) || c.CardNumber.ContainsInsentive(filter) || c.Address.ContainsInsentive(filter))
                {
                    // The store check runs only when limitToCurrentStore is set, and then compares
                    // StoreId with storeId exactly as given.
                    if (limitToCurrentStore && c.StoreId != storeId) continue;
                    customers.Add(c);
                }
            }

            return customers;
        }

        public IEnumerable<Product> LookupXchangeITProducts(string filter, int? storeId)
        {
            var products = _syncService.GetAllProducts(ProductType.XchangeIT);
            // A null or empty filter returns the first 20 XchangeIT products without matching;
            // otherwise every product whose code or name matches is returned, with no count limit.
            if (string.IsNullOrEmpty(filter))
            {
                return products.Take(20);
            }

            var result = new List<Product>();
            foreach (var product in products)
            {
                if (product.Code.ContainsInsentive(filter) || product.Name.ContainsInsentive(filter))
                {
                    result.Add(product);
                }
            }

            return result;
        }

        public IEnumerable<Product> LookupProducts(string filter, int? storeId)
        {
            var products = _syncService.GetAllProducts();
            if (string.IsNullOrEmpty(filter))
            {
                return products.Take(20);
            }

            var result = new List<Product>();
            // Only sale products of type Product that are available in the store and not excluded
            // from the second display are matched; the empty-filter path above does not apply
            // these conditions.
            foreach (var product in products.Where(s => s.IsAvailableInStore(storeId) && (s.ProductType == ProductType.Product) && s.AvailableForSale && !s.HasSetting2(ProductSettings2.SecondDisplayExcluded)))
            {
                if (product.Code.ContainsInsentive(filter) || product.Name.ContainsInsentive(filter))
                {
                    result.Add(product);
                }
            }

            return result;
        }

        public Tuple<Customer, Product>[] SearchProductCustomers(string searchText, int? storeId, bool limitToCustomersToCurrentStore)
        {
            var result = new List<Tuple<Customer, Product>>();
            // Empty text gives an empty array; otherwise results arrive in order (products,
            // customers, then XchangeIT products), each tuple holding null on the side that does
            // not apply.
            if (!string.IsNullOrEmpty(searchText))
            {
                result.AddRange(LookupProducts(searchText, storeId).Select(p => new Tuple<Customer, Product>(null, p)));
                result.AddRange(LookupCustomers(searchText, storeId, limitToCustomersToCurrentStore).Select(c => new Tuple<Customer, Product>(c, null)));
                result.AddRange(LookupXchangeITProducts(searchText, storeId).Select(p => new Tuple<Customer, Product>(null, p)));
            }

            return result.ToArray();
        }

        public IEnumerable<Product> SearchProducts(string searchText, int? storeId)
        {
            return LookupProducts(searchText, storeId);
        }

        public IEnumerable<Product> LookupRecommendations(int productId)
        {
            var product = LookupProduct(productId);
            // Because this is an iterator, nothing is looked up until the result is enumerated; a
            // missing product or an empty list yields an empty sequence.
            if (product?.Recommendations == null || product.Recommendations.Length == 0) yield break;

            foreach (int recommendation in product.Recommendations)
            {
                // Recommended ids with no matching product are skipped rather than returned as
                // null.
                var r = LookupProduct(recommendation);
                if (r != null)
                    yield return r;
            }
        }

        public Customer[] LookupCustomerCard(string cardNumber)
        {
            // Matches the card number exactly, unlike LookupCustomers, and includes deactivated
            // customers; a null customer list gives an empty array.
            return _syncService.Customers?.Where(c => c.CardNumber == cardNumber).ToArray() ?? new Customer[0];
        }

        public IEnumerable<ProductOption2Item> Options(int[] ids)
        {
            return _syncService.Options2Holder.GetItems(ids);
        }

        public int ExchangeItProductId(string transactionProductId)
        {
            // First throws InvalidOperationException when no XchangeIT product has this code, so a
            // miss raises an exception rather than returning a default id.
            return _syncService.GetAllProducts(ProductType.XchangeIT).First(c => c.Code == transactionProductId).Id;
        }

        public Product ExchangeItProduct(string transactionProductId)
        {
            return _syncService.GetAllProducts(ProductType.XchangeIT).First(c => c.Code == transactionProductId);
        }
    }
}

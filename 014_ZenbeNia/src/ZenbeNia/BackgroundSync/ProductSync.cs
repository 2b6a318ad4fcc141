/*
 * Caches the product catalogue in memory and in ObjectStorage under ProductStorageKey, with
 * dictionaries keyed by product and category ID. The static constructor loads the stored catalogue
 * or starts with an empty one. Sync refreshes it on a thread-pool thread, passing the current
 * catalogue to AdminApiFunctions.GetProducts. The result is swapped in, the dictionaries are
 * rebuilt and the catalogue is saved. The ApiException, Exception and Success events report the
 * outcome.
 */
using ZenbeNia.Helpers;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

namespace ZenbeNia.BackgroundSync
{
    public static class ProductSync
    {
        public static event Action<ApiException> ApiException;
        public static event Action<Exception> Exception;
        public static event Action Success;

        public static volatile bool _isSyncing;
        private static readonly object _productLookupSyncObj = new object();
        private const string ProductStorageKey = "ProductsV22";
        public static Products Products { get; private set; }
        private static Dictionary<int, Product> _productLookup;
        private static Dictionary<int, ProductCategory> _categoryLookup;
        static ProductSync()
        {
            Products = ObjectStorage.Load<Products>(ProductStorageKey) ?? new Products();
            GenerateLookup();
        }

        internal static void Sync()
        {
            if (_isSyncing)
                return;
            _isSyncing = true;
            ThreadPool.QueueUserWorkItem(ProductLoadThread);
        }

        private static void ProductLoadThread(object state)
        {
            if (string.IsNullOrEmpty(Auth.AccessKey))
            {
                _isSyncing = false;
                return;
            }

            try
            {
                var oldProducts = Products;
                var p = AdminApiFunctions.GetProducts(Auth.AccessKey, Auth.StaffId, oldProducts);
                Products = p;
                GenerateLookup();
                ObjectStorage.Save(p, ProductStorageKey);

                if (Success != null)
                    Success();
            }
            catch (ApiException ex)
            {
                if (ApiException != null)
                    ApiException(ex);
            }
            catch (WebException)
            {
                // ignore, nothing to do
            }
            catch (Exception ex)
            {
                if (Exception != null)
                    Exception(ex);
            }

            _isSyncing = false;
        }

        internal static void ClearCache()
        {
            Products = new Products();
            GenerateLookup();
            ObjectStorage.Delete(ProductStorageKey);
        }

        public static void AddProduct(Product newProduct)
        {
            // Changes only the in-memory catalogue and its dictionaries; the stored copy is not
            // updated here.
            Products.Items.Add(newProduct);
            GenerateLookup();
        }

        private static void GenerateLookup()
        {
            lock (_productLookupSyncObj)
            {
                // A duplicate ID makes ToDictionary throw ArgumentException before that field is
                // assigned.
                _productLookup = Products.AllItems.ToDictionary(p => p.ID);
                _categoryLookup = Products.Categories.ToDictionary(p => p.ID);
            }
        }

        internal static Product LookupProduct(int productId)
        {
            lock (_productLookupSyncObj)
            {
                return _productLookup.ContainsKey(productId) ? _productLookup[productId] : null;
            }
        }

        internal static IEnumerable<ProductOption2Item> LookupOptions2(params int[] option2Ids)
        {
            lock (_productLookupSyncObj)
            {
                // Where is lazy, so the filter runs when the caller enumerates, after the lock is
                // released. An item is kept if its Id equals any requested ID.
                return Products.Options2Items.Where(i => option2Ids.Any(o2 => i.Id == o2));
            }
        }

        internal static ProductCategory LookupCategory(int? productCategoryId)
        {
            // A missing category ID maps to ProductCategory.Other, while an unknown ID returns
            // null.
            if (!productCategoryId.HasValue)
            {
                return ProductCategory.Other;
            }

            lock (_productLookupSyncObj)
            {
                return _categoryLookup.ContainsKey(productCategoryId.Value) ? _categoryLookup[productCategoryId.Value] : null;
            }
        }
    }
}

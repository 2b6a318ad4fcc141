/*
 * Keeps a process-wide cache of customers and customer categories. The static constructor loads
 * both from ObjectStorage, and Sync refreshes them on a thread-pool thread. During a refresh,
 * LoadCustomers requests the data, ParseCustomers merges the received customers into the cache,
 * and ParseCategories replaces the category list. Each assignment through the Customers or
 * Categories setters saves the new list or deletes its stored copy. The readers hand out copies
 * taken under a lock.
 */
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ZenbeNia.BackgroundSync
{
    public static class CustomerSync
    {
        /// <summary>
        /// Set by Sync and cleared by CustomerLoadThread on every path, including a missing access
        /// key and a failed load.
        /// </summary>
        public static volatile bool _isSyncing;
        private static readonly object _customersSync = new object();
        private static readonly object _categoriesSync = new object();

        /// <summary>
        /// Null means nothing is cached: the Customers getter turns that into an empty list, while
        /// LookupCustomer returns null.
        /// </summary>
        private static List<Customer> _customers;
        private static List<CustomerCategory> _categories;

        internal static CustomerCategory LookupCustomerCategory(int customerCategoryId)
        {
            lock (_customersSync)
            {
                return _categories == null ? null : _categories.FirstOrDefault(c => c.ID == customerCategoryId);
            }
        }

        public static List<Customer> Customers
        {
            get
            {
                lock (_customersSync)
                {
                    // ToList gives the caller its own list, so adding or removing entries leaves
                    // the cache alone, but the Customer objects inside are shared.
                    return (_customers == null ? null : _customers.ToList()) ?? new List<Customer>();
                }
            }
            private set
            {
                lock (_customersSync)
                {
                    _customers = value;

                    // Null deletes the stored entry. Any other list is saved through Store, which
                    // takes the same lock again; C# lock is reentrant on one thread.
                    if (_customers == null)
                        ObjectStorage.Delete("Customers");
                    else
                        Store();
                }
            }
        }

        internal static Customer LookupCustomer(int customerId)
        {
            lock (_customersSync)
            {
                return _customers == null ? null : _customers.FirstOrDefault(c => c.ID == customerId);
            }
        }

        public static List<CustomerCategory> Categories
        {
            get
            {
                lock (_categoriesSync)
                {
                    return (_categories == null ? null : _categories.ToList()) ?? new List<CustomerCategory>();
                }
            }
            private set
            {
                lock (_categoriesSync)
                {
                    _categories = value;

                    if (_categories == null)
                        ObjectStorage.Delete("CustomerCategories");
                    else
                        ObjectStorage.Save(_categories, "CustomerCategories");
                }
            }
        }

        static CustomerSync()
        {
            _customers = ObjectStorage.Load<List<Customer>>("Customers");
            _categories = ObjectStorage.Load<List<CustomerCategory>>("CustomerCategories");
        }

        internal static void Sync()
        {
            // While a load is flagged, the call returns and queues nothing.
            if (_isSyncing)
                return;
            _isSyncing = true;
            ThreadPool.QueueUserWorkItem(CustomerLoadThread);
        }

        private static void CustomerLoadThread(object state)
        {
            if (string.IsNullOrEmpty(Auth.AccessKey))
            {
                _isSyncing = false;
                return;
            }

            // Every exception from the load is swallowed so the flag below is cleared. A failure
            // before a setter runs leaves the cached lists as they were.
            try
            {
                LoadCustomers();
            }
            catch { }


            _isSyncing = false;
        }

        private static void LoadCustomers()
        {
            var req = ApiRequest.Create(ApiRequest.ApiAction.GetCustomers);
            lock (_customersSync)
            {
                // The newest LastUpdate becomes If-Modified-Since. An empty or null cache sends no
                // such header and gets the full list.
                if (_customers != null && _customers.Count > 0)
                    req.Request.IfModifiedSince = _customers.Max(c => c.LastUpdate);
            }

            req.PostString(string.Empty, Auth.AccessKey, Auth.StaffId);
            var response = req.GetResponse();

            if (response.Error != ApiResponse.ApiError.NoError)
                throw new ApiException("GetCustomers Error", response.Error);

            ParseCustomers(response);
            ParseCategories(response);
        }

        /// <summary>
        /// A non-empty cache asks only for changed customers, so the received customers replace
        /// their cached copies by ID and the others are kept; an empty cache takes the full list.
        /// </summary>
        private static void ParseCustomers(ApiResponse response)
        {
            var customers = new List<Customer>();
            // Only child nodes named Customer are parsed. A response without a Customers element
            // makes this foreach throw, and CustomerLoadThread swallows the exception.
            foreach (System.Xml.XmlNode customernode in response.XmlResponse.FirstChild["Customers"])
            {
                if (customernode.Name == "Customer")
                    customers.Add(new Customer(customernode));
            }

            lock (_customersSync)
            {
                var changedIds = new HashSet<int>(customers.Select(c => c.ID));
                // Cached IDs 1, 2, 3 and received IDs 2 and 4 give 1, 3, then the received 2 and
                // 4. All cached entries with a received ID are dropped.
                Customers = (_customers ?? new List<Customer>()).Where(c => !changedIds.Contains(c.ID)).Concat(customers).ToList();
            }
        }

        private static void ParseCategories(ApiResponse response)
        {
            var cats = new List<CustomerCategory>();
            var node = response.XmlResponse.FirstChild["CustomerCategories"];
            // A missing CustomerCategories element keeps the cached categories. Otherwise the
            // received list replaces them whole, even when it is empty.
            if (node == null)
                return;

            foreach (System.Xml.XmlNode custcat in node)
                if (custcat != null && custcat.Name == "CustomerCategory")
                    cats.Add(new CustomerCategory(custcat));

            Categories = cats;
        }

        public static void ClearCache()
        {
            Customers = null;
            Categories = null;
        }

        public static void AddToCache(Customer customer)
        {
            lock (_customersSync)
            {
                // No ID check is made. Adding a customer already cached gives two entries, until a
                // sync returning that ID drops both and adds the received copy.
                if (_customers == null)
                    _customers = new List<Customer>();
                _customers.Add(customer);
                Store();
            }
        }

        public static void Store()
        {
            lock (_customersSync)
            {
                ObjectStorage.Save(_customers, "Customers");
            }
        }

        /// <summary>
        /// Changes the passed object in place, then saves the whole cached list. The new balances
        /// are stored only if that object is held in the cache, such as one returned by Customers
        /// or LookupCustomer.
        /// </summary>
        public static void UpdateBalances(Customer customer, decimal loyalty, decimal charge)
        {
            lock (_customersSync)
            {
                customer.LoyaltyDollars = loyalty;
                customer.ChargeBalance = charge;

                ObjectStorage.Save(_customers, "Customers");
            }
        }

        public static Customer FindCustomerByCardNumer(string cardNumber)
        {
            lock (_customersSync)
            {
                return Customers.FirstOrDefault(c => c.CardNumber == cardNumber);
            }
        }

        public static CustomerCategory GetCategory(Customer customer)
        {
            lock (_customersSync)
            {
                // Returns null when there is no customer or no CategoryId. Otherwise returns the
                // first category with that ID from a copy of Categories, or null if none matches.
                return customer == null || !customer.CategoryId.HasValue
                    ? null
                    : Categories.FirstOrDefault(c => c.ID == customer.CategoryId);
            }
        }
    }
}

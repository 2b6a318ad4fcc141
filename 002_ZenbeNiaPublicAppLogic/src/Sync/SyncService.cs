/*
 * Keeps a local cache of catalogue data (products, categories, customers, discounts, stores,
 * tables, option groups and items, the business profile and extended settings) and an outbound
 * queue of items waiting to be posted to the server. The cache is loaded from settings in the
 * constructor, and the queue is loaded from data storage. A sync run first pushes the queued items
 * one at a time, then, when a full sync is set, fetches only entities newer than the local ones
 * and merges them into the cache, then runs the registered async tasks. Three locks split the
 * state: one for the cache and storage, one for the queue and one for the task list. Readers get
 * copies taken under a lock, and events report queue changes, pushed items, status changes,
 * failures and rejected sessions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

using Newtonsoft.Json;

using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Public.Model.Time;
using IDataStorage = ZenbeNia.Public.AppLogic.Settings.IDataStorage;

namespace ZenbeNia.Public.AppLogic.Sync
{
    public class SyncService : SyncTimerBase, ISyncService
    {
        /// <summary>
        /// Also handed to the base class through the Logger override.
        /// </summary>
        private readonly ILogger _logger = LogManager.Get<SyncService>();

        private readonly ISettings _settings;

        private readonly ISystemSettings _systemSettings;

        private readonly IUserSession _userSession;

        private readonly IDataStorage _dataStorage;

        private readonly IApiClientFactory _apiClientFactory;

        private readonly IApiFunctions _apiFunctions;

        private readonly IDeviceInfo _deviceInfo;

        /// <summary>
        /// Guards only the in-memory _syncItems list; writes to _dataStorage take _dataSyncObject
        /// instead.
        /// </summary>
        private readonly object _syncItemsObject = new object();

        private readonly object _syncTasksObject = new object();

        /// <summary>
        /// Guards the cached entity lists, both lookup dictionaries, _extendedSettings and every
        /// _dataStorage call.
        /// </summary>
        private readonly object _dataSyncObject = new object();

        /// <summary>
        /// The methods below pass the same literal strings rather than these constants, so a key
        /// renamed here must also be renamed at each literal.
        /// </summary>
        private const string ProductsSettingsKey = "Products";

        private const string ProductCategoriesSettingsKey = "ProductCategories";

        private const string CustomersSettingsKey = "Customers";

        private const string CustomerCategoriesSettingsKey = "CustomerCategories";

        private const string DiscountsSettingsKey = "Discounts";

        private const string StoresSettingsKey = "Stores";

        private const string TablesSettingsKey = "Tables2";

        private const string BusinessProfileSettingsKey = "BusinessProfile";

        private const string Options2ItemsSettingsKey = "Options2Items";

        private const string Options2GroupsSettingsKey = "Options2Groups";

        private const string ExtendedSettingsKey = "ExtendedSettings";

        /// <summary>
        /// Each tuple pairs the data storage key with the queued item; the queue pushes items in
        /// insertion order because SyncQueueSync takes the first item that can be submitted.
        /// </summary>
        private readonly List<Tuple<string, SyncItem>> _syncItems = new List<Tuple<string, SyncItem>>();

        /// <summary>
        /// These lists are assigned once in the constructor and then changed in place, so the
        /// references handed to ProductsOptions2Holder stay the live lists.
        /// </summary>
        private readonly List<Product> _products = null;

        private readonly List<ProductCategory> _productCategories = null;

        private readonly List<Customer> _customers = null;

        private readonly List<CustomerCategory> _customerCategories = null;

        private readonly List<Discount> _discounts = null;

        private readonly List<Store> _stores = null;

        private readonly List<Table> _tables = null;

        private readonly List<ProductOption2Group> _options2Groups = null;

        private readonly List<ProductOption2Item> _options2Items = null;

        /// <summary>
        /// Read by the sync run and set by SyncItem and SyncNow, possibly on different threads. It
        /// starts true so the first run fetches static data, and Sync sets it back to true only
        /// after an online run succeeds.
        /// </summary>
        private volatile bool _fullSync = true;

        /// <summary>
        /// Starting at MinValue makes the elapsed time huge, so the first full sync posts point
        /// info at once.
        /// </summary>
        private DateTime _lastRegisterInfoPost = DateTime.MinValue;

        /// <summary>
        /// The last tick value used in a queue key, so that two items queued in the same tick still
        /// get distinct keys.
        /// </summary>
        private long _lastKeyTicks;

        /// <summary>
        /// Rebuilt as a new dictionary by OptimiseProductLookup rather than edited in place.
        /// </summary>
        private Dictionary<int, Product> _productsLookup = new Dictionary<int, Product>();

        private readonly List<ISyncAsyncTask> _syncTasks = new List<ISyncAsyncTask>();

        private Dictionary<int, Customer> _customerLookup = new Dictionary<int, Customer>();

        /// <summary>
        /// Changed only through the Status setter, so every change raises StatusChanged.
        /// </summary>
        private volatile SyncStatus _status = SyncStatus.Offline;

        private Dictionary<string, ExtendedSetting> _extendedSettings = null;

        /// <summary>
        /// Rebuilt after a sync only when the result holds both option groups and option items.
        /// </summary>
        public ProductsOptions2Holder Options2Holder { get; private set; }

        protected override ILogger Logger => _logger;

        /// <summary>
        /// Each cached list falls back to an empty list when settings hold nothing. A missing
        /// business profile becomes a new one flagged IsDefault, so BusinessProfile is never null
        /// after construction.
        /// </summary>
        public SyncService(ISettings settings, ISystemSettings systemSettings, IUserSession userSession, IDataStorage dataStorage, IApiClientFactory apiClientFactory, IApiFunctions apiFunctions, IDeviceInfo deviceInfo)
        {
            _settings = settings;
            _systemSettings = systemSettings;
            _userSession = userSession;
            _dataStorage = dataStorage;
            _apiClientFactory = apiClientFactory;
            _apiFunctions = apiFunctions;
            _deviceInfo = deviceInfo;
            _products = (_settings.GetObject<List<Product>>("Products") ?? new List<Product>());
            _productCategories = (_settings.GetObject<List<ProductCategory>>("ProductCategories") ?? new List<ProductCategory>());
            _customers = (_settings.GetObject<List<Customer>>("Customers") ?? new List<Customer>());
            _customerCategories = (_settings.GetObject<List<CustomerCategory>>("CustomerCategories") ?? new List<CustomerCategory>());
            _discounts = (_settings.GetObject<List<Discount>>("Discounts") ?? new List<Discount>());
            _stores = (_settings.GetObject<List<Store>>("Stores") ?? new List<Store>());
            _tables = (_settings.GetObject<List<Table>>("Tables2") ?? new List<Table>());
            _options2Groups = (_settings.GetObject<List<ProductOption2Group>>("Options2Groups") ?? new List<ProductOption2Group>());
            _options2Items = (_settings.GetObject<List<ProductOption2Item>>("Options2Items") ?? new List<ProductOption2Item>());
            Options2Holder = new ProductsOptions2Holder(_options2Groups, _options2Items);
            // ToDictionary throws if two cached customers share an Id. SyncData and
            // CustomerModelUpdated replace entries by Id, which keeps the ids unique.
            OptimiseCustomerLookup();
            OptimiseProductLookup();
            BusinessProfile businessProfile = _settings.GetObject<BusinessProfile>("BusinessProfile");
            if (businessProfile == null)
            {
                businessProfile = new BusinessProfile();
                businessProfile.IsDefault = true;
            }

            BusinessProfile = businessProfile;
            _extendedSettings = (_settings.GetObject<Dictionary<string, ExtendedSetting>>("ExtendedSettings") ?? new Dictionary<string, ExtendedSetting>());
            // Runs last; it initialises the "Sync" storage area before reading the persisted queue
            // back.
            LoadSyncItems();
        }

        /// <summary>
        /// Callers other than the constructor hold _dataSyncObject while this runs.
        /// </summary>
        private void OptimiseProductLookup()
        {
            _productsLookup = _products.ToDictionary((Product p) => p.Id);
        }

        private void OptimiseCustomerLookup()
        {
            _customerLookup = _customers.ToDictionary((Customer c) => c.Id);
        }

        /// <summary>
        /// Stops the timer, resets the profile to a default one, then clears the cached lists and
        /// their settings. The stored queue entries are deleted by reading their keys back from
        /// storage rather than from the in-memory list.
        /// </summary>
        public void Forget()
        {
            Stop("Forget Account");
            BusinessProfile = new BusinessProfile
            {
                IsDefault = true
            };
            lock (_dataSyncObject)
            {
                _products.Clear();
                _productCategories.Clear();
                _customers.Clear();
                _customerCategories.Clear();
                _discounts.Clear();
                _stores.Clear();
                _tables.Clear();
                OptimiseProductLookup();
                OptimiseCustomerLookup();
                _settings.DeleteObject("Products");
                _settings.DeleteObject("ProductCategories");
                _settings.DeleteObject("Customers");
                _settings.DeleteObject("CustomerCategories");
                _settings.DeleteObject("Discounts");
                _settings.DeleteObject("Stores");
                _settings.DeleteObject("Tables2");
                _settings.DeleteObject("BusinessProfile");
                ForgetExtendedSettings();
                // The only place the two locks nest, with _dataSyncObject outside. Any new nesting
                // should keep the same order to avoid deadlock.
                lock (_syncItemsObject)
                {
                    _syncItems.Clear();
                }

                foreach (Tuple<string, SyncItem> item in _dataStorage.ReadAll<SyncItem>())
                {
                    _dataStorage.Delete(item.Item1);
                }
            }
        }

        private void ForgetExtendedSettings()
        {
            _extendedSettings.Clear();
            _settings.DeleteObject("ExtendedSettings");
        }

        /// <summary>
        /// Reads the persisted items under the storage lock, then appends them to the queue under
        /// the queue lock.
        /// </summary>
        private void LoadSyncItems()
        {
            IEnumerable<Tuple<string, SyncItem>> enumerable;
            lock (_dataSyncObject)
            {
                _dataStorage.Initialize("Sync");
                enumerable = _dataStorage.ReadAll<SyncItem>();
            }

            lock (_syncItemsObject)
            {
                foreach (Tuple<string, SyncItem> item in enumerable)
                {
                    _syncItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns an array copy taken under the lock, so callers can enumerate it while a sync
        /// replaces list entries.
        /// </summary>
        public Customer[] Customers
        {
            get
            {
                lock (_dataSyncObject)
                {
                    return _customers.ToArray();
                }
            }
        }

        public CustomerCategory[] CustomerCategories
        {
            get
            {
                lock (_dataSyncObject)
                {
                    return _customerCategories.ToArray();
                }
            }
        }

        public Discount[] Discounts
        {
            get
            {
                lock (_dataSyncObject)
                {
                    return _discounts.ToArray();
                }
            }
        }

        public ProductCategory[] ProductCategories
        {
            get
            {
                lock (_dataSyncObject)
                {
                    return _productCategories.ToArray();
                }
            }
        }

        public Store[] Stores
        {
            get
            {
                lock (_dataSyncObject)
                {
                    return _stores.ToArray();
                }
            }
        }

        /// <summary>
        /// A copy taken under the lock, like the entity properties above.
        /// </summary>
        public Table[] GetTables()
        {
            lock (_dataSyncObject)
            {
                return _tables.ToArray();
            }
        }

        /// <summary>
        /// Set by the constructor, by Forget and by HandleBusinessProfileResult, which ignores a
        /// null result.
        /// </summary>
        public BusinessProfile BusinessProfile { get; private set; }

        public event EventHandler<SyncCompleteEventArgs> SyncCompleted;

        public event EventHandler SyncQueueChanged;

        public event Action<SyncItem, string> ItemSynced;

        public event Action<Exception> SyncFailed;

        public event Action StatusChanged;

        public event Action CurrentSessionFailedAuth;

        /// <summary>
        /// Serialises the item to JSON and picks its endpoint and display name from T. It persists
        /// the item under a unique key, appends it to the queue, raises SyncQueueChanged and
        /// triggers a run.
        /// </summary>
        public void SyncItem<T>(T item, bool triggerFullSync = false)
        {
            SyncItem syncItem = new SyncItem();
            syncItem.Data = JsonConvert.SerializeObject(item);
            syncItem.Action = ApiFunctionsLookup.For<T>(_systemSettings);
            syncItem.FriendlyType = ApiFunctionsLookup.NameFor<T>();
            // Holds the compile-time T, while the key below uses the runtime type, so the two
            // differ when T is a base type.
            syncItem.Type = typeof(T).ToString();
            SyncItem syncItem2 = syncItem;
            // The key is the current tick count, kept strictly increasing, plus the runtime type
            // name.
            string key;
            lock (_dataSyncObject)
            {
                // Example: if Now.Ticks is 1000 and the last key used 1000, this gives 1001. The
                // stored key is then "1001" followed by the type name.
                _lastKeyTicks = Math.Max(DateTime.Now.Ticks, _lastKeyTicks + 1);
                key = _lastKeyTicks + item.GetType().ToString();
                _dataStorage.Store(key, syncItem2);
            }

            lock (_syncItemsObject)
            {
                _syncItems.Add(new Tuple<string, SyncItem>(key, syncItem2));
            }

            this.SyncQueueChanged?.Invoke(this, EventArgs.Empty);
            // A false value makes the next run skip static data even if a full sync was pending.
            _fullSync = triggerFullSync;
            Trigger();
        }

        public int SyncQueueCount
        {
            get
            {
                lock (_syncItemsObject)
                {
                    return _syncItems.Count;
                }
            }
        }

        /// <summary>
        /// Returns the queued SyncItem objects themselves, which DeleteItem later matches by
        /// reference.
        /// </summary>
        public SyncItem[] Queue
        {
            get
            {
                lock (_syncItemsObject)
                {
                    return _syncItems.Select((Tuple<string, SyncItem> i) => i.Item2).ToArray();
                }
            }
        }

        /// <summary>
        /// StatusChanged fires only when the value actually changes.
        /// </summary>
        public SyncStatus Status
        {
            get
            {
                return _status;
            }
            private set
            {
                if (_status == value)
                {
                    return;
                }

                _status = value;
                if (this.StatusChanged != null)
                {
                    this.StatusChanged();
                }
            }
        }

        /// <summary>
        /// The delay between runs: 900 000 ms (15 minutes) for pin pad mode, 5 minutes for
        /// self-checkout, and otherwise 1 minute on a non-phone device or 2.5 minutes on a phone.
        /// </summary>
        public override int DelayTimeMs
        {
            get
            {
                switch (_systemSettings.Mode)
                {
                case SalesMode.PinPad:
                    return 900 * 1000;
                case SalesMode.SelfCheckout:
                    return 300 * 1000;
                default:
                    if (!_deviceInfo.IsPhone)
                    {
                        return 60 * 1000;
                    }

                    return 150 * 1000;
                }
            }
        }

        /// <summary>
        /// Sets the mode, then polls every 200 ms until the base class stops syncing before running
        /// Sync directly. A run still in progress that ends online sets _fullSync back to true, so
        /// the run that follows does a full sync even when false was passed.
        /// </summary>
        public async Task SyncNow(bool fullSync)
        {
            _logger.Debug($"Sync {fullSync}");
            Status = SyncStatus.InProgress;
            _fullSync = fullSync;
            while (Syncing)
            {
                await Task.Delay(200);
            }

            await Sync();
        }

        /// <summary>
        /// Order within an online run: push the queue, then fetch static data if _fullSync is set,
        /// then run the async tasks. An exception in either of the first two steps ends the run
        /// before any task runs.
        /// </summary>
        protected override async Task Sync()
        {
            try
            {
                _logger.Debug(_fullSync ? "Performing Sync" : "Performing Item Sync");
                Status = SyncStatus.InProgress;
                UserAuth session = _userSession.CurrentSession;
                // A null session skips both branches and ends as "Unknown reason", Offline.
                if (session != null && !session.IsOffline)
                {
                    await SyncQueueSync(session);
                    if (_fullSync)
                    {
                        StaticDataSync(session);
                    }

                    List<ISyncAsyncTask> syncTasks;
                    // Copies the task list so that AddSyncTask or RemoveSyncTask during the run
                    // does not disturb the enumeration.
                    lock (_syncTasksObject)
                    {
                        syncTasks = _syncTasks.ToList();
                    }

                    foreach (ISyncAsyncTask item in syncTasks)
                    {
                        // Each task's failure is logged and skipped, so the remaining tasks still
                        // run.
                        try
                        {
                            await item.RunAsync();
                        }
                        catch (Exception e)
                        {
                            _logger.Exception("Sync task error", e);
                        }
                    }

                    // Reached only on the successful online path; an exception leaves _fullSync as
                    // it was.
                    _fullSync = true;
                    Status = SyncStatus.Online;
                    return;
                }

                if (session != null && session.IsOffline)
                {
                    _logger.Debug("Offline auth, no sync");
                    Status = SyncStatus.Offline;
                    return;
                }

                _logger.Debug("Unknown reason for no sync");
                Status = SyncStatus.Offline;
            }
            catch (ApiException ex2)
            {
                Status = SyncStatus.Offline;
                if (ex2.Type == ApiErrorTypes.Unauthorized)
                {
                    OnCurrentSessionUnauthorized();
                    return;
                }

                _logger.Debug("Sync error {0}", ex2);
            }
            catch (Exception ex)
            {
                Status = SyncStatus.Offline;
                _logger.Debug("Sync error {0}", ex);
            }
        }

        private void OnCurrentSessionUnauthorized()
        {
            this.CurrentSessionFailedAuth?.Invoke();
        }

        /// <summary>
        /// Marks every queued item for processing, then repeatedly takes the first item whose
        /// CanSubmit is true and pushes it, until none qualifies. A failure is stored on the item
        /// and persisted, and only an unauthorised API error ends the loop early.
        /// </summary>
        private async Task SyncQueueSync(UserAuth auth)
        {

// While Process is true, DeleteItem refuses the item, so queued items cannot be removed while they
// wait to be pushed in this run.
lock (_syncItemsObject)
{
    foreach (Tuple<string, SyncItem> _syncItem in _syncItems)
    {
        _syncItem.Item2.Process = true;
    }
}

while (true)
{
    Tuple<string, SyncItem> tuple;
    lock (_syncItemsObject)
    {
        tuple = _syncItems.FirstOrDefault((Tuple<string, SyncItem> v) => v.Item2.CanSubmit);
    }

    if (tuple == null)
    {
        _logger.Debug("SyncQueue empty");
        break;
    }

    try
    {
        // Cleared before the push, so DeleteItem can remove the item after the attempt, whether it
        // succeeded or failed.
        tuple.Item2.Process = false;
        _logger.Debug("Pushing sync item");
        PushSyncItem(auth, tuple);
        int remainingCount;
        lock (_syncItemsObject)
        {
            remainingCount = _syncItems.Count;
        }

        // The count is taken after a successful push has removed the item. Example: with 3 queued,
        // the first push leaves 2, so the loop waits one second before the next post.
        if (remainingCount > 1)
        {
            await Task.Delay(1000);
        }
    }
    catch (ApiException ex)
    {
        _logger.Exception("SyncQueue API error", ex);
        tuple.Item2.Error = ex.Message;
        tuple.Item2.ErrorRecoverable = false;
        if (ex.Type == ApiErrorTypes.Unauthorized)
        {
            tuple.Item2.ErrorRecoverable = true;
            lock (_dataSyncObject)
            {
                _dataStorage.Store(tuple.Item1, tuple.Item2);
            }

            throw;
        }
        lock (_dataSyncObject)
        {
            _dataStorage.Store(tuple.Item1, tuple.Item2);
        }
    }
    catch (WebException ex)
    {
        _logger.Exception("SyncQueue error", ex);
        tuple.Item2.Error = "Offline (" + ex.Message + ")";
        tuple.Item2.ErrorRecoverable = true;
        tuple.Item2.IsRetry = true;
        lock (_dataSyncObject)
        {
            _dataStorage.Store(tuple.Item1, tuple.Item2);
        }
    }
    catch (Exception ex)
    {
        _logger.Exception("SyncQueue error", ex);
        tuple.Item2.Error = ex.Message;
        tuple.Item2.ErrorRecoverable = false;
        lock (_dataSyncObject)
        {
            _dataStorage.Store(tuple.Item1, tuple.Item2);
        }
    }
}

        }

        /// <summary>
        /// Builds a new client per item, posts the item's JSON to the URL built from its Action,
        /// and removes the item only after the post returns. If PostJson throws, nothing is
        /// removed, no event fires, and the exception reaches the catch blocks in SyncQueueSync.
        /// </summary>
        private void PushSyncItem(UserAuth auth, Tuple<string, SyncItem> item)
        {
            IApiClient apiClient = _apiClientFactory.CreateClient();
            apiClient.Auth = auth;
            if (item.Item2.IsRetry)
            {
                apiClient.AddHeader("IsRetry", "true");
                _logger.Info("Sync item retry header set");
            }

            Uri url = EnvironmentHelper.BuildUri(_systemSettings, item.Item2.Action);
            string text = apiClient.PostJson(url, item.Item2.Data);
            if (string.IsNullOrEmpty(text))
            {
                _logger.Info("Sync item result empty");
            }
            else
            {
                _logger.Info("Sync item result {0}", text);
            }

            // The persisted copy is deleted before the in-memory entry, so a restart after this
            // point does not reload the posted item.
            lock (_dataSyncObject)
            {
                _dataStorage.Delete(item.Item1);
            }

            lock (_syncItemsObject)
            {
                _syncItems.Remove(item);
            }

            // ItemSynced receives the server's response text, which may be empty; SyncQueueChanged
            // follows it.
            this.ItemSynced?.Invoke(item.Item2, text);
            this.SyncQueueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Deserialises the queued JSON; T should match the type recorded in the item's Type.
        /// </summary>
        public T GetItem<T>(SyncItem syncItem)
        {
            return JsonConvert.DeserializeObject<T>(syncItem.Data);
        }

        /// <summary>
        /// Copies the lookup under the lock and then works on the copy without holding it.
        /// Duplicate ids are collapsed and unknown ids dropped; for example, ids 3, 3 and 9 with no
        /// product 9 give just product 3.
        /// </summary>
        public Product[] GetProducts(IEnumerable<int> ids)
        {
            Dictionary<int, Product> snapshot;
            lock (_dataSyncObject)
            {
                snapshot = new Dictionary<int, Product>(_productsLookup);
            }

            return (from id in ids.Distinct()
                    select (!snapshot.TryGetValue(id, out var value)) ? null : value into p
                    where p != null
                    select p).ToArray();
        }

        public Product GetProduct(int productId)
        {
            Product value;
            lock (_dataSyncObject)
            {
                return _productsLookup.TryGetValue(productId, out value) ? value : null;
            }
        }

        /// <summary>
        /// A linear scan, unlike products and customers, which use the lookup dictionaries.
        /// </summary>
        public ProductCategory GetProductCategory(int productCategoryId)
        {
            lock (_dataSyncObject)
            {
                return _productCategories.FirstOrDefault((ProductCategory c) => c.Id == productCategoryId);
            }
        }

        public Customer GetCustomer(int customerId)
        {
            Customer value;
            lock (_dataSyncObject)
            {
                return _customerLookup.TryGetValue(customerId, out value) ? value : null;
            }
        }

        public CustomerCategory GetCustomerCategory(int customerCategoryId)
        {
            lock (_dataSyncObject)
            {
                return _customerCategories?.FirstOrDefault((CustomerCategory c) => c.Id == customerCategoryId);
            }
        }

        public List<Product> GetAllProducts()
        {
            lock (_dataSyncObject)
            {
                return _products.ToList();
            }
        }

        public List<Product> GetAllProducts(ProductType productType)
        {
            lock (_dataSyncObject)
            {
                return _products.Where((Product p) => p.ProductType == productType).ToList();
            }
        }

        /// <summary>
        /// Posts point info, then asks the server only for entities newer than the newest local
        /// LastEdit of each kind. It merges the result under the data lock and raises SyncCompleted
        /// outside it. Any exception raises SyncFailed and is rethrown, so Sync sets the status to
        /// Offline.
        /// </summary>
        private void StaticDataSync(UserAuth auth)
        {
            PostPointInfo(auth);
            try
            {
                SyncRequest syncRequest = new SyncRequest();
                syncRequest.ProductsVersion = GetMaxVersion(_products);
                syncRequest.ProductCategoriesVersion = GetMaxVersion(_productCategories);
                syncRequest.CustomersVersion = GetMaxVersion(_customers);
                syncRequest.CustomerCategoriesVersion = GetMaxVersion(_customerCategories);
                syncRequest.DiscountsVersion = GetMaxVersion(_discounts);
                syncRequest.StoresVersion = GetMaxVersion(_stores);
                syncRequest.PointId = _systemSettings.DeviceId;
                syncRequest.ExtendedSettings = true;
                SyncRequest syncRequest2 = syncRequest;
                // Without the Tables setting, TablesVersion keeps its default value; these checks
                // use the profile held before this result is applied.
                if (BusinessProfile?.HasSetting(BusinessSettings.Tables) ?? false)
                {
                    syncRequest2.TablesVersion = GetMaxVersion(_tables);
                }

                if (BusinessProfile?.HasSetting(BusinessSettings.Options2) ?? false)
                {
                    syncRequest2.Options2GroupsVersion = GetMaxVersion(_options2Groups);
                    syncRequest2.Options2ItemsVersion = GetMaxVersion(_options2Items);
                }

                // The network call is made without holding _dataSyncObject, so readers are not
                // blocked for the length of the request.
                SyncResult2 syncResult = _apiFunctions.Sync(auth, syncRequest2);
                lock (_dataSyncObject)
                {
                    HandleBusinessProfileResult(syncResult.BusinessProfile);
                    HandleExtendedSettingsResult(syncResult);
                    SyncData(_products, syncResult.Products, "Products");
                    SyncData(_productCategories, syncResult.ProductCategories, "ProductCategories");
                    SyncData(_customers, syncResult.Customers, "Customers");
                    SyncData(_customerCategories, syncResult.CustomerCategories, "CustomerCategories");
                    SyncData(_discounts, syncResult.Discounts, "Discounts");
                    SyncData(_stores, syncResult.Stores, "Stores");
                    // Tables and option lists are merged whenever the result contains them,
                    // whatever the profile settings say.
                    SyncData(_tables, syncResult.Tables, "Tables2");
                    SyncData(_options2Items, syncResult.Options2Items, "Options2Items");
                    SyncData(_options2Groups, syncResult.Options2Groups, "Options2Groups");
                    _logger.Info($"Sync result {syncResult.Products?.Count ?? 0} products, {syncResult.ProductCategories?.Count ?? 0} product categories, {syncResult.Customers?.Count ?? 0} customers" + $", {syncResult.CustomerCategories?.Count ?? 0} customer categories, {syncResult.Discounts?.Count ?? 0} discounts, {syncResult.Stores?.Count ?? 0} stores, " + $"{syncResult.Tables?.Count ?? 0} tables, {syncResult.Options2Groups?.Count ?? 0} options2 groups, {syncResult.Options2Items?.Count ?? 0} options2 items");
                    // The lookups are rebuilt only when rows arrived; otherwise the existing
                    // dictionaries still match the lists.
                    if (syncResult.Products != null && syncResult.Products.Count > 0)
                    {
                        OptimiseProductLookup();
                    }

                    if (syncResult.Customers != null && syncResult.Customers.Count > 0)
                    {
                        OptimiseCustomerLookup();
                    }

                    if (syncResult.Options2Groups != null && syncResult.Options2Groups.Count > 0 && syncResult.Options2Items != null && syncResult.Options2Items.Count > 0)
                    {
                        Options2Holder = new ProductsOptions2Holder(_options2Groups, _options2Items);
                    }
                }

                // The event carries flags only for customers, customer categories, products,
                // product categories, discounts and stores.
                this.SyncCompleted?.Invoke(this, new SyncCompleteEventArgs
                {
                    Customers = (syncResult.Customers != null && syncResult.Customers.Count > 0),
                    CustomerCategories = (syncResult.CustomerCategories != null && syncResult.CustomerCategories.Count > 0),
                    Products = (syncResult.Products != null && syncResult.Products.Count > 0),
                    ProductCategories = (syncResult.ProductCategories != null && syncResult.ProductCategories.Count > 0),
                    Discounts = (syncResult.Discounts != null && syncResult.Discounts.Count > 0),
                    Stores = (syncResult.Stores != null && syncResult.Stores.Count > 0)
                });
            }
            catch (Exception ex)
            {
                this.SyncFailed?.Invoke(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns ResyncVersion for an empty list. Otherwise it returns the latest LastEdit,
        /// counting a null as MinValue; for example, edits at null, 10:00 and 12:00 give 12:00.
        /// </summary>
        private UtcDateTime GetMaxVersion<T>(List<T> items) where T : EntityBase
        {
            if (items.Count == 0)
            {
                return SyncRequest.ResyncVersion;
            }

            return new UtcDateTime(items.Max((T i) => i.LastEdit?.Value ?? UtcDateTime.MinValue.Value));
        }

        /// <summary>
        /// Posts at most once every 24 hours. On failure the timestamp is left unchanged, so the
        /// next full sync tries again, and the error is only logged.
        /// </summary>
        private void PostPointInfo(UserAuth auth)
        {
            if (!((DateTime.Now - _lastRegisterInfoPost).TotalHours < 24.0))
            {
                try
                {
                    _apiFunctions.PointInfo(auth, _systemSettings.GetPointInfo());
                    _lastRegisterInfoPost = DateTime.Now;
                }
                catch (Exception ex)
                {
                    _logger.Exception("Failed to post point info", ex);
                }
            }
        }

        /// <summary>
        /// Each incoming item replaces any cached item with the same Id, the list is sorted by Id,
        /// and items flagged Deleted are dropped. Example: cached 1, 2, 3 with incoming 2' and 4
        /// (deleted) gives 1, 2', 3. The list is saved only when something arrived.
        /// </summary>
        private void SyncData<T>(List<T> allItems, List<T> modifiedItems, string settingsKey) where T : EntityBase
        {
            if (modifiedItems != null)
            {
                foreach (T modifiedItem in modifiedItems)
                {
                    allItems.RemoveAll((T p) => p.Id == modifiedItem.Id);
                    allItems.Add(modifiedItem);
                }

                allItems.Sort((T x, T y) => x.Id.CompareTo(y.Id));
            }

            // Runs even when nothing arrived, but in that case the list is not saved.
            allItems.RemoveAll((T p) => p.Deleted);
            if (modifiedItems != null && modifiedItems.Count > 0)
            {
                _settings.SaveObject(settingsKey, allItems);
            }
        }

        /// <summary>
        /// A null profile keeps the current one; a non-null one replaces it and is persisted.
        /// </summary>
        private void HandleBusinessProfileResult(BusinessProfile businessProfile)
        {
            if (businessProfile == null)
            {
                _logger.Info("Received empty business profile, not updating");
                return;
            }

            BusinessProfile = businessProfile;
            _settings.SaveObject("BusinessProfile", BusinessProfile);
        }

        /// <summary>
        /// Replaces the whole dictionary when the server sends one; entries are not merged.
        /// </summary>
        private void HandleExtendedSettingsResult(SyncResult2 syncResult)
        {
            if (syncResult?.ExtendedSettings != null)
            {
                _extendedSettings = syncResult.ExtendedSettings;
                _settings.SaveObject("ExtendedSettings", _extendedSettings);
            }
        }

        /// <summary>
        /// Updates the cached customer's balances and persists them through CustomerModelUpdated;
        /// an unknown customer id is ignored.
        /// </summary>
        public void UpdateLoyaltyAccountBalances(int customerId, CustomerDetails details)
        {
            Customer customer = GetCustomer(customerId);
            if (customer != null)
            {
                customer.Loyalty = details.LoyaltyBalance;
                customer.ChargeBalance = details.ChargeBalance;
                CustomerModelUpdated(customer);
            }
        }

        /// <summary>
        /// Replaces the customer by Id, appending it at the end, since the list is only re-sorted
        /// by SyncData. Then it saves the whole list and rebuilds the lookup.
        /// </summary>
        public void CustomerModelUpdated(Customer customer)
        {
            lock (_dataSyncObject)
            {
                _customers.RemoveAll((Customer c) => c.Id == customer.Id);
                _customers.Add(customer);
                _settings.SaveObject("Customers", _customers);
                OptimiseCustomerLookup();
            }
        }

        public ExtendedSetting GetExtendedSetting(string settingsKey)
        {
            lock (_dataSyncObject)
            {
                if (_extendedSettings == null)
                {
                    return null;
                }

                return _extendedSettings.TryGetValue(settingsKey, out var value) ? value : null;
            }
        }

        /// <summary>
        /// Throws while the item is marked for processing in a sync run. It matches the item by
        /// reference, removes it from the queue and then from storage, and does nothing, not even
        /// raising an event, if the item is not queued.
        /// </summary>
        public void DeleteItem(SyncItem item)
        {
            if (item.Process)
            {
                throw new Exception("Item is being processed.");
            }

            Tuple<string, SyncItem> tuple;
            lock (_syncItemsObject)
            {
                tuple = _syncItems.FirstOrDefault((Tuple<string, SyncItem> i) => i.Item2 == item);
                if (tuple == null)
                {
                    return;
                }

                _syncItems.Remove(tuple);
            }

            lock (_dataSyncObject)
            {
                _dataStorage.Delete(tuple.Item1);
            }

            this.SyncQueueChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool HasExtendedSetting(string key)
        {
            lock (_dataSyncObject)
            {
                return _extendedSettings?.ContainsKey(key) ?? false;
            }
        }

        /// <summary>
        /// Null is ignored, and a task already registered (by Equals) is not added again.
        /// </summary>
        public void AddSyncTask(ISyncAsyncTask syncTask)
        {
            if (syncTask == null)
            {
                return;
            }

            lock (_syncTasksObject)
            {
                if (!_syncTasks.Contains(syncTask))
                {
                    _syncTasks.Add(syncTask);
                }
            }
        }

        /// <summary>
        /// A run that has already copied the task list still runs a task removed during that run.
        /// </summary>
        public void RemoveSyncTask(ISyncAsyncTask syncTask)
        {
            if (syncTask != null)
            {
                lock (_syncTasksObject)
                {
                    _syncTasks.Remove(syncTask);
                }
            }
        }
    }
}

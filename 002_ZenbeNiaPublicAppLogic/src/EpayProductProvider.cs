/*
 * Keeps a cached Epay product list that outlives restarts by storing it in settings. Initialize
 * loads the stored list, the product-list value it was fetched for and the fetch time. RunAsync,
 * which runs as a sync task, reloads from the API when the cache is empty, older than 24 hours, or
 * was fetched for a different configured product list. All shared fields are read and written
 * under one lock. ProductsChanged is raised after each successful non-empty fetch, and the lookups
 * answer from the cached list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model.Epay.Epay;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Logging;
using System.Threading.Tasks;

internal class EpayProductProvider : ISyncAsyncTask
{
    private const string ProductsKey = "EpayProducts";
    private const string ProductsListKey = "EpayProductsListKey";
    private const string ProductsFetchedKey = "EpayProductsFetched";
    /// <summary>
    /// Maximum cache age: a list fetched at 08:00 UTC is reloaded by the first run after 08:00 UTC
    /// on the next day.
    /// </summary>
    private static readonly TimeSpan CacheDuration = TimeSpan.FromHours(24);
    private readonly object _productSyncObject = new object();

    private readonly Lazy<ILogger> _logger = LogManager.LazyGet<EpayProductProvider>();

    private readonly ISettings _settings;
    private readonly IApiFunctionsAsync _apiFunctionsAsync;
    private readonly EpayConfig _config;

    public event Action ProductsChanged;

    private List<EpayProduct> _products;
    private string _productList;
    /// <summary>
    /// MinValue makes the age check true until a real fetch time is known.
    /// </summary>
    private DateTime _lastFetched = DateTime.MinValue;
    /// <summary>
    /// Set once Initialize has loaded the cache; RunAsync does nothing until then.
    /// </summary>
    private bool _started;

    public EpayProductProvider(ISettings settings, IApiFunctionsAsync apiFunctionsAsync, EpayConfig config)
    {
        _settings = settings;
        _apiFunctionsAsync = apiFunctionsAsync;
        _config = config;
    }

    public void Initialize()
    {
        // Later calls keep the in-memory state instead of reading settings again.
        if (_started) return;
        lock (_productSyncObject)
        {
            // A missing stored list becomes an empty one, which makes the next RunAsync fetch.
            _products = _settings.GetObject<List<EpayProduct>>(ProductsKey) ?? new List<EpayProduct>();
            _productList = _settings.GetString(ProductsListKey);
            // A missing stored time falls back to MinValue, which also forces a reload.
            _lastFetched = _settings.GetUtcDateTime(ProductsFetchedKey)?.Value ?? DateTime.MinValue;
            _started = true;
        }
    }

    public async Task RunAsync()
    {
        if (!_started) return;
        bool shouldLoad;
        var utcNow = DateTime.UtcNow;
        lock (_productSyncObject)
        {
            // Any one condition triggers a load. Comparing against _config.ProductList means a
            // changed configuration refetches even when the cache is still fresh. The lock covers
            // only this decision; the fetch itself runs outside it.
            shouldLoad = _products == null || _products.Count == 0 || (utcNow - _lastFetched) > CacheDuration || _productList != _config.ProductList;
        }
        if (!shouldLoad) return;
        await LoadProducts();
    }

    private async Task LoadProducts()
    {
        try
        {
            _logger.Value.Info("Loading Epay Products");
            // The network call runs outside the lock, so GetByBarcode and GetProducts keep
            // answering from the old list while it is in flight.
            var products = await _apiFunctionsAsync.GetEpayProductsAsync(_config.ProductList);
            // A null or empty result leaves the old list and its timestamp untouched, so the next
            // run tries again.
            if (products != null && products.Count > 0)
            {
                lock (_productSyncObject)
                {
                    _products = products;
                    _productList = _config.ProductList;
                    _lastFetched = DateTime.UtcNow;
                    _settings.SaveObject(ProductsKey, _products);
                    _settings.Save(ProductsListKey, _productList);
                    // Persists a fresh UtcNow, which can be slightly later than the value just
                    // stored in _lastFetched.
                    _settings.Save(ProductsFetchedKey, new UtcDateTime(DateTime.UtcNow));
                }
                // Raised after the lock is released.
                ProductsChanged?.Invoke();
            }
        }
        catch (Exception e)
        {
            // Errors are logged and swallowed; the cache stays as it was and the next run decides
            // again.
            _logger.Value.Exception("Failed to fetch Epay products", e);
        }
    }

    internal EpayProduct GetByBarcode(string barcode)
    {
        lock (_productSyncObject)
        {
            // The barcode match ignores case; the result is null when nothing matches or before
            // Initialize.
            return _products?.Find(p => string.Equals(p.BarCode, barcode, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal List<EpayProduct> GetProducts()
    {
        lock (_productSyncObject)
        {
            // Returns a copy, so callers can enumerate it while a reload replaces the list; the
            // result is empty before Initialize.
            return _products?.ToList() ?? new List<EpayProduct>();
        }
    }
}

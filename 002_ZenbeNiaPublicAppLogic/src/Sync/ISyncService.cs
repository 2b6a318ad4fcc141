using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Settings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Sync
{
    public interface ISyncService
    {
        void Start();

        /// <summary>
        /// Gracefully terminate all synchronization activities
        /// </summary>
        /// <param name="reason">A human-digestible string of the reason for stopping sync (log message). Good for including exception information</param>
        void Stop(string reason = "");

        /// <summary>
        /// Force a sync to happen immediately
        /// The Syncs happen frequently in regular circumstances and you should be sparing in calling this method.
        /// </summary>
        Task SyncNow(bool fullSync);

        /// <summary>
        /// Cached data from the last sync; it may be stale while Status is Offline.
        /// </summary>
        Customer[] Customers { get; }
        CustomerCategory[] CustomerCategories { get; }
        ProductCategory[] ProductCategories { get; }
        Discount[] Discounts { get; }
        Store[] Stores { get; }
        /// <summary>
        /// Items still waiting to upload; SyncQueueChanged fires when this changes.
        /// </summary>
        int SyncQueueCount { get; }
        SyncItem[] Queue { get; }
        ProductsOptions2Holder Options2Holder { get; }
        BusinessProfile BusinessProfile { get; }
        SyncStatus Status { get; }
        Table[] GetTables();

        event EventHandler<SyncCompleteEventArgs> SyncCompleted;

        /// <summary>
        /// Called when the sync results in an unhandled exception.
        /// </summary>
        event Action<Exception> SyncFailed;
        /// <summary>
        /// Raised when the back office rejects the session's credentials; syncing cannot go on
        /// until the user signs in again.
        /// </summary>
        event Action CurrentSessionFailedAuth;

        /// <summary>
        /// Queues an item to be synced on the next Sync
        /// </summary>
        /// <param name="item">The item to sync</param>
        /// <param name="triggerFullSync">Indicate whether to trigger a full sync after</param>
        void SyncItem<T>(T item, bool triggerFullSync = false);

        event EventHandler SyncQueueChanged;

        /// <summary>
        /// Called when an item has successfully synced.
        /// </summary>
        event Action<SyncItem, string> ItemSynced;

        /// <summary>
        /// Turns a queued sync item back into its typed payload.
        /// </summary>
        T GetItem<T>(SyncItem syncItem);
        Product[] GetProducts(IEnumerable<int> ids);
        Product GetProduct(int productId);
        ProductCategory GetProductCategory(int productCategoryId);
        Customer GetCustomer(int customerId);
        CustomerCategory GetCustomerCategory(int customerCategoryId);
        List<Product> GetAllProducts();
        List<Product> GetAllProducts(ProductType productType);
        ExtendedSetting GetExtendedSetting(string settingsKey);
        void CustomerModelUpdated(Customer customer);

        void UpdateLoyaltyAccountBalances(int customerId, CustomerDetails customerAccountDetails);

        /// <summary>
        /// Removes the item from the upload queue without sending it.
        /// </summary>
        void DeleteItem(SyncItem item);
        bool HasExtendedSetting(string key);
        void AddSyncTask(ISyncAsyncTask syncTask);
        void RemoveSyncTask(ISyncAsyncTask syncTask);

        event Action StatusChanged;
    }
}

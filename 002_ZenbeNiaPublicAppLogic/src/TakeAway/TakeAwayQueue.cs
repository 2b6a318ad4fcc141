/*
 * Holds the one take-away that was recalled into the current sale and forwards queue operations to
 * TakeAwayClientX. Recall sets that item, and UpdateParkedTakeAwayAsync,
 * QueuedTakeAwayCompletedAsync and Close clear it. The Required properties read it to tell the
 * caller which path the current sale takes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.MasterX.TakeAway;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.TakeAway
{
    /// <summary>
    /// The take-away queue, kept by the master till (or this one, when it is the master). A
    /// take-away sale is queued when parked or when paid; a recalled one is updated, or archived
    /// once it is paid.
    /// </summary>
    internal class TakeAwayQueue : ITakeAwayQueue
    {
        private readonly ISaleManager _saleManager;
        private readonly IDiningChoiceManager _diningChoiceManager;
        /// <summary>
        /// Non-null only between Recall and one of the methods that clear it.
        /// </summary>
        private TakeAwayItem _recalledItem;

        public TakeAwayQueue(ISaleManager saleManager, IDiningChoiceManager diningChoiceManager)
        {
            _saleManager = saleManager;
            _diningChoiceManager = diningChoiceManager;
        }

        public bool ShouldQueue => _diningChoiceManager.TakeAwayQueueEnabled && _diningChoiceManager.DiningChoice == DiningChoice.TakeAway;

        public bool CurrentSaleIsRecall => _recalledItem != null;

        public bool QueuedTakeAwayCompletedRequired => CurrentSaleIsRecall;

        /// <summary>
        /// A recalled sale that hasn't changed needs no update, only closing.
        /// </summary>
        public bool CloseRequired => CurrentSaleIsRecall && !_saleManager.SaleHasChanges;

        /// <summary>
        /// A recalled take-away is already queued, so only a new sale is added here; a recalled one
        /// finishes through QueuedTakeAwayCompletedAsync instead.
        /// </summary>
        public bool AddCompletedSaleToQueueRequired => ShouldQueue && !CurrentSaleIsRecall;

        public bool CaptureCustomerDetails => _diningChoiceManager.TakeAwayQueueCaptureCustomerDetails;

        public async Task<TakeAwayItem> AddParkedTakeAwayAsync(string name, string phone)
        {
            var item = NewItem(name, phone);
            await TakeAwayClientX.AddTakeAwayAsync(item);
            return item;
        }

        public async Task<TakeAwayItem> AddCompletedSaleToQueueAsync(string name, string phone)
        {
            var item = NewItem(name, phone);
            await TakeAwayClientX.AddTakeAwayAsync(item);
            return item;
        }

        public async Task<TakeAwayItem> AddCompletedSaleToArchiveAsync(string name, string phone)
        {
            var item = NewItem(name, phone);
            // Goes straight to the archive and skips the active queue.
            await TakeAwayClientX.AddArchivedAsync(item);
            return item;
        }

        public async Task<TakeAwayItem> UpdateParkedTakeAwayAsync()
        {
            // Requires an earlier Recall; with no recalled item, reading item.Sale throws a
            // NullReferenceException.
            var item = _recalledItem;
            item.Sale = _saleManager.Sale;
            await TakeAwayClientX.UpdateTakeAwayAsync(item.Sale);
            // Cleared only after the update succeeds, so a failed call leaves the recall in place
            // for another try.
            _recalledItem = null;
            return item;
        }

        public async Task<TakeAwayItem> QueuedTakeAwayCompletedAsync()
        {
            var item = _recalledItem;
            // Same rule as the update: the current sale replaces the recalled one, and the recall
            // ends only after the archive call succeeds.
            item.Sale = _saleManager.Sale;
            await TakeAwayClientX.Archive(item.Sale);
            _recalledItem = null;
            return item;
        }

        public Task<List<TakeAwayItem>> GetActiveAsync() => TakeAwayClientX.GetActiveTakeAwaysAsync();

        public Task<List<TakeAwayItem>> GetArchivedAsync() => TakeAwayClientX.GetTakeAwaysArchive();

        public Task Archive(Sale sale) => TakeAwayClientX.Archive(sale);

        public Task Delete(Sale sale) => TakeAwayClientX.Delete(sale);

        public Task DeleteAllArchived() => TakeAwayClientX.DeleteAllArchived();

        public Task UpdateTakeAwayAsync(Sale sale) => TakeAwayClientX.UpdateTakeAwayAsync(sale);

        public Task ArchiveAllActive() => TakeAwayClientX.ArchiveAllActive();

        public Task DeleteAllActive() => TakeAwayClientX.DeleteAllActive();

        public void Close()
        {
            _recalledItem = null;
        }

        public void Recall(TakeAwayItem item)
        {
            // The sale is loaded into the sale manager first; CurrentSaleIsRecall becomes true
            // only once the item is stored.
            _saleManager.SetRecallSale(item.Sale);
            _recalledItem = item;
        }

        private TakeAwayItem NewItem(string name, string phone)
        {
            // The queue finds each take-away by its sale's recall id.
            _saleManager.Sale.EnsureRecallId();
            // Added takes the local clock time.
            return new TakeAwayItem { Sale = _saleManager.Sale, Name = name, Phone = phone, Added = DateTime.Now };
        }
    }
}

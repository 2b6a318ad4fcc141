/*
 * Declares the contract for a takeaway queue that records sales under a customer name and phone.
 * It keeps active and archived TakeAwayItem lists and moves or removes sales between them, one at
 * a time or in bulk. Boolean properties expose state that callers can check before choosing a
 * call.
 */
using ZenbeNia.Public.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.TakeAway
{
    public interface ITakeAwayQueue
    {
        bool ShouldQueue { get; }

        /// <summary>
        /// Each of these flags shares its stem with a method below, such as CloseRequired and
        /// Close.
        /// </summary>
        bool QueuedTakeAwayCompletedRequired { get; }
        bool CloseRequired { get; }
        bool AddCompletedSaleToQueueRequired { get; }
        bool CurrentSaleIsRecall { get; }
        bool CaptureCustomerDetails { get; }

        Task<TakeAwayItem> AddParkedTakeAwayAsync(string name, string phone);

        Task<TakeAwayItem> AddCompletedSaleToQueueAsync(string name, string phone);

        Task<TakeAwayItem> AddCompletedSaleToArchiveAsync(string name, string phone);

        Task<TakeAwayItem> UpdateParkedTakeAwayAsync();

        Task<TakeAwayItem> QueuedTakeAwayCompletedAsync();

        Task<List<TakeAwayItem>> GetActiveAsync();

        Task<List<TakeAwayItem>> GetArchivedAsync();

        /// <summary>
        /// Archive and Delete return Task even though they lack the Async suffix, so they must be
        /// awaited like the rest.
        /// </summary>
        Task Archive(Sale sale);
        Task Delete(Sale sale);
        Task DeleteAllArchived();
        Task UpdateTakeAwayAsync(Sale sale);

        Task ArchiveAllActive();
        Task DeleteAllActive();
        void Close();
        void Recall(TakeAwayItem item);
    }
}

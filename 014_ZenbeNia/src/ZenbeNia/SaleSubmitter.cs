/*
 * Keeps a saved queue of sales waiting to be uploaded and sends them from one background thread.
 * Sales enter through SubmitAsync or SubmitAsyncForced, which update sale history, replace any
 * matching queued sale, save the queue and call Sync. The worker takes the newest workable sale
 * and submits it with the credentials from SetSubmitDetails. On success it removes that instance
 * and waits one second; on failure it records a fail code on the sale and waits twenty seconds.
 * All list access goes through _queueSyncObject, and each change is saved to ObjectStorage and
 * announced through QueueItemsChangted.
 */
using static ZenbeNia.Api.ApiResponse;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia
{
    public static class SaleSubmitter
    {
        private const string UnsyncedSalesKey = "UnsyncedSales";

        /// <summary>
        /// Runs before the class is first used: it loads the saved queue, treats a missing entry as
        /// empty, and drops null entries so IsWorkable and Match never receive null.
        /// </summary>
        static SaleSubmitter()
        {
            _queque.AddRange(ZenbeNia.Helpers.ObjectStorage.Load<List<Sale>>(UnsyncedSalesKey) ?? new List<Sale>());

            _queque.RemoveAll(s => s == null);
        }

        /// <summary>
        /// Set by Sync and cleared by the worker as it exits, both under the lock, so at most one
        /// worker runs at a time.
        /// </summary>
        static Thread _processThread;
        static volatile string _accessKey;
        static volatile string _staffId;
        static volatile bool _keyIsAdmin;
        static readonly List<Sale> _queque = new List<Sale>();
        static readonly Object _queueSyncObject = new Object();

        /// <summary>
        /// Returns a copy, so callers can enumerate it while the worker changes the list.
        /// </summary>
        public static Sale[] Queque
        {
            get
            {
                lock (_queueSyncObject)
                {
                    return _queque.ToArray();
                }
            }
        }

        public static int QuequeCount
        {
            get
            {
                lock (_queueSyncObject)
                {
                    return _queque.Count;
                }
            }
        }

        /// <summary>
        /// A null or empty key or staff id sends Submit down the offline path; setting details does
        /// not start Sync.
        /// </summary>
        public static void SetSubmitDetails(string accessKey, string staffId, bool keyIsAdmin)
        {
            _accessKey = accessKey;
            _staffId = staffId;
            _keyIsAdmin = keyIsAdmin;
        }

        /// <summary>
        /// Takes the last workable entry, which is the most recently added, so newer sales go
        /// first; null ends the worker loop.
        /// </summary>
        private static Sale PeekWorkableQueueItem()
        {
            lock (_queueSyncObject)
            {
                return _queque.LastOrDefault(IsWorkable);
            }
        }

        /// <summary>
        /// A sale with no error or one of these fail codes is retried; any other code, such as
        /// InvalidProductReference, stays queued but the worker skips it.
        /// </summary>
        private static bool IsWorkable(Sale item)
        {
            switch ((ApiError)item.FailCode)
            {
                case ApiError.NoError:
                case ApiError.RateLimitExceeded:
                case ApiError.OfflineMode:
                case ApiError.InvalidAccessKey:
                case ApiError.ServerMaintenance:
                case ApiError.SaleNotFound:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Errors from sale history are swallowed, so they never stop queueing or sending.
        /// </summary>
        private static void TryAddSaleToHistory(Sale sale)
        {
            try
            {
                ZenbeNia.Legacy.BusinessLogic.SaleRecall.SaleHistoryClient.AddOrUpdateSale(sale);
            }
            catch { }
        }

        /// <summary>
        /// Returns true only when sale.Submit does not throw. Every failure writes FailCode and
        /// FailReason, and IsWorkable reads FailCode to decide on a retry. Example: a DNS failure
        /// gives WebException NameResolutionFailure, so the sale gets OfflineMode with reason
        /// "Offline" and is retried.
        /// </summary>
        private static bool Submit(Sale sale)
        {
            // No server call is made here. OfflineMode is workable, so the worker retries every
            // twenty seconds until credentials are supplied.
            if (string.IsNullOrEmpty(_accessKey) || string.IsNullOrEmpty(_staffId))
            {
                sale.FailCode = (int)ApiError.OfflineMode;
                sale.FailReason = $"Offline";
                return false;
            }

            try
            {
                sale.Submit(_accessKey, _staffId, _keyIsAdmin);

                sale.FailReason = string.Empty;
                sale.FailCode = 0;

                return true;
            }
            catch (ApiException ex)
            {
                // Clearing the credentials sends each later Submit down the offline path until
                // SetSubmitDetails runs again.
                if (ex.ApiError == ApiError.InvalidAccessKey)
                {
                    _accessKey = null;
                    _staffId = null;

                    sale.FailCode = (int)ApiError.OfflineMode;

                    sale.FailReason = "Offline";

                    InvalidAccessKey?.Invoke(ex);
                }
                else if (ex.ApiError == ApiError.ServerMaintenance)
                {
                    sale.FailCode = (int)ApiError.ServerMaintenance;
                    sale.FailReason = $"Server down for maintenance";
                }
                else if (ex.ApiError == ApiError.InvalidProductReference)
                {
                    sale.FailCode = (int)ApiError.InvalidProductReference;
                    sale.FailReason = "Product has been deleted";
                }
                else if (ex.ApiError == ApiError.SaleNotFound)
                {
                    sale.FailCode = (int)ApiError.SaleNotFound;
                    sale.FailReason = "No sale found";
                    // The sale stays workable, so the next attempt runs with a null ID.
                    sale.ID = null;
                }
                else
                {
                    // The sale keeps its own error code; it is retried only if IsWorkable lists
                    // that code, as with RateLimitExceeded.
                    sale.FailReason = $"{ex.ApiError}";
                    sale.FailCode = (int)ex.ApiError;
                }
            }
            catch (System.Net.WebException ex)
            {
                // Network failures are recorded as OfflineMode, so the sale stays workable.
                sale.FailCode = (int)ApiError.OfflineMode;

                if (ex.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    sale.FailReason = $"Offline";
                }
                else
                {
                    sale.FailReason = $"{ex.Message}";
                }
            }
            catch (Exception ex)
            {
                sale.FailCode = (int)ApiError.OfflineMode;
                sale.FailReason = $"{ex.Message}";
            }

            return false;
        }

        /// <summary>
        /// When tables are enabled, a sale with a table id goes to TableClient through the UI
        /// invoke helper and never enters this queue.
        /// </summary>
        public static void SubmitAsync(Sale sale)
        {
            if (sale.TableId.HasValue
                && ZenbeNia.Master.Tables.TableClient.Enabled)
            {
                ZenbeNia.Legacy.BusinessLogic.UiThread.InvokeAsync.Invoke("Sending Sale To Server", "Failed To Send Sale To Server", new Action(() =>
                {
                    Master.Tables.TableClient.Submit(sale);

                }), new Action(() =>
                {
                }), "Cancel Sale Changes");

                return;
            }
            AddToQueue(sale);
        }

        /// <summary>
        /// Both listed errors are also fail codes that IsWorkable retries.
        /// </summary>
        public static readonly List<ApiError> RecoverableErrors = new List<ApiError>()
        {
            ApiError.InvalidAccessKey,
            ApiError.ServerMaintenance
        };

        /// <summary>
        /// Queues the sale even when it has a table id, bypassing the TableClient route.
        /// </summary>
        public static void SubmitAsyncForced(Sale sale)
        {
            AddToQueue(sale);
        }

        /// <summary>
        /// Being async void, this returns to the caller at the first await, and the caller cannot
        /// await it or catch its exceptions.
        /// </summary>
        private static async void AddToQueue(Sale sale)
        {
            await Task.Run(() => TryAddSaleToHistory(sale));

            lock (_queueSyncObject)
            {
                // Replacing a matching sale keeps each sale queued only once; the new copy goes to
                // the end, so it is picked next.
                _queque.RemoveAll(s => Sale.Match(s, sale));
                _queque.Add(sale);

                ZenbeNia.Helpers.ObjectStorage.Save(_queque, UnsyncedSalesKey);
            }

            OnQueueItemsChanged();
            // Starts a worker only if none is running.
            Sync();
        }

        internal static void Sync()
        {
            lock (_queueSyncObject)
            {
                if (_processThread != null) return;

                // QuequeCount takes the same lock again, which is allowed because C# locks are
                // reentrant on one thread.
                if (QuequeCount == 0) return;

                _processThread = new Thread(ProcessThread);

                _processThread.Name = "Completed Sales Queue";
                // As a background thread, it does not keep the process alive at exit.
                _processThread.IsBackground = true;

                _processThread.Start();
            }
        }

        private static void ProcessThread()
        {
            // Peeking again on each pass picks up sales queued during a send; the loop ends once
            // only unworkable sales remain.
            for (var item = PeekWorkableQueueItem(); item != null; item = PeekWorkableQueueItem())
            {
                if (!Submit(item))
                {
                    Thread.Sleep(20000);
                    continue;
                }

                RemoveSentFromQueue(item);

                TryAddSaleToHistory(item);

                Thread.Sleep(1000);
            }

            // Clearing the field lets a later Sync start a new worker.
            lock (_queueSyncObject)
            {
                _processThread = null;
            }
        }

        public static event EventHandler QueueItemsChangted;
        public static event Action<ApiException> InvalidAccessKey;

        /// <summary>
        /// Removes both matching sales and this exact instance, then saves and notifies.
        /// </summary>
        public static void RemoveFromQueue(Sale sale)
        {
            lock (_queueSyncObject)
            {
                _queque.RemoveAll(q => Sale.Match(q, sale));
                _queque.RemoveAll(q => q == sale);
                
                ZenbeNia.Helpers.ObjectStorage.Save(_queque, UnsyncedSalesKey);
            }

            OnQueueItemsChanged();
        }

        /// <summary>
        /// Called by the worker only after a successful send.
        /// </summary>
        private static void RemoveSentFromQueue(Sale sale)
        {
            lock (_queueSyncObject)
            {
                // Removes only this instance, so an edited copy queued meanwhile stays to be sent.
                _queque.RemoveAll(q => q == sale);

                ZenbeNia.Helpers.ObjectStorage.Save(_queque, UnsyncedSalesKey);
            }

            OnQueueItemsChanged();
        }

        /// <summary>
        /// Handlers get a new object as sender and empty args, so they learn only that the queue
        /// changed.
        /// </summary>
        private static void OnQueueItemsChanged()
        {
            QueueItemsChangted?.Invoke(new object(), new EventArgs());
        }

        /// <summary>
        /// Empties the list and deletes the saved copy, but raises no change event; a running
        /// worker then finds nothing and exits.
        /// </summary>
        public static void Clear()
        {
            lock (_queueSyncObject)
            {
                _queque.Clear();

                ZenbeNia.Helpers.ObjectStorage.Delete(UnsyncedSalesKey);
            }
        }
    }
}

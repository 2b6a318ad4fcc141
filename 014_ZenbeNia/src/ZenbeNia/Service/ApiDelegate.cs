/*
 * Reaches the back-office API in two ways. ApiDelegate calls ApiClient directly and returns the
 * parsed result at once. QueuedApiClientActions only build request bodies and hand them to
 * QueuedApiClient.Push. QueuedApiClient writes each pushed item to a JSON file under the user's
 * application data folder, and keeps the holders in a list rebuilt from those files at start-up. A
 * timer posts the first item in the list, deleting it on success, or recording the error and
 * trying again later on failure. _queueLock guards the list, and QueueChanged fires after items
 * are added or removed.
 */
using ZenbeNia.Legacy.BusinessLogic.QueuedApi;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.Sales;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZenbeNia.Service
{
    using CustomerDetails = ZenbeNia.Public.Model.CustomerDetails;
    /// <summary>
    /// Each method fills a route template with ApiClient.Create's arguments and returns the result
    /// directly, with no queuing or retry.
    /// </summary>
    public static class ApiDelegate
    {
        public static string Ping()
        {
            return ApiClient.Create("Ping").Get<string>();
        }

        public static ClosingBalanceResult CashDrawerClosingBalance(ClosingBalance closingBalance)
        {
            return ApiClient.Create("CashDrawer/ClosingBalance")
                .Post<ClosingBalance, ClosingBalanceResult>(closingBalance, true);
        }

        public static ZTapeReport TodayZTape()
        {
            return ApiClient.Create("Reports/TodayZTape").Get<ZTapeReport>();
        }

        public static ZTapeReport RegisterZTape(Guid registerId)
        {
            return ApiClient.Create("Reports/RegisterZTape?pointId={0}", registerId)
                .Get<ZTapeReport>();
        }

        /// <summary>
        /// The returned string is discarded; only the request itself matters.
        /// </summary>
        public static void RefundSingleItem(long saleId, long itemId)
        {
            ApiClient.Create("Sale/RefundSingleItem?saleId={0}&itemId={1}", saleId, itemId)
                .Get<string>();
        }

        public static void RefundSingleItem(long saleId, long itemId, int customerId)
        {
            ApiClient.Create("Sale/RefundSingleItem?saleId={0}&itemId={1}&customerId={2}", saleId, itemId, customerId)
                .Get<string>();
        }

        public static int QueryEveryXFree(int customerId, int productId)
        {
           return ApiClient.Create("Customer/GetProductSaleCount?customerId={0}&productId={1}", customerId, productId)
                .Get<int>();
        }

        public static CustomerProductSoldSummaryItem[] CustomerProductSoldSummary(int customerId)
        {
            return ApiClient.Create("Customer/GetProductSoldSummary?customerId={0}", customerId)
                .Get<CustomerProductSoldSummaryItem[]>();
        }

        /// <summary>
        /// The sales flag is passed through as a query value; this method does not interpret it.
        /// </summary>
        public static CustomerDetails CustomerCurrentDetails(int customerId, bool sales)
        {
            return ApiClient.Create("Customer/CurrentDetails?customerId={0}&sales={1}", customerId, sales)
                .Get<CustomerDetails>();
        }

        /// <summary>
        /// A sale's receipt as the back office renders it, in HTML.
        /// </summary>
        public static string Receipt(long saleId)
        {
            return ApiClient.Create("Sale/Receipt?saleId={0}", saleId).Get<string>();
        }

        public static CustomerCard CustomerCard(int customerId)
        {
            return ApiClient.Create("customer/card/{0}", customerId)
                .Get<CustomerCard>();
        }
    }

    /// <summary>
    /// Nothing is returned. Each push is written to disk first, so delivery can happen later, even
    /// after a restart.
    /// </summary>
    public static class QueuedApiClientActions
    {
        public static void EmailReceipt(string email, string receipt)
        {
            QueuedApiClient.Push("Sale/EmailReceipt", new EmailReceipt()
            {
                Email = email,
                Receipt = receipt
            });
        }

        /// <summary>
        /// Uses the same body type as EmailReceipt, but sends HTML in Receipt to another route.
        /// </summary>
        public static void EmailHtmlReceipt(string email, string htmlReceipt)
        {
            QueuedApiClient.Push("Sale/EmailReceiptHtml", new EmailReceipt()
            {
                Email = email,
                Receipt = htmlReceipt
            });
        }

        public static void CashDrawerStartingBalance(StartingBalance startingBalance)
        {
            QueuedApiClient.Push("CashDrawer/StartingBalance", startingBalance);
        }

        public static void PointInfo(PointInfo pointInfo)
        {
            QueuedApiClient.Push("Generic/PointInfo", pointInfo);
        }

        public static void CashWithdrawal(CashWithdrawal cashWithdrawal)
        {
            QueuedApiClient.Push("CashDrawer/CashWithdrawal", cashWithdrawal);
        }

        public static void StaffEvent(StaffEvent staffEvent)
        {
            QueuedApiClient.Push("Staff/Event", staffEvent);
        }

        public static void PayChargeAccount(int customerId, decimal amount, PaymentType paymentType)
        {
            QueuedApiClient.Push("Customer/PayChargeAccount", new PayChargeAccount() {
                CustomerId = customerId,
                Amount = amount,
                PaymentType = paymentType
            });
        }

        /// <summary>
        /// Uses the same route as the overload above, adding the IDs of the sales the payment
        /// covers.
        /// </summary>
        public static void PayChargeAccount(int customerId, decimal amount, long[] saleIds, PaymentType paymentType)
        {
            QueuedApiClient.Push("Customer/PayChargeAccount", new PayChargeAccount()
            {
                CustomerId = customerId,
                Amount = amount,
                SaleIds = saleIds,
                PaymentType = paymentType
            });
        }
    }

    public static class QueuedApiClient
    {
        private static string CacheDirectory { get; set; }
        public static event EventHandler QueueChanged;

        private static readonly System.Timers.Timer _timer;
        /// <summary>
        /// Set while one timer callback works, so overlapping Elapsed events, which
        /// System.Timers.Timer raises on pool threads, return at once.
        /// </summary>
        private static bool _executing;

        public static event Action AuthFailed;

        /// <summary>
        /// Holds items in load or push order; the head is always the next item sent.
        /// </summary>
        private static readonly List<QueuedApiItemHolder> _queue = new List<QueuedApiItemHolder>();
        private static readonly object _queueLock = new object();

        /// <summary>
        /// Runs once before first use, so the list is filled from disk before any Push or tick. The
        /// 1 ms first interval makes the first tick come almost at once.
        /// </summary>
        static QueuedApiClient()
        {
            CacheDirectory = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData),
                "ZenbeNia", "QueuedApiClient");

            EnsureCacheDirectoryExists();

            // Files that fail to read or parse are skipped by TryLoadIntoQueue but stay on disk.
            string[] files = System.IO.Directory.GetFiles(CacheDirectory, "*.json");

            foreach (string file in files)
            {
                TryLoadIntoQueue(file);
            }

            _timer = new System.Timers.Timer(1);
            _timer.Elapsed += _timer_Elapsed;
            _timer.Start();
        }

        public static int QueueCount
        {
            get
            {
                lock (_queueLock)
                {
                    return _queue.Count;
                }
            }
        }

        public static List<QueuedApiItemHolder> Queue
        {
            get
            {
                lock (_queueLock)
                {
                    // Returns a new list of the same holders, so callers can enumerate it without
                    // the lock while the queue changes.
                    return _queue.Select(q => q).ToList();
                }
            }
        }

        private static void OnQueueChanged()
        {
            QueueChanged?.Invoke(null, null);
        }

        /// <summary>
        /// _executing is checked and set under the lock, so only one callback gets through.
        /// Exceptions are swallowed, so the flag is still cleared afterwards.
        /// </summary>
        private static void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (_queueLock)
            {
                if (_executing)
                {
                    return;
                }

                _executing = true;
            }

            try
            {
                ProcessQueueItem();
            }
            catch
            {
                /* Something failed - dont care at present */
            }

            _executing = false;
        }

        private static void ProcessQueueItem()
        {
            // Each tick resets the pace to 15 s on low sync rate, or 5 s otherwise. Only a success
            // with items left, or a Push, shortens it to 1 ms.
            _timer.Interval = LocalSettings.Values.LowSyncRate ? 15000 : 5000;

            // Without authentication nothing is sent and the list keeps its items.
            if (!Auth.HasAuth)
            {
                return;
            }

            QueuedApiItemHolder item = null;

            lock (_queueLock)
            {
                if (_queue.Count == 0)
                {
                    return;
                }

                //return first item in queue, if delete fails we can just redo previous submission, not good but better the skipping
                //note the repercussions if i delete before submitted, especially with sales
                item = _queue.First();
            }

            if (item == null)
            {
                return;
            }

            try
            {

                QueuedApiItem qItem = item.Item;

                // The request runs outside the lock, so Push and readers are not blocked while it
                // waits.
                ApiClient
                    .Create(qItem.Controller)
                    .PostJsonContent(qItem.BodySerialized);


                /* Submitted, remove the item and then its file */

                lock (_queueLock)
                {
                    //remove from queue first
                    _queue.Remove(item);
                }

                // The list entry goes first. If this delete throws, the catch below tries to
                // rewrite the file; the item leaves the list but can be loaded again next start.
                System.IO.File.Delete(item.ItemPath);
                
                OnQueueChanged();

                lock (_queueLock)
                {
                    //back at top of queue
                    if (_queue.Count > 0)
                    {
                        _timer.Interval = 1;
                    }
                }
            }
            catch (System.Net.WebException exception)
            {
                // A failed DNS lookup counts as offline and marks the item "Offline"; it stays at
                // the head and is retried next tick.
                if (exception.Status == System.Net.WebExceptionStatus.NameResolutionFailure)
                {
                    /* We got no internet, don't concern about this */
                    item.Item.Error = "Offline";
                }
                else
                {
                    var response = exception?.Response as System.Net.HttpWebResponse;

                    // A 401 raises AuthFailed and leaves the item's error text unchanged.
                    if (response != null && response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                    {
                        /* User not authorized */
                        AuthFailed?.Invoke();
                    }
                    else
                    {
                        /* Probably a validation error, log it somehow for debugging reasons */
                        item.Item.Error = exception.Message;
                    }
                }

                // Rewriting the file keeps the error with the item across restarts. The item stays
                // at the head, so a request that keeps failing is retried on every tick.
                Save(item); //update to log error
            }
            catch(Exception exception)
            {
                /* Probably a validation error, log it somehow for debugging reasons */
                item.Item.Error = exception.Message;

                Save(item); //update to log error
            }
        }

        /// <summary>
        /// Replaces the file at ItemPath with the item's JSON in UTF-8. Any IO or serialization
        /// error is swallowed, leaving the item only in memory.
        /// </summary>
        public static void Save(QueuedApiItemHolder itemHolder)
        {
            try
            {
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(itemHolder.Item);

                /* Write to file to cache */

                if (System.IO.File.Exists(itemHolder.ItemPath))
                {
                    System.IO.File.Delete(itemHolder.ItemPath);
                }

                System.IO.File.WriteAllText(itemHolder.ItemPath, json, System.Text.Encoding.UTF8);
            }
            catch (Exception)
            {

            }
        }

        private static void EnsureCacheDirectoryExists()
        {
            if (System.IO.Directory.Exists(CacheDirectory))
            {
                return;
            }

            try
            {
                // If creation fails, the error is ignored here.
                System.IO.Directory.CreateDirectory(CacheDirectory);
            }
            catch (Exception)
            {
                //Maybe does not have access? no biggy it wont cache anything
                return;
            }
        }

        /// <summary>
        /// Called only from the static constructor, before the timer exists, so it adds to _queue
        /// without the lock.
        /// </summary>
        private static void TryLoadIntoQueue(string file)
        {
            try
            {
                QueuedApiItem queuedItem = Newtonsoft.Json.JsonConvert.DeserializeObject<QueuedApiItem>(System.IO.File.ReadAllText(file, System.Text.Encoding.UTF8));

                if (queuedItem == null)
                {
                    return;
                }

                _queue.Add(new QueuedApiItemHolder(file, queuedItem));
            }
            catch(Exception)
            {
                /* Not important, well will forget this item */
            }
        }

        /// <summary>
        /// Saves the item to disk before adding it to the list, so a crash between the two still
        /// leaves it for the next start. Setting the interval to 1 ms makes the timer pick it up at
        /// once. A null syncItem throws at GetType, and the catch drops it, so nothing is queued.
        /// </summary>
        public static void Push<T>(string controller, T syncItem)
        {
            try
            {
                // The file name starts with a tick count, which keeps the order of pushes, and a
                // Guid keeps names unique.
                string fileName = System.IO.Path.Combine(CacheDirectory, DateTime.Now.Ticks + Guid.NewGuid().ToString("N") + syncItem.GetType().ToString() + ".json");

                string bodySerialzed = Newtonsoft.Json.JsonConvert.SerializeObject(syncItem);

                var item = new QueuedApiItem() {
                    BodySerialized = bodySerialzed,
                    Controller = controller
                };

                var itemHolder = new QueuedApiItemHolder(fileName, item);

                Save(itemHolder);

                lock (_queueLock)
                {
                    _queue.Add(itemHolder);
                }

                OnQueueChanged();

                _timer.Interval = 1;

            }
            catch (Exception)
            {
                /* Cant really do anything about it, file not written */
            }
        }

        /// <summary>
        /// Drops an item without sending it and deletes its file under the lock. A failed delete is
        /// ignored, so that file is loaded again at the next start.
        /// </summary>
        public static void Remove(QueuedApiItemHolder sSyncQueueItem)
        {

            lock (_queueLock)
            {
                _queue.Remove(sSyncQueueItem);

                try
                {
                    System.IO.File.Delete(sSyncQueueItem.ItemPath);
                }
                catch
                {
                    //dont care
                }

            }

            OnQueueChanged();
        }
    }
}

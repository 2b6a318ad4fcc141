/*
 * Keeps a persistent outbox of API posts. Push writes each item to a file in the SyncCache folder
 * under application data and adds it to an in-memory queue guarded by _queueLock. The static
 * constructor reloads those files at start-up. A timer takes the head of the queue and posts it;
 * on success it removes the item and deletes its file. On failure the error text is saved into the
 * file and the item stays at the head, so later items wait behind it.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using Newtonsoft.Json;
using ZenbeNia.NewApi;
using ZenbeNia.Properties;

#endregion

namespace ZenbeNia.Service
{
    public static class Sync
    {
        private static readonly List<Tuple<string, QueueItem>> _queue;
        private static readonly object _queueLock;

        private static Timer _timer;
        private static bool _executing;
        private static string CacheDirectory { get; set; }

        public static event EventHandler QueueChanged;

        static Sync()
        {
            _queue = new List<Tuple<string, QueueItem>>();
            _queueLock = new object();

            CacheDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNia", "SyncCache");

            EnsureCacheDirectoryExists();

            // No lock is needed while loading, because the timer has not started yet.
            foreach (var file in Directory.GetFiles(CacheDirectory, "*.json"))
            {
                TryLoadIntoQueue(file);
            }

            // A 1 ms interval makes the first tick run almost at once, so reloaded items are sent
            // without waiting.
            _timer = new Timer(1);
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

        public static List<Tuple<string, QueueItem>> Queue
        {
            get
            {
                lock (_queueLock)
                {
                    return new List<Tuple<string, QueueItem>>(_queue);
                }
            }
        }

        private static void OnQueueChanged()
        {
            if (QueueChanged != null)
            {
                QueueChanged(null, null);
            }
        }

        private static void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on pool threads, so ticks can overlap; this flag
            // makes a tick skip while another one is still processing.
            if (_executing)
            {
                //lets not run this method twice at once:
                return;
            }

            _executing = true;
            try
            {
                ProcessQueueItem();
            }
            catch
            {
            }
            _executing = false;
        }

        private static void ProcessQueueItem()
        {
            // Each tick resets the interval to 5000 ms, so an idle, unauthenticated or failing
            // queue is polled every 5 seconds. Only a successful send with items left, or a Push,
            // drops it back to 1 ms.
            _timer.Interval = 5000; //normally, only run every 5 seconds. We'll lower it when we've got items to process.

            if (!Auth.HasAuth)
                return;

            Tuple<string, QueueItem> nextItem = null;

            lock (_queueLock)
            {
                if (_queue.Count == 0)
                    return;

                nextItem = _queue.First();
            }

            if (nextItem == null)
                return;

            try
            {
                var operation = nextItem.Item2;
                // The post runs outside the lock, so Push and Remove are not blocked by the
                // network call.
                ApiClient.Create(operation.Controller).PostJsonContent(operation.Data);

                lock (_queueLock)
                {
                    _queue.Remove(nextItem);
                }

                File.Delete(nextItem.Item1);
                OnQueueChanged();

                lock (_queueLock)
                {
                    if (_queue.Count > 0)
                    {
                        _timer.Interval = 1;
                    }
                }
            }
            catch (System.Net.WebException webex)
            {
                // A name-resolution failure is recorded as "Offline"; other failures keep their
                // own message. Either way the error is written back to the item's file and the
                // item stays queued.
                if (webex.Status == System.Net.WebExceptionStatus.NameResolutionFailure)
                {
                    nextItem.Item2.Error = "Offline";
                }
                else
                {
                    nextItem.Item2.Error = webex.Message;
                }
                FileStore.Store(nextItem.Item1, nextItem.Item2);
            }
            catch (Exception ex)
            {
                nextItem.Item2.Error = ex.Message;
                FileStore.Store(nextItem.Item1, nextItem.Item2);
            }
        }

        private static void EnsureCacheDirectoryExists()
        {
            if (Directory.Exists(CacheDirectory))
                return;

            try
            {
                Directory.CreateDirectory(CacheDirectory);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Critical error, creating cache directory: " + ex.Message);
            }
        }

        private static void TryLoadIntoQueue(string file)
        {
            try
            {
                // Files that fail to load are skipped and left in the folder.
                var item = FileStore.Load<QueueItem>(file);
                if (item == null)
                    return;

                _queue.Add(new Tuple<string, QueueItem>(file, item));
            }
            catch (Exception ex)
            {
            }
        }

        public static void Push<T>(string controller, T syncItem)
        {
            try
            {
                // Ticks prefix sorts names roughly by time and the Guid keeps them unique per push, e.g.
                // 637...{guid}"ZenbeNia.Public.Model.EmailReceipt.json".
                var fileName = Path.Combine(CacheDirectory, DateTime.Now.Ticks + Guid.NewGuid().ToString("N") + syncItem.GetType().ToString() + ".json");
                // The payload is stored as JSON text in Data, while FileStore writes the wrapping
                // QueueItem with XmlSerializer, even though the file name ends in .json.
                var data = JsonConvert.SerializeObject(syncItem);

                var queueItem = new QueueItem { Data = data, Controller = controller };

                // The file is written before the item joins the queue, so a queued item has its
                // file on disk and survives a restart.
                FileStore.Store(fileName, queueItem);
                lock (_queueLock)
                {
                    _queue.Add(new Tuple<string, QueueItem>(fileName, queueItem));
                }
                OnQueueChanged();
                _timer.Interval = 1;
            }
            catch (Exception ex)
            {
            }
        }

        public static void Remove(Tuple<string, QueueItem> sSyncQueueItem)
        {
            lock (_queueLock)
            {
                // List.Remove uses Tuple equality, so a tuple taken from the Queue copy matches
                // because it holds the same path and the same QueueItem instance.
                _queue.Remove(sSyncQueueItem);
                try
                {
                    File.Delete(sSyncQueueItem.Item1);
                }
                catch
                {
                }
            }
            OnQueueChanged();
        }

        /// <summary>
        /// Data holds the JSON payload, Controller the API route it is posted to, and Error the
        /// last failure message, which is saved with the file.
        /// </summary>
        public class QueueItem
        {
            public string Data { get; set; }
            public string Controller { get; set; }
            public string Error { get; set; }
        }
    }
}

/*
 * Keeps a disk cache of server images, each stored under the SHA-256 hash of its full URL plus
 * ".dat". A cache hit is answered at once. A miss is queued, and one background loop downloads
 * queued URLs one at a time, writes each file and calls every callback waiting on that URL. A
 * request for a URL that is already queued joins its entry instead of adding a second download.
 * Subclasses supply the file system and hashing, and only one instance may ever be built per
 * process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ImageCache
{
    public abstract class ImageCacheBase : IImageCache, IForgets
    {
        /// <summary>
        /// Each entry holds the full URL, the local save path and the callbacks waiting for that
        /// file.
        /// </summary>
        private readonly List<Tuple<string, string, List<Action<string>>>> _queue = new List<Tuple<string, string, List<Action<string>>>>();
        private readonly object _queueLock = new object();
        private readonly object _processWaitLock = new object();
        private readonly IMessageBox _messageBox;
        private readonly ISystemSettings _systemSettings;
        private readonly ILogger _logger = LogManager.Get<ImageCacheBase>();
        private static ImageCacheBase _instance;
        /// <summary>
        /// Cancelled to wake the loop from its indefinite wait, and swapped for a new source each
        /// round.
        /// </summary>
        private CancellationTokenSource _processWaitToken;

        protected abstract bool FileExists(string path);
        protected abstract bool DirectoryExists(string path);
        protected abstract void CreateDirectory(string path);

        protected abstract string GetCache();
        protected abstract string Sha256Hash(string s);
        public abstract void WriteFileBytes(string path, byte[] bytes);

        /// <summary>
        /// This runs before the derived constructor body, so overrides of GetCache, DirectoryExists
        /// and CreateDirectory must not depend on fields the subclass sets there.
        /// </summary>
        protected ImageCacheBase(IMessageBox messageBox, ISystemSettings systemSettings)
        {
            _messageBox = messageBox;
            _systemSettings = systemSettings;
            if (_instance != null)
            {
                throw new Exception("ImageCache should be singleton");
            }

            _instance = this;

            EnsureCacheDirectory();
            // The loop runs synchronously up to its first real wait, so the wake token exists
            // before the constructor returns and AddToQueue can cancel it.
            QueueThread();
        }

        protected virtual string CacheDirectory => Path.Combine(GetCache(), "ZenbeNia", "ImageCache");

        private void EnsureCacheDirectory()
        {
            if (DirectoryExists(CacheDirectory))
            {
                return;
            }

            try
            {
                CreateDirectory(CacheDirectory);
            }
            catch (Exception e)
            {
                _messageBox.ShowMessage("Error creating image cache directory " + e.Message, "Error");
            }
        }

        /// <summary>
        /// On a hit the callback runs at once on the caller's thread; on a miss it runs later on
        /// the loop, and it is not called at all if the download fails.
        /// </summary>
        public void Get(string path, Action<string> downloadComplete)
        {
            var fullPath = PictureLocation.GetPath(EnvironmentHelper.GetBaseUri(_systemSettings), path);
            var f = Path.Combine(CacheDirectory, Sha256Hash(fullPath) + ".dat");

            if(FileExists(f))
            {
                downloadComplete(f);
                return;
            }

            AddToQueue(fullPath, f, downloadComplete);
        }

        public bool TryGet(string path, out string filePath)
        {
            var fullPath = PictureLocation.GetPath(EnvironmentHelper.GetBaseUri(_systemSettings), path);
            var f = Path.Combine(CacheDirectory, Sha256Hash(fullPath) + ".dat");

            if (FileExists(f))
            {
                filePath = f;
                return true;
            }

            filePath = null;
            return false;
        }

        /// <summary>
        /// Blocks the calling thread until the download finishes; any failure is logged and
        /// reported as false.
        /// </summary>
        public bool TryGetOrSyncDownload(string path, out string filePath)
        {
            var fullPath = PictureLocation.GetPath(EnvironmentHelper.GetBaseUri(_systemSettings), path);
            var localPath = Path.Combine(CacheDirectory, Sha256Hash(fullPath) + ".dat");

            if (FileExists(localPath))
            {
                filePath = localPath;
                return true;
            }

            try
            {
                var httpClient = new HttpClient();
                // Downloads the full URL, the same one the cache key is hashed from.
                var bytes = httpClient.GetByteArrayAsync(fullPath).Result;
                WriteFileBytes(localPath, bytes);
                filePath = localPath;
                return true;
            }
            catch (Exception e)
            {
                _logger.Exception("Failed to download image", e);
                filePath = null;
                return false;
            }
        }

        private void AddToQueue(string path, string savePath, Action<string> downloadComplete)
        {
            lock (_queueLock)
            {
                var f = _queue.FirstOrDefault(s => s.Item1 == path);
                if(f != null)
                {
                    f.Item3.Add(downloadComplete);
                }
                else
                {
                    _queue.Add(new Tuple<string, string, List<Action<string>>>(path, savePath, new List<Action<string>> { downloadComplete }));
                }
            }
            ProcessQueue();
        }

        /// <summary>
        /// If the loop is busy, the cancelled token makes its next wait end at once, so a wake-up
        /// that arrives during a download is not lost.
        /// </summary>
        private void ProcessQueue()
        {
            lock (_processWaitLock)
            {
                _processWaitToken.Cancel();
            }
        }

        /// <summary>
        /// The catch-all keeps an exception from ending the loop.
        /// </summary>
        private async void QueueThread()
        {
            while (true)
            {
                try
                {
                    _processWaitToken = new CancellationTokenSource();
                    while(await ProcessImage())
                    {
                    }
                    
                    try
                    {
                        // A delay of -1 ms waits until the token is cancelled.
                        await Task.Delay(System.TimeSpan.FromMilliseconds(-1), _processWaitToken.Token);
                    }
                    catch (TaskCanceledException)
                    {
                    }

                    lock (_processWaitLock)
                    {
                        _processWaitToken = new CancellationTokenSource();
                    }
                }
                catch
                {
                    // ignore
                }
            }
        }

        /// <summary>
        /// The head entry stays in the queue while it downloads, so new requests for that URL join
        /// it; it is removed afterwards whether or not the download worked.
        /// </summary>
        private async Task<bool> ProcessImage()
        {
            Tuple<string, string, List<Action<string>>> item;
            lock (_queueLock)
            {
                if (_queue.Count == 0)
                {
                    return false;
                }
                item = _queue.First();
            }

            await DownloadImage(item);

            lock (_queueLock)
            {
                _queue.Remove(item);
            }

            return true;
        }

        private async Task DownloadImage(Tuple<string, string, List<Action<string>>> item)
        {
            try
            {
                var httpClient = new HttpClient();
                var bytes = await httpClient.GetByteArrayAsync(item.Item1);
                WriteFileBytes(item.Item2, bytes);
                foreach (var action in item.Item3)
                {
                    action(item.Item2);
                }
            }
            catch (Exception e)
            {
                _logger.Exception("Failed to download image", e);
                // After a failure the loop pauses five seconds before the next item, and the
                // failed item's callbacks are not called.
                await Task.Delay(5000);
            }
        }

        public void Forget()
        {
            // This only clears files on disk; downloads already queued still run and put files
            // back into the cache.
            FileHelpers.DeleteAllFileSafe(_logger, CacheDirectory);
        }
    }
}

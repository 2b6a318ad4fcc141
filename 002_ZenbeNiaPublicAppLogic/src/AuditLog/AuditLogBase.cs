/*
 * Appends audit entries as JSON lines to one fixed file in the current user's Documents folder and
 * keeps that file bounded. Log queues LogAsync on the thread pool and returns at once. LogAsync
 * serializes the item and adds it to an in-memory queue that mirrors the file; the queue is loaded
 * from disk on first use. It then appends the line to the file under a one-slot semaphore. Every
 * TrimFrequency appends, the queue is cut to the newest _maxLines entries and the whole file is
 * rewritten from it. Both methods do nothing when auditing is disabled in system settings, and
 * write failures are logged rather than thrown.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic.AuditLog
{
    internal class AuditLogBase : IAuditLog
    {
        /// <summary>
        /// Number of appends between trims, so the file can grow past _maxLines by up to this many
        /// lines before it is cut back.
        /// </summary>
        private const int TrimFrequency = 20;
        private readonly string _filePath;
        private readonly AuditLogBase _current;
        private readonly bool _enabled;
        /// <summary>
        /// The queue holds the file's lines oldest first, so TryDequeue during a trim drops the
        /// oldest entries.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConcurrentQueue<string>> _fileCache = new ConcurrentDictionary<string, ConcurrentQueue<string>>();
        private readonly ConcurrentDictionary<string, int> _writeCounter = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Keeps the append and the rewrite from overlapping between concurrent LogAsync calls.
        /// </summary>
        private readonly SemaphoreSlim _fileLock = new SemaphoreSlim(1, 1);
        private readonly ILogger _logger = LogManager.Get<AuditLogBase>();
    
        /// <summary>
        /// Default cap only; the constructor replaces it with the AuditLogMaxLines setting.
        /// </summary>
        private readonly int _maxLines = 500;
    
        /// <summary>
        /// Resolves to the current user's Documents folder.
        /// </summary>
        public static string GetAppDataDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        public static string GetFilePath(string fileName)
        {
            return Path.Combine(GetAppDataDirectory(), fileName);
        }

        public AuditLogBase(ISystemSettings systemSettings)
        {
            if (_current != null)
            {
                throw new Exception("AuditLog is a singleton and cannot be instantiated more than once");
            }
    
            _current = this;
            _maxLines = systemSettings.Values.AuditLogMaxLines;
            _enabled = systemSettings.Values.AuditLogEnabled;

            // A failure here is logged and swallowed, so the constructor still completes.
            try
            {
                _filePath = GetFilePath("Test.txt");

                var directory = Path.GetDirectoryName(_filePath);
                if (directory != null && !Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
            }
            catch (Exception ex)
            {
                _logger.Exception("Failed to create directory for audit log", ex);
            }
        }
    
        public void Log(AuditLogItem item)
        {
            if (!_enabled)
            {
                return;
            }

            // Fire-and-forget: the task is not awaited, so entries from rapid calls may reach the
            // file in a different order than Log was called.
            Task.Run(() => LogAsync(item));
        }

        public async Task LogAsync(AuditLogItem item)
        {
            if (!_enabled)
            {
                return;
            }
            try
            {
                var serializedObject = JsonConvert.SerializeObject(item);
                // The factory runs only when no queue exists yet, seeding it from lines already in
                // the file so that trimming also counts entries from earlier runs.
                var cache = _fileCache.GetOrAdd(_filePath, _ =>
                {
                    var newCache = new ConcurrentQueue<string>();
        
                    if (File.Exists(_filePath))
                    {
                        foreach (var line in File.ReadAllLines(_filePath))
                        {
                            newCache.Enqueue(line);
                        }
                    }
        
                    return newCache;
                });
        
                _writeCounter.TryAdd(_filePath, 0);
        
                cache.Enqueue(serializedObject);
                
                await _fileLock.WaitAsync();
    
                try
                {
                    // Append mode; the file is created if it is absent.
                    using (var writer = new StreamWriter(_filePath, true))
                    {
                        await writer.WriteLineAsync(serializedObject);
                    }
                }
                finally
                {
                    _fileLock.Release();
                }
    
                _writeCounter[_filePath]++;
        
                // With _maxLines 500 and 530 queued lines at the 20th append, the 30 oldest are
                // dequeued and the file is overwritten with the remaining 500.
                if (_writeCounter[_filePath] >= TrimFrequency)
                {
                    while (cache.Count > _maxLines)
                    {
                        cache.TryDequeue(out _);
                    }
        
                    await _fileLock.WaitAsync();
    
                    try
                    {
                        // Overwrite mode, so the file ends up holding exactly the trimmed queue.
                        using (var writer = new StreamWriter(_filePath, false))
                        {
                            foreach (var line in cache)
                            {
                                await writer.WriteLineAsync(line);
                            }
                        }
                    }
                    finally
                    {
                        _fileLock.Release();
                    }
        
                    _writeCounter[_filePath] = 0;
                }
            }
            catch (Exception e)
            {
                _logger.Exception("Failed to log audit log item", e);
            }
        }
    }

    /// <summary>
    /// Serialized with JsonConvert, so each public property becomes a field of the JSON line;
    /// DateTime is set to local time when the item is created.
    /// </summary>
    internal class AuditLogItem
    {
        public long? StaffId { get; set; }
        public AuditLogItemType ItemType { get; set; }
        public DateTime DateTime { get; set; } = DateTime.Now;
    }
}

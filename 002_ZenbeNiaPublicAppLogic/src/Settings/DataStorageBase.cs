/*
 * Keeps JSON-serialized objects as one file per key, inside a folder under the directory a
 * subclass supplies. Initialize must run first because it sets the folder path and the logger;
 * Store, Read and Clear throw until it has. One reader-writer lock guards file access: writes and
 * deletes take it exclusively, reads share it, and each waits at most ten seconds. Failures are
 * logged and swallowed, so callers get null, an empty list or a silent no-op rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public abstract class DataStorageBase : IDataStorage
    {
        private const string FileExtension = ".json";
        /// <summary>
        /// Lock wait in milliseconds; once ten seconds pass, the operation is abandoned and only an
        /// error is logged.
        /// </summary>
        private const int Timeout = 10000;
        /// <summary>
        /// Recursion is allowed, so a thread that already holds the lock may enter it again.
        /// </summary>
        private readonly ReaderWriterLockSlim _locker = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
        /// <summary>
        /// Serializes Initialize calls, so concurrent callers cannot interleave the path and logger
        /// assignments.
        /// </summary>
        private readonly object _initializerObject = new object();

        private string _path;
        private ILogger _logger;

        protected abstract string GetDirectory();

        public void Initialize(string key)
        {
            lock (_initializerObject)
            {
                string directory = GetDirectory();
                // The key becomes a subfolder: directory "/data" with key "orders" gives
                // "/data/orders", which is created below if it is missing.
                _path = Path.Combine(directory, key);

                if (!Directory.Exists(_path))
                {
                    Directory.CreateDirectory(_path);
                }

                // The logger is created only on the first call; a later call with a different key
                // switches the folder but keeps the first logger.
                _logger = _logger ?? LogManager.Get(typeof(DataStorageBase) + "." + key);
            }
        }

        private void EnsureInitialize()
        {
            if (_path == null)
                throw new InvalidOperationException("Initialize hasn't been called");
        }
        
        public void Store<T>(string key, T data)
        {
            EnsureInitialize();

            // Each key maps to "<key>.json" in the folder, so key "cart" is written to "cart.json"
            // and replaces any existing file.
            string path = Path.Combine(_path, key + FileExtension);

            string json;
            try
            {
                // Serialization happens before the lock is taken, so a slow or failing serialize
                // never holds up other readers and writers.
                json = JsonConvert.SerializeObject(data);
            }
            catch (Exception ex)
            {
                _logger.Exception("Error serializing data", ex);
                return;
            }

            if(_locker.TryEnterWriteLock(Timeout))
            {
                try
                {
                    File.WriteAllText(path, json);
                }
                catch (Exception ex)
                {
                    _logger.Exception("Error storing data", ex);
                }
                finally
                {
                    _locker.ExitWriteLock();
                }
            }
            else
            {
                _logger.Error("Failed to acquire write lock");
            }
        }

        public void Clear()
        {
            EnsureInitialize();

            string[] files;
            try
            {
                // The file list is taken before the write lock, so a file written between listing
                // and deleting survives the clear.
                files = Directory.GetFiles(_path);
            }
            catch (Exception ex)
            {
                _logger.Exception("Error getting files", ex);
                return;
            }

            if (_locker.TryEnterWriteLock(Timeout))
            {
                try
                {
                    foreach (string file in files)
                    {
                        try
                        {
                            // Each delete is tried on its own, so one file that cannot be removed
                            // does not stop the rest.
                            File.Delete(file);
                        }
                        catch (Exception ex)
                        {
                            _logger.Exception("Error deleting file", ex);
                        }
                    }
                }
                finally
                {
                    _locker.ExitWriteLock();
                }
            }
            else
            {
                _logger.Error("Failed to acquire write lock");
            }
        }
        
        public T Read<T>(string key) where T : class
        {
            EnsureInitialize();

            string json = string.Empty;
            string path = Path.Combine(_path, key + FileExtension);
            if(_locker.TryEnterReadLock(Timeout))
            {
                try
                {
                    // A missing or unreadable file leaves json as the empty string, and that
                    // string still goes to the deserializer after the lock is released.
                    json = File.ReadAllText(path);
                }
                catch(Exception ex)
                {
                    _logger.Exception("Error reading", ex);
                }
                finally
                {
                    _locker.ExitReadLock();
                }

                try
                {
                    // Deserialization runs outside the lock because it touches no file.
                    return JsonConvert.DeserializeObject<T>(json);
                }
                catch(Exception ex)
                {
                    _logger.Exception("Error reading data", ex);
                }
            }
            else
            {
                _logger.Error("Failed to acquire read lock");

            }
            return null;
        }

        /// <summary>
        /// Only the directory listing is done under the read lock; each file is then read and
        /// deserialized in turn, and a file that fails either step is logged and skipped.
        /// </summary>
        public IEnumerable<Tuple<string, T>> ReadAll<T>()
        {
            List<Tuple<string, T>> ret = new List<Tuple<string, T>>();

            string[] files;
            if (_locker.TryEnterReadLock(Timeout))
            {
                try
                {
                    files = Directory.GetFiles(_path);
                }
                catch (Exception ex)
                {
                    _logger.Exception("Error listing files", ex);
                    return ret;
                }
                finally
                {
                    _locker.ExitReadLock();
                }
            }
            else
            {
                _logger.Error("Failed to acquire read lock for listing files");
                return ret;
            }


            foreach (string file in files)
            {
                string key = Path.GetFileName(file);
                // Cuts the five characters of ".json" from the end to recover the key, so
                // "cart.json" becomes "cart".
                key = key.Substring(0, key.Length - FileExtension.Length);
                
                //Get the file content
                string json;
                try
                {
                    json = File.ReadAllText(file);
                }
                catch (Exception ex)
                {
                    _logger.Exception("Error reading file '" + key + "'", ex);
                    continue;
                }

                //Deserialize it
                try
                {
                    T data = JsonConvert.DeserializeObject<T>(json);
                    // Files whose content deserializes to null are left out of the result.
                    if (data != null)
                    {
                        ret.Add(new Tuple<string, T>(key, data));
                    }
                }
                catch (Exception ex)
                {
                    _logger.Exception("Error deserializing file '" + key + "'", ex);
                    continue;
                }
            }

            return ret;
        }

        public void Delete(string key)
        {
            string path = Path.Combine(_path, key + FileExtension);

            if (_locker.TryEnterWriteLock(Timeout))
            {
                try
                {
                    // Deleting a key that has no file does nothing.
                    if (File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch (Exception ex)
                        {
                            _logger.Exception("Error deleting file", ex);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Exception("Error deleting", ex);
                }
                finally
                {
                    _locker.ExitWriteLock();
                }
            }
            else
            {
                _logger.Error("Failed to acquire write lock");
            }
        }
    }
}

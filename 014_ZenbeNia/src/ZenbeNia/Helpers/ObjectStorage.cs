/*
 * Persists objects as JSON files named after a key in an application data folder. Each key keeps
 * one rolling .bak copy, and every eleventh save of a key also makes numbered backups in a Backups
 * subfolder. Save writes a .tmp file first, then moves the old .json to .bak and the .tmp into
 * place. Save and Load take one lock, and Delete, which Save calls for null data, only renames
 * files. Errors in file work are logged and swallowed, and Load returns null on failure.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Logging;

namespace ZenbeNia.Helpers
{
    public static class ObjectStorage
    {
        /// <summary>
        /// A numbered backup set is made once a key's counter reaches BackupWriteCount, and up to
        /// BackupsToKeep numbered copies are kept.
        /// </summary>
        private const int BackupWriteCount = 10, BackupsToKeep = 10;
        /// <summary>
        /// Save counts per key are held only in memory, so they restart from zero on each run.
        /// </summary>
        private static readonly Dictionary<string, int> WriteCounts = new Dictionary<string, int>();
        private static readonly string CacheDirectory, BackupsDirectory;
        private static readonly object SyncObj = new object();

        static ObjectStorage()
        {
            CacheDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNia");
            BackupsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNia", "Backups");


            // Missing folders are created once at type load, and a failure is logged.
            new[] { CacheDirectory, BackupsDirectory }.ToList().ForEach(d =>
             {
                 if (!Directory.Exists(d))
                 {
                     try { Directory.CreateDirectory(d); }
                     catch (Exception e) { Log.Exception("Init Objects", e); }
                 }
             });
        }

        public static void Save<T>(T data, string key) where T : class
        {
            lock (SyncObj)
            {
                // A null object deletes the stored value instead of writing "null".
                if (data == null)
                {
                    Delete(key);
                    return;
                }

                try
                {
                    var jsonData = JsonConvert.SerializeObject(data);
                    var paths = StoragePaths.Get(key);
                    // Backup rotation runs before the new write, so the numbered copy holds the
                    // value from before this save.
                    if (ShouldRunBackup(key))
                        RunBackup(paths);
                    if (File.Exists(paths.Temp))
                        File.Delete(paths.Temp);
                    File.WriteAllText(paths.Temp, jsonData, System.Text.Encoding.UTF8);

                    if (File.Exists(paths.Backup))
                        File.Delete(paths.Backup);
                    if (File.Exists(paths.Current))
                        File.Move(paths.Current, paths.Backup);
                    // The temp file is complete before it replaces the current file, so the .json
                    // is never half written.
                    File.Move(paths.Temp, paths.Current);
                }
                catch (Exception e)
                {
                    Log.Exception("Save Object", e);
                }
            }
        }

        private static void RunBackup(StoragePaths paths)
        {
            try
            {
                // Each numbered copy moves up one slot, and the copy in the highest slot is
                // deleted first.
                for (var i = BackupsToKeep; i > 0; i--)
                {
                    var oldBackup = paths.GetBackup(i);
                    var previousBackup = paths.GetBackup(i - 1);
                    if (i == BackupsToKeep && File.Exists(oldBackup))
                        File.Delete(oldBackup);
                    if (File.Exists(previousBackup))
                        File.Move(previousBackup, oldBackup);
                }

                // The current file is copied, not moved, into slot 1, so the normal save can still
                // swap it to .bak.
                if (File.Exists(paths.Current))
                    File.Copy(paths.Current, paths.GetBackup(1));
            }
            catch (Exception e)
            {
                Log.Exception("RunBackups", e);
            }
        }

        private static bool ShouldRunBackup(string key)
        {
            lock (SyncObj)
            {
                if (!WriteCounts.ContainsKey(key))
                    WriteCounts.Add(key, 0);
                // The counter goes from 0 to 10 over ten saves. The eleventh save sees 10, resets
                // the counter and triggers a backup.
                if (WriteCounts[key] == BackupWriteCount)
                {
                    WriteCounts[key] = 0;
                    return true;
                }

                WriteCounts[key]++;
                return false;
            }
        }

        public static void Delete(string key)
        {
            try
            {
                var paths = StoragePaths.Get(key);
                if (File.Exists(paths.Backup))
                    File.Delete(paths.Backup);
                // The last value is kept as .bak rather than erased; Load then returns null
                // because no .json exists.
                if (File.Exists(paths.Current))
                    File.Move(paths.Current, paths.Backup);
            }
            catch (Exception e)
            {
                Log.Exception("Delete Object", e);
            }
        }

        public static T Load<T>(string key) where T : class
        {
            lock (SyncObj)
            {
                try
                {
                    var paths = StoragePaths.Get(key);
                    // A missing file or unreadable JSON gives null, and the .bak copy is not
                    // consulted.
                    return !File.Exists(paths.Current) ? null : JsonConvert.DeserializeObject<T>(File.ReadAllText(paths.Current, System.Text.Encoding.UTF8));
                }
                catch (Exception e)
                {
                    Log.Exception("Load Object", e);
                    return null;
                }
            }
        }

        private class StoragePaths
        {
            public string Temp { get; private set; }
            public string Current { get; private set; }
            public string Backup { get; private set; }

            public static StoragePaths Get(string key)
            {
                return new StoragePaths
                {
                    Temp = Path.Combine(CacheDirectory, key + ".tmp"),
                    Current = Path.Combine(CacheDirectory, key + ".json"),
                    Backup = Path.Combine(BackupsDirectory, key + ".bak"),
                };
            }

            public string GetBackup(int index)
            {
                // Example: for key UserSessions, index 3 turns the backup path ending
                // UserSessions.bak into one ending UserSessions_3.bak.
                return Backup.Replace(".bak", "_" + index + ".bak");
            }
        }
    }
}

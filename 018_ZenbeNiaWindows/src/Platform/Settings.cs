/*
 * Keeps scalar settings as strings in one dictionary, written whole to Settings.json under the
 * data folder, and each object setting as its own JSON file named after its key. Every read and
 * write takes one lock. While the base class reports IsMakingChanges, scalar saves only change
 * memory and CommitChanges writes them in one go.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Platform
{
    /// <summary>
    /// Scalar settings live as text in Settings.json under the data folder; objects live as one
    /// JSON file per key beside it. Saves between BeginChanges and CommitChanges are written once.
    /// </summary>
    public class Settings : SettingsBase
    {
        private const string ObjectFileExtension = ".json";
        private static readonly string SettingsPath = Path.Combine(DataStorage.Directory, "Settings");
        private static readonly string ValuesFile = Path.Combine(SettingsPath, "Settings" + ObjectFileExtension);
        private readonly object _threadLock = new object();
        private readonly ILogger _log = LogManager.Get<Settings>();
        private Dictionary<string, string> _values;

        public Settings()
        {
            // The folder must exist before any value or object file is written.
            Directory.CreateDirectory(SettingsPath);
            try
            {
                // A missing file, or one that deserializes to null, leaves _values null; an
                // unreadable one is logged, and both fall back to an empty dictionary.
                _values = File.Exists(ValuesFile) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(ValuesFile)) : null;
            }
            catch (Exception ex)
            {
                _log.Exception("Settings could not be read", ex);
            }
            _values ??= new Dictionary<string, string>();
        }

        private static string CreateFilePath(string key) => Path.Combine(SettingsPath, key + ObjectFileExtension);

        private void WriteValues() => File.WriteAllText(ValuesFile, JsonConvert.SerializeObject(_values));

        private void Set(string key, string value)
        {
            lock (_threadLock)
            {
                _values[key] = value;
                // Outside a batch every save rewrites the whole file.
                if (!IsMakingChanges)
                    WriteValues();
            }
        }

        private string Get(string key)
        {
            lock (_threadLock)
            {
                return _values.TryGetValue(key, out var value) ? value : null;
            }
        }

        public override void CommitChanges()
        {
            // Calling the base first ends the batch before the single write.
            base.CommitChanges();
            lock (_threadLock)
            {
                WriteValues();
            }
        }

        public override void Forget()
        {
            lock (_threadLock)
            {
                // Clears scalar values and writes the empty dictionary, then removes the object
                // files from the folder.
                _values.Clear();
                WriteValues();
            }
            FileHelpers.DeleteAllFileSafe(_log, SettingsPath, ObjectFileExtension);
        }

        public override void Save(string key, bool value) => Set(key, value.ToString());

        /// <summary>
        /// Values are stored with bool.ToString, so "True" or "False"; a missing or unparsable
        /// value gives defaultValue.
        /// </summary>
        public override bool GetBool(string key, bool defaultValue = false) => bool.TryParse(Get(key), out var value) ? value : defaultValue;

        /// <summary>
        /// A null value throws, so an unset key reads back as null only if it was never saved.
        /// </summary>
        public override void Save(string key, string value) => Set(key, value ?? throw new Exception("No null values!"));

        public override string GetString(string key) => Get(key);

        public override int GetInt(string key, int defaultValue = 0) => int.TryParse(Get(key), out var value) ? value : defaultValue;

        public override void Save(string key, int value) => Set(key, value.ToString());

        /// <summary>
        /// A missing or unreadable file gives default(T), like an unset value.
        /// </summary>
        public override T GetObject<T>(string key)
        {
            lock (_threadLock)
            {
                var fileName = CreateFilePath(key);
                if (!File.Exists(fileName))
                    return default;

                try
                {
                    // Unreadable or mismatched JSON gives default(T), the same as a missing file.
                    return JsonConvert.DeserializeObject<T>(File.ReadAllText(fileName));
                }
                catch
                {
                    return default;
                }
            }
        }

        public override void SaveObject<T>(string key, T value)
        {
            // Saving null deletes the key's file, so a later GetObject returns default(T).
            if (value == null)
            {
                DeleteObject(key);
                return;
            }

            lock (_threadLock)
            {
                File.WriteAllText(CreateFilePath(key), JsonConvert.SerializeObject(value));
            }
        }

        public override void DeleteObject(string key)
        {
            lock (_threadLock)
            {
                var fileName = CreateFilePath(key);
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }
        }
    }
}

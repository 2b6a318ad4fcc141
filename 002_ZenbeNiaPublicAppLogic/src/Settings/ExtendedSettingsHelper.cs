/*
 * Reads typed values from the extended settings held by the sync service. Each Try method looks
 * the key up once, returns false when it is absent, and otherwise converts the stored string
 * value: parsed as an integer, returned as is, or deserialized from JSON.
 */
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Sync;
using System;

namespace ZenbeNia.Public.AppLogic.Settings
{
    internal class ExtendedSettingsHelper : IExtendedSettingsHelper
    {
        private readonly ISyncService _syncService;

        private readonly ILogger _logger = LogManager.Get<ExtendedSettingsHelper>();

        public ExtendedSettingsHelper(ISyncService syncService)
        {
            _syncService = syncService;
        }

        public bool TryGetInt(string settingsKey, out int intValue)
        {
            var setting = _syncService.GetExtendedSetting(settingsKey);
            if (setting == null)
            {
                // An absent key gives -1, but a present non-numeric value leaves 0 from
                // int.TryParse, so callers should go by the return value rather than the number.
                intValue = -1;
                return false;
            }

            if (int.TryParse(setting.Value, out intValue))
            {
                return true;
            }
            return false;
            
        }

        public bool TryGetString(string settingsKey, out string stringVal)
        {
            var setting = _syncService.GetExtendedSetting(settingsKey);
            if (setting == null)
            {
                stringVal = null;
                return false;
            }

            stringVal = setting.Value;
            return true;

        }
        
        public bool TryGetObject<T>(string settingsKey, out T item) where T : class
        {
            var setting = _syncService.GetExtendedSetting(settingsKey);
            if (setting == null)
            {
                item = null;
                return false;
            }

            try
            {
                // A stored JSON "null" deserializes to null and still returns true, so a true
                // result does not promise a non-null item.
                item = JsonConvert.DeserializeObject<T>(setting.Value);
                return true;
            }
            catch (Exception ex)
            {
                // Invalid JSON is logged and reported as false rather than thrown.
                _logger.Exception("Failed to deserialize setting " + settingsKey, ex);
            }

            item = null;
            return false;
        }
        public bool HasKey(string key)
        {
            return _syncService.HasExtendedSetting(key);
        }
    }
}

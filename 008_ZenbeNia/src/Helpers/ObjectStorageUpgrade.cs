/*
 * Moves lists that were kept in application settings as StringCollections of XML-serialized items
 * into ObjectStorage under the same key. It then nulls the setting and saves the settings.
 * LegacyObjectStorage repeats the same two methods. Any exception during the upgrade is swallowed.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Xml.Serialization;
using ZenbeNia.Helpers;
using ZenbeNia.Properties;

namespace ZenbeNia.Helpers
{
    static class ObjectStorageExtensions
    {
        public static void LegacyUpgrade<T>(string key) where T : class
        {
            try
            {
                SafeSettingsHelper.Act(() =>
                {
                    if (Settings.Default[key] != null)
                    {
                        // The setting is cleared only after ObjectStorage.Save returns, so a
                        // throwing save leaves the legacy value in place.
                        ObjectStorage.Save(LegacyLoad<T>(key), key);
                        Settings.Default[key] = null;
                        Settings.Default.Save();
                    }
                });
            }
            catch
            {
            }
        }

        private static IEnumerable<T> LegacyLoad<T>(string key) where T : class
        {
            var returnVal = new List<T>();
            // A setting of any other type yields null, and null is what gets saved.
            if (Settings.Default[key] is StringCollection)
            {
                var serialiser = new XmlSerializer(typeof(T));
                foreach (string s in Settings.Default[key] as StringCollection)
                {
                    try
                    {
                        // Entries that fail to deserialize are skipped. They are missing from the
                        // saved list, yet the setting itself is still cleared.
                        returnVal.Add((T)serialiser.Deserialize(new StringReader(s)));
                    }
                    catch
                    {
                    }
                }
                return returnVal;
            }
            return null;
        }
    }


    static class LegacyObjectStorage
    {
        public static void LegacyUpgrade<T>(string key) where T : class
        {
            try
            {
                SafeSettingsHelper.Act(() =>
            {
                // The same order as in ObjectStorageExtensions applies: save first, clear the
                // setting afterwards.
                if (Settings.Default[key] != null)
                {
                    ObjectStorage.Save(LegacyLoad<T>(key), key);
                    Settings.Default[key] = null;
                    Settings.Default.Save();
                }
            });
            }
            catch
            {
            }
        }

        private static IEnumerable<T> LegacyLoad<T>(string key) where T : class
        {
            var returnVal = new List<T>();
            // Returns null for settings that are not a StringCollection and drops unreadable
            // entries, as above.
            if (Settings.Default[key] is StringCollection)
            {
                var serialiser = new XmlSerializer(typeof(T));
                foreach (string s in Settings.Default[key] as StringCollection)
                {
                    try
                    {
                        returnVal.Add((T)serialiser.Deserialize(new StringReader(s)));
                    }
                    catch
                    {
                    }
                }
                return returnVal;
            }
            return null;
        }
    }

}

/*
 * Stores objects as JSON files, each named by a key, in a folder under the user's application
 * data. It also moves values kept in application settings as XML string collections into that
 * form. The static constructor prepares the folder before first use. Save and Load share a lock,
 * and saving null removes the entry. LegacyUpgrade reads the old setting through LegacyLoad,
 * writes it with Save and clears the setting, so the move happens once.
 */
using Newtonsoft.Json;
using ZenbeNia.Properties;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ZenbeNia.Helpers
{
    internal static class ObjectStorage
    {
        private static string CacheDirectory;
        static ObjectStorage()
        {
            // If the folder cannot be created, the error is reported and later file writes fail
            // inside their own catch blocks.
            CacheDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenbeNia");
            if (!Directory.Exists(CacheDirectory))
            {
                try
                {
                    Directory.CreateDirectory(CacheDirectory);
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Handle("Error Creating Object Storage Directory", ex);
                }
            }
        }
        private static readonly object syncObj = new object();

        internal static void Save<T>(T data, string key) where T : class
        {
            lock (syncObj)
            {
                if (data == null)
                {
                    // A null object clears the key instead of writing the text null.
                    Delete(key);
                    return;
                }

                try
                {
                    string serialized = JsonConvert.SerializeObject(data);
                    // The key becomes the file name, so the key "cart" maps to cart.json in the
                    // cache folder.
                    string file = Path.Combine(CacheDirectory, key + ".json");
                    if (File.Exists(file))
                        File.Delete(file);

                    File.WriteAllText(file, serialized, Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    ExceptionHandler.Handle("Error Saving Object", ex);
                }
            }
        }

        /// <summary>
        /// Delete takes no lock, and any error is swallowed, so a locked file is simply left in
        /// place.
        /// </summary>
        public static void Delete(string key)
        {
            try
            {
                string file = Path.Combine(CacheDirectory, key + ".json");
                if (File.Exists(file))
                    File.Delete(file);
            }
            catch
            {
            }
        }

        internal static T Load<T>(string key) where T : class
        {
            lock (syncObj)
            {
                try
                {
                    string file = Path.Combine(CacheDirectory, key + ".json");
                    // A missing file and any read or parse error both return null, so callers
                    // cannot tell them apart.
                    if (!File.Exists(file))
                        return default(T);

                    string serialized = File.ReadAllText(file, Encoding.UTF8);
                    var loaded = JsonConvert.DeserializeObject<T>(serialized);
                    return loaded;
                }
                catch
                {
                    return default(T);
                }
            }
        }

        public static void LegacyUpgrade<T>(string key) where T : class
        {
            try
            {
                SafeSettingsHelper.Act(() =>
                {
                    // This runs only while the setting still holds a value. Clearing and saving it
                    // afterwards makes later calls skip it.
                    if (Settings.Default[key] != null)
                    {
                        // The result is a list of T, so the new file holds a JSON array. If the
                        // setting is not a StringCollection, LegacyLoad returns null and Save
                        // deletes the key.
                        Save(LegacyLoad<T>(key), key);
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
            var objects = new List<T>();

            // Each string is one XML-serialized T. Entries that fail to parse are skipped and the
            // rest are kept.
            if (Settings.Default[key] is StringCollection)
            {
                var deserializer = new XmlSerializer(typeof(T));
                foreach (var xml in (Settings.Default[key] as StringCollection))
                {
                    try
                    {
                        using (var reader = new System.IO.StringReader(xml))
                        {
                            objects.Add((T)deserializer.Deserialize(reader));
                        }
                    }
                    catch
                    {
                    }
                }

                return objects;
            }

            return null;
        }


    }
}

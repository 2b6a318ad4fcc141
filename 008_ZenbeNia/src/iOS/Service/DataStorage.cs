/*
 * Stores objects as JSON files, one file per key, inside a folder named after type T under the
 * user's personal documents folder. Init<T> must run first to set _path: Store checks for this,
 * but ReadAll and Delete use _path directly. Calling Init<T> again with another type sends all
 * later calls to that type's folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Platform;

namespace ZenbeNia.iOS.Service
{
    public class DataStorage : IDataStorage
    {
        private const string FileExtension = ".json";
        private string _path;

        public void Init<T>()
        {
            var documents = GetDocuments();

            // The folder name is the full type name, for example
            // Documents/ZenbeNia/ZenbeNia.Model.Sale.
            _path = Path.Combine(documents, "ZenbeNia", typeof (T).ToString());

            if (!Directory.Exists(_path))
            {
                Directory.CreateDirectory(_path);
            }
        }

        protected virtual string GetDocuments()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        /// <summary>
        /// Does nothing and leaves _path unchanged.
        /// </summary>
        public void Init(string key)
        {
        }

        public void Store<T>(string key, T data)
        {
            if (_path == null)
                throw new Exception("Call INIT");

            var json = JsonConvert.SerializeObject(data);
            var path = Path.Combine(_path, key + FileExtension);

            // A second Store with the same key overwrites the earlier file.
            File.WriteAllText(path, json);

        }

        public IEnumerable<Tuple<string, T>> ReadAll<T>()
        {
            var result = new List<Tuple<string, T>>();

            foreach (var file in Directory.GetFiles(_path))
            {

                try
                {
                    var key = Path.GetFileName(file);
                    // Strips the last five characters, assuming every file ends in ".json"; for
                    // example, "a.json" becomes "a".
                    key = key.Substring(0, key.Length - FileExtension.Length);

                    var json = File.ReadAllText(file);
                    var data = JsonConvert.DeserializeObject<T>(json);

                    // Files that deserialize to null are skipped, and so are unreadable or
                    // malformed files through the empty catch.
                    if (data != null)
                    {
                        result.Add(new Tuple<string, T>(key, data));
                    }
                }
                catch (Exception)
                {
                }

            }

            return result;
        }

        public void Delete(string key)
        {
            var path = Path.Combine(_path, key + FileExtension);
            // A missing file is a no-op, and delete failures are swallowed.
            if (File.Exists(path))
                try { File.Delete(path);  } catch (Exception) {}
        }
    }
}

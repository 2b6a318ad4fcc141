/*
 * Stores app settings in two places: simple values (bool, int, string) in the Android shared
 * preferences file "ZenbeNia.Settings", and whole objects as JSON files in the documents folder,
 * one file per key. Typed properties such as ColumnsOverride sit on top of the Get and Save
 * overloads. Each preference write is committed at once. Object reads, writes and deletes share
 * one lock, so file access through a single instance does not interleave. Forget wipes both
 * stores, and Backup exports the preferences as JSON bytes.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Settings.Parameters;

namespace ZenbeNia.Droid.Platform
{
    public class Settings : SettingsBase
    {
        private const string ObjectFileExtension = ".json";
        internal const string AndroidSettingsFilePath = "ZenbeNia.Settings";
        /// <summary>
        /// Static and writable, and read on every CreateFilePath call, so changing it moves where
        /// object files are read and written.
        /// </summary>
        internal static string SettingsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// Guards only the JSON object files; the shared-preference calls do not take it.
        /// </summary>
        private readonly object _threadLock = new object();
        private readonly ILogger _log = LogManager.Get<Settings>();

        public int ColumnsOverride
        {
            get => GetInt(nameof(ColumnsOverride), 0);
            set => Save(nameof(ColumnsOverride), value);
        }
        public bool AllowSensorScreenRotiation
        {
            get => GetBool(nameof(AllowSensorScreenRotiation));
            set => Save(nameof(AllowSensorScreenRotiation), value);
        }
        public FullScreenMode FullScreenMode
        {
            // If nothing has been saved, the mode is 1 on tablets and 0 otherwise, cast to the
            // enum.
            get => (FullScreenMode)GetInt(nameof(FullScreenMode), DeviceInfo.Tablet ? 1 : 0);
            set => Save(nameof(FullScreenMode), (int)value);
        }
       

        /// <summary>
        /// Builds the object file path, e.g. key "cart" gives SettingsPath/cart.json.
        /// </summary>
        private static string CreateFilePath(string key)
        {
            return Path.Combine(SettingsPath, key + ObjectFileExtension);
        }


        /// <summary>
        /// Exports every shared preference as one JSON object of key to string. Each value becomes
        /// its string form, so types are not kept (an int 3 becomes "3"). Object files are not
        /// included.
        /// </summary>
        public static byte[] Backup()
        {
            //pack it into a json
            var prefsList = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private);
            var prefs = prefsList.All
                .Select(s => new[] { s.Key, s.Value.ToString() })//key pair
                .ToDictionary(k => k[0], v => v[1]);//into dictionary
            var prefsJson = JsonConvert.SerializeObject(prefs);
            return Encoding.UTF8.GetBytes(prefsJson);
        }

        /// <summary>
        /// Lists only the rotation and column settings as editable parameters; each parameter reads
        /// and writes through the property's getter and setter.
        /// </summary>
        public override Parameter[] GetParameters()
        {
            return new Parameter[]
            {
                new BooleanParameter("Allow Sensor Screen Rotation", () => AllowSensorScreenRotiation, a => AllowSensorScreenRotiation = a),
                new IntParameter("Maximum Product Columns (0 is default)", () => ColumnsOverride, a => ColumnsOverride = a),
            };
        }

        /// <summary>
        /// Clears every preference, with a synchronous Commit, then deletes the .json files in
        /// SettingsPath, so later reads fall back to their defaults.
        /// </summary>
        public override void Forget()
        {
            var edit = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private).Edit();
            edit.Clear();
            edit.Commit();
            FileHelpers.DeleteAllFileSafe(_log, SettingsPath, ObjectFileExtension);
        }

        public override void Save(string key, bool value)
        {
            var edit = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private).Edit();
            edit.PutBoolean(key, value);
            edit.Commit();
        }

        public override bool GetBool(string key, bool defaultValue = false)
        {
            var prefs = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private);
            return prefs.GetBoolean(key, defaultValue);
        }

        /// <summary>
        /// Null strings are rejected with an exception, so a stored string is never null; GetString
        /// uses null to mean the key is missing.
        /// </summary>
        public override void Save(string key, string value)
        {
            if (value == null)
            {
                throw new Exception($"No null values!");
            }
            var edit = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private).Edit();
            edit.PutString(key, value);
            edit.Commit();
        }

        public override string GetString(string key)
        {
            var prefs = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private);
            return prefs.GetString(key, null);
        }

        public override int GetInt(string key, int defaultValue = 0)
        {
            var prefs = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private);
            return prefs.GetInt(key, defaultValue);
        }

        public override void Save(string key, int value)
        {
            var edit = Application.Context.GetSharedPreferences(AndroidSettingsFilePath, FileCreationMode.Private).Edit();
            edit.PutInt(key, value);
            edit.Commit();
        }
        /// <summary>
        /// Returns default(T) both when the file is missing and when its JSON cannot be read as T,
        /// so callers cannot tell these cases apart.
        /// </summary>
        public override T GetObject<T>(string key)
        {
            var fileName = CreateFilePath(key);
            lock (_threadLock)
            {
                if (!File.Exists(fileName))
                {
                    return default;
                }

                try
                {
                    return JsonConvert.DeserializeObject<T>(File.ReadAllText(fileName));
                }
                catch
                {
                    return default;
                }
            }
        }
        /// <summary>
        /// Saving null deletes the file, so a later GetObject returns default(T). Other values
        /// overwrite any earlier file for the key.
        /// </summary>
        public override void SaveObject<T>(string key, T value)
        {
            if (value == null)
            {
                DeleteObject(key);
                return;
            }

            lock (_threadLock)
            {
                var fileName = CreateFilePath(key);
                var jsonString = JsonConvert.SerializeObject(value);
                File.WriteAllText(fileName, jsonString);
            }
        }

        public override void DeleteObject(string key)
        {
            lock (_threadLock)
            {
                var fileName = CreateFilePath(key);
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
        }
    }
}

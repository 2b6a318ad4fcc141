/*
 * Stores settings as JSON files in a ZenbeNia folder under the roaming application data folder.
 * Scalar values live in one dictionary that the constructor loads from Settings.json and that each
 * Save rewrites in full. Objects go to their own key-named .json files through GetObject and
 * SaveObject. Missing keys read as false, null or 0, and a missing or unreadable file reads as the
 * type's default.
 */
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Platform;
using System;
using System.Collections.Generic;
using System.IO;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Windows.Service
{
    public sealed class Settings : SettingsBase
    {
        private readonly string _appData;
        private Dictionary<string, object> _settings;

        public Settings(IMessageBox msgbox)
        {
            // Settings live in a "ZenbeNia" folder under the roaming application data folder.
            this._appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            this._appData = Path.Combine(this._appData, "ZenbeNia");

            if (!Directory.Exists(this._appData))
            {
                try
                {
                    Directory.CreateDirectory(this._appData);
                }
                catch (Exception ex)
                {
                    // The failure is reported, but construction continues.
                    msgbox.ShowError("Error Creating App Settings Directory", ex.Message + "\r\n\r\nApplication will not save any settings");
                }
            }
            
            // A missing or unparsable Settings.json yields null, so an empty dictionary is used.
            this._settings = this.GetObject<Dictionary<string, object>>("Settings") ?? new Dictionary<string, object>();
        }

        public override void Save(string key, bool value)
        {
            if (this._settings.ContainsKey(key))
            {
                this._settings[key] = value;
            }
            else
            {
                this._settings.Add(key, value);
            }

            // The whole dictionary is written on every save under the key "Settings", so
            // SaveObject or DeleteObject with that key touches this store too.
            this.SaveObject("Settings", this._settings);
        }

        public override bool GetBool(string key)
        {
            // A missing key reads as false.
            return (this._settings.ContainsKey(key) && (bool) this._settings[key]);
        }

        public override void Save(string key, string value)
        {
            if (this._settings.ContainsKey(key))
            {
                this._settings[key] = value;
            }
            else
            {
                this._settings.Add(key, value);
            }

            this.SaveObject("Settings", this._settings);
        }

        public override string GetString(string key)
        {
            // A missing key reads as null.
            return (this._settings.ContainsKey(key))
                ? (string) this._settings[key]
                : null;
        }

        public override int GetInt(string key)
        {
            // Json.NET reads whole numbers in an object dictionary back as long, so
            // Convert.ToInt32 is used rather than a cast; a missing key reads as 0.
            return (this._settings.ContainsKey(key))
                ? Convert.ToInt32(this._settings[key])
                : 0;
        }

        public override void Save(string key, int value)
        {
            if (this._settings.ContainsKey(key))
            {
                this._settings[key] = value;
            }
            else
            {
                this._settings.Add(key, value);
            }

            this.SaveObject("Settings", this._settings);
        }

        private string CreateFilePath(string key)
        {
            // The key becomes the file name, so "Settings" maps to Settings.json.
            return Path.Combine(this._appData, key + ".json");
        }

        public override T GetObject<T>(string key)
        {
            var file = this.CreateFilePath(key);

            if (!File.Exists(file))
            {
                return default(T);
            }

            try
            {
                // Any read or parse error is swallowed and returns default(T).
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(file));
            }
            catch
            {
                return default(T);
            }
        }

        public override void SaveObject<T>(string key, T value)
        {
            // Null values are rejected with an exception instead of being written.
            if (value == null)
            {
                throw new Exception("No null values!");
            }

            var file = this.CreateFilePath(key);

            if (File.Exists(file))
            {
                File.Delete(file);
            }

            var x = JsonConvert.SerializeObject(value);

            File.WriteAllText(file, x);
        }

        public override void DeleteObject(string key)
        {
            var file = this.CreateFilePath(key);

            if (File.Exists(file))
            {
                File.Delete(file);
            }
        }
    }
}

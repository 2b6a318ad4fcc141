/*
 * Base for key-value settings stores. Subclasses supply the primitive save and get methods, and
 * this class builds date, time and decimal helpers on top of the string pair by storing each
 * value's ToString text and parsing it back with TryParse. It also keeps a change-batch flag, set
 * by BeginChanges and cleared by CommitChanges, for subclasses to read, and sends LoadDefault to
 * the embedded default-settings mapping.
 */
using System;
using ZenbeNia.Public.AppLogic.Settings.Parameters;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.Settings
{
    public abstract class SettingsBase : ISettings, IForgets
    {
        public abstract void Save(string key, bool value);

        public abstract bool GetBool(string key, bool defaultValue = false);

        public abstract void Save(string key, string value);

        public abstract string GetString(string key);

        /// <summary>
        /// True between BeginChanges and CommitChanges and readable only by subclasses; an override
        /// of CommitChanges has to call the base method for the flag to clear.
        /// </summary>
        protected bool IsMakingChanges { get; private set; }

        #region Abstract Methods
        public abstract void Forget();

        public abstract int GetInt(string key, int defaultValue = 0);

        public abstract void Save(string key, int value);

        public abstract T GetObject<T>(string key) where T : class;

        public abstract void SaveObject<T>(string key, T value) where T : class;

        public abstract void DeleteObject(string key);
        #endregion

        public void Save(string key, UtcDateTime value) => Save(key, value.ToString());


        /// <summary>
        /// Written in the current culture's default date format, which DateTime.TryParse in the
        /// getters reads back under the same culture.
        /// </summary>
        public void Save(string key, DateTime value)
        {
            Save(key, value.ToString());
        }

        public UtcDateTime GetUtcDateTime(string key)
        {
            var dt = GetString(key);
            if (string.IsNullOrEmpty(key))
                return null;

            // Text that is missing or does not parse gives null rather than an exception.
            if (DateTime.TryParse(dt, out DateTime date))
            {
                return new UtcDateTime(date);
            }

            return null;

        }

        public DateTime? GetDateTime(string key)
        {
            var dt = GetString(key);
            if (string.IsNullOrEmpty(key))
                return null;
            
            if (DateTime.TryParse(dt, out DateTime date))
            {
                return date;
            }

            return null;
            
        }
        
        public decimal GetDecimal(string key, decimal defaultValue = 0m)
        {
            var v = GetString(key);
            // Returns the parsed amount only when the stored text is non-empty and parses: "42"
            // gives 42, while "" or "abc" gives defaultValue.
            if (!(string.IsNullOrEmpty(GetString(key)) || !decimal.TryParse(v, out var amount)))
            {
                return amount;
            }

            return defaultValue;
        }

        public void Save(string key, decimal value)
        {
            Save(key, value.ToString());
        }

        /// <summary>
        /// Lets you provide user settings for a given setting page.
        /// Override this to do so and your user settings will automatically be loaded
        /// </summary>
        public virtual Parameter[] GetParameters() => Array.Empty<Parameter>(); 

        public void BeginChanges() => IsMakingChanges = true;

        public virtual void CommitChanges() => IsMakingChanges = false;

        /// <summary>
        /// Default settings are applied directly to the hardware managers and the EFTPOS service,
        /// not written into this store.
        /// </summary>
        public virtual void LoadDefault(string manufacturer, string model, string environment) => DefaultSettingsHelper.LoadDefaultSettings(manufacturer, model, environment);
    }
}

/*
 * Caches one settings object by key. The first GetValue reads it from the store once, and SetValue
 * updates the cache and writes straight through, either saving the object or deleting it.
 */
namespace ZenbeNia.Public.AppLogic.Settings
{

    public class SettingsLazyLoad<T> where T : class
    {
        private T _value;
        private bool _hasLazyLoaded;

        private readonly ISettings _settings;
        private readonly string _key;

        public SettingsLazyLoad(ISettings settings, string key)
        {
            _settings = settings;
            _key = key;
        }

        public T GetValue()
        {
            if (!_hasLazyLoaded)
            {
                // The flag is set even when the read returns null, so a missing object is not
                // looked up again on every call.
                _hasLazyLoaded = true;
                _value = _settings.GetObject<T>(_key);
            }

            return _value;
        }

        public void SetValue(T value)
        {
            _value = value;

            // Setting null deletes the stored object, so a new instance for the same key also
            // reads null.
            if (value == null)
            {
                _settings.DeleteObject(_key);
            }
            else
            {
                _settings.SaveObject(_key, value);
            }
        }
    }
}

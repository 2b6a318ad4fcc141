/*
 * Supplies a per-installation identifier. The first call reads a GUID from settings, generates and
 * saves a new one if the value is missing or unparsable, and caches the result in a static field
 * for later calls.
 */
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Public.AppLogic
{
    internal static class DeviceId
    {
        private static readonly ISettings Settings = IoC.Resolve<ISettings>();
        private const string DeviceIdSettingsKey = "DeviceId";

        private static System.Guid? _id;

        internal static System.Guid Get()
        {
            if (_id.HasValue)
            {
                return _id.Value;
            }

            System.Guid id;
            // A missing value and a malformed one both fail TryParse, so either case overwrites
            // the setting with a fresh GUID.
            if (!System.Guid.TryParse(Settings.GetString(DeviceIdSettingsKey), out id))
            {
                // We can't pass 'out _id' as _id is nullable
                id = System.Guid.NewGuid();
                Settings.Save(DeviceIdSettingsKey, id.ToString());
            }

            _id = id;
            return _id.Value;
        }

        internal static string GetName()
        {
            return "iPad";
        }
    }
}

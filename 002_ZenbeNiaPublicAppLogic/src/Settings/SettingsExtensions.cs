/*
 * Extension helpers for any ISettings: they store an optional decimal as text and read a string
 * with a fallback value.
 */
namespace ZenbeNia.Public.AppLogic.Settings
{
    public static class SettingsExtensions
    {
        /// <summary>
        /// Get a Nullable Decimal from settings
        /// </summary>
        public static decimal? GetNullableDecimal(this ISettings settings, string key)
        {
            // Any text that does not parse, including the empty string SaveNullableDecimal writes
            // for null, reads back as null.
            if (decimal.TryParse(settings.GetString(key), out var amount))
            {
                return amount;
            }

            return null;
        }

        public static void SaveNullableDecimal(this ISettings settings, string key, decimal? value)
        {
            settings.Save(key, value == null ? string.Empty : value.Value.ToString());
        }

        public static string GetStringDefault(this ISettings settings, string key, string defaultValue)
        {
            var val = settings.GetString(key);
            // Both null and empty stored values fall back to defaultValue.
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }

            return defaultValue;
        }
    }
}

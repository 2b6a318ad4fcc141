/*
 * Reads the token printing settings from the extended setting "TokenPrinting"; printing counts as
 * configured only when that setting exists and deserializes to a non-null object.
 */
using ZenbeNia.Public.Model.Settings.TokenPrinting;

namespace ZenbeNia.Public.AppLogic.Settings
{
    internal static class TokenPrinterHelper
    {
        public static bool IsConfigured(IExtendedSettingsHelper extendedSettingsHelper) => GetTokenPrinterSettings(extendedSettingsHelper) != null;

        public static TokenSettings GetTokenPrinterSettings(IExtendedSettingsHelper extendedSettingsHelper)
        {
            if (!extendedSettingsHelper.TryGetObject("TokenPrinting", out TokenSettings settings))
            {
                return null;
            }

            return settings;
        }
    }
} 

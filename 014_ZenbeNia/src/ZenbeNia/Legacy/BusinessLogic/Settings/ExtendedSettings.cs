using System;
using System.ComponentModel;

namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    /// <summary>
    /// The business's extended settings (name and text value, from the profile), read as the type asked for;
    /// a setting that is missing or unreadable gives the default.
    /// </summary>
    public static class ExtendedSettings
    {
        public static T GetValue<T>(string name, T defaultValue)
        {
            var settings = BusinessProfile.ExtendedSettings;
            if (settings == null || !settings.TryGetValue(name, out var value) || value == null)
                return defaultValue;
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }

    /// <summary>The extended settings the receipt uses, with their defaults.</summary>
    public static class ExtendedSettingsHelper
    {
        public static string ReceiptCss => ExtendedSettings.GetValue(ExtendedSettingsKey.ReceiptCss, string.Empty);

        public static string CustomerFeedbackNegative => ExtendedSettings.GetValue(ExtendedSettingsKey.CustomerFeedbackNegativeLabel, ExtenedSettingsDefaultValue.CustomerFeedbackNegativeLabel);
        public static string CustomerFeedbackNeutral => ExtendedSettings.GetValue(ExtendedSettingsKey.CustomerFeedbackNeutralLabel, ExtenedSettingsDefaultValue.CustomerFeedbackNeutralLabel);
        public static string CustomerFeedbackPositive => ExtendedSettings.GetValue(ExtendedSettingsKey.CustomerFeedbackPositiveLabel, ExtenedSettingsDefaultValue.CustomerFeedbackPositiveLabel);
    }
}

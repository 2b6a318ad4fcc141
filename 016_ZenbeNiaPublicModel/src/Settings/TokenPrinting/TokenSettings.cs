/*
 * Token printing settings for a list of product ids, with option flags and the layout of the text
 * elements.
 */
namespace ZenbeNia.Public.Model.Settings.TokenPrinting
{
    public class TokenSettings
    {
        public long[] ProductIds { get; set; }

        public TokenSettingsFlags Settings { get; set; }

        public TokenTextSettings[] Text { get; set; }

        /// <summary>
        /// Enum.HasFlag returns true when all bits of setting are present, so a zero flag is always
        /// true.
        /// </summary>
        public bool HasSetting(TokenSettingsFlags setting)
        {
            return Settings.HasFlag(setting);
        }
    }
}

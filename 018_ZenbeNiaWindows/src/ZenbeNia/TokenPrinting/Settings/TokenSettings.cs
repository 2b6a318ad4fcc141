/*
 * Holds one token layout: the product ids that get tokens, option flags, and the text items drawn
 * on each token.
 */
namespace ZenbeNia.TokenPrinting.Settings
{
    public class TokenSettings
    {
        public long[] ProductIds { get; set; }
        public TokenSettingsFlags Settings { get; set; }
        public TokenTextSettings[] Text { get; set; }

        public bool HasSetting(TokenSettingsFlags setting)
        {
            return Settings.HasFlag(setting);
        }
    }
}

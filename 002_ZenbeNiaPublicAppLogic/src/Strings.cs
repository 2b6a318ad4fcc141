namespace ZenbeNia.Public.AppLogic
{
    /// <summary>
    /// Fixed labels for EFTPOS payment options. Per the notes below, these are translated natively
    /// and need no translation here.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Translated in native **Don't need to translate.**
        /// </summary>
        public const string EftposButtonName = "EFTPOS";

        /// <summary>
        /// Translated in native **Don't need to translate.**
        /// </summary>
        public const string EftposSettingsName = "EFTPOS";

        /// <summary>
        /// Translated in native **Don't need to translate.**
        /// </summary>
        public const string EftposCashName = "EFTPOS + Cash";
    }
}

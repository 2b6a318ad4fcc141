namespace ZenbeNia.Public.Model.Settings
{
    /// <summary>
    /// Members share their names with ExtendedSettingsKey constants. If the ProductsViewColumns
    /// default of 21 is read as ProductsViewColumn bits, it is 16 + 4 + 1: StockLevel, Retail and
    /// Category.
    /// </summary>
    public static class ExtenedSettingsDefaultValue
    {
        public const string CustomerFeedbackNegativeLabel = "Negative";
        public const string CustomerFeedbackNeutralLabel = "Neutral";
        public const string CustomerFeedbackPositiveLabel = "Positive";

        /// <summary>
        /// This will be the 'max' days that could be present in the most distant future of appointments that could trigger a SMS reminder
        /// </summary>
        public const int SmsReminderDaysBeforeDays = 1;
        /// <summary>
        /// Held as text in 12-hour form with AM/PM.
        /// </summary>
        public const string SmsReminderDaysBeforeTime = "12:00 PM";
        /// <summary>
        /// 24 hours, the same span as the one-day default above.
        /// </summary>
        public const int SmsReminderHoursBefore = 24;

        /// <summary>
        /// This is the number of characters that a new Product Code, e-commerce SEO Url etc. will be generated using
        /// </summary>
        public const int GeneratedCodeLength = 12;
        /// <summary>
        /// This is in minutes
        /// </summary>
        public const int CalendarStepping = 15;
        /// <summary>
        /// 21 = All columns, except the 'Ecommerce Platform Stores'...
        /// </summary>
        public const int ProductsViewColumns=21;
    }
}

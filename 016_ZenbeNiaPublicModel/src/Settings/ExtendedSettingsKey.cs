/*
 * Keys of the extended settings. Each constant is set by nameof to its own name, so the stored key
 * text equals the constant's name, and renaming a constant changes which stored setting it reads.
 */
namespace ZenbeNia.Public.Model.Settings
{
    public static class ExtendedSettingsKey
    {
        /// <summary>
        /// One opening-hours key per weekday for the main store, Monday to Sunday, with the closed
        /// days under a key of their own.
        /// </summary>
        public const string MainStoreMondayHours = nameof(MainStoreMondayHours);
        public const string MainStoreTuesdayHours = nameof(MainStoreTuesdayHours);
        public const string MainStoreWednesdayHours = nameof(MainStoreWednesdayHours);
        public const string MainStoreThursdayHours = nameof(MainStoreThursdayHours);
        public const string MainStoreFridayHours = nameof(MainStoreFridayHours);
        public const string MainStoreSaturdayHours = nameof(MainStoreSaturdayHours);
        public const string MainStoreSundayHours = nameof(MainStoreSundayHours);
        public const string MainStoreClosedDays = nameof(MainStoreClosedDays);
        /// <summary>
        /// The defaults for these three labels in ExtenedSettingsDefaultValue are Negative, Neutral
        /// and Positive.
        /// </summary>
        public const string CustomerFeedbackNegativeLabel = nameof(CustomerFeedbackNegativeLabel);
        public const string CustomerFeedbackNeutralLabel = nameof(CustomerFeedbackNeutralLabel);
        public const string CustomerFeedbackPositiveLabel = nameof(CustomerFeedbackPositiveLabel);
        public const string TakeAwayConfig = nameof(TakeAwayConfig);
        public const string OrderNumberConfig = nameof(OrderNumberConfig);
        public const string ModernInvoiceSettings = nameof(ModernInvoiceSettings);
        public const string ModernInvoiceCSS = nameof(ModernInvoiceCSS);
        public const string ModernInvoiceFooter = nameof(ModernInvoiceFooter);
        public const string ProductGrid = nameof(ProductGrid);
        public const string ReceiptCss = nameof(ReceiptCss);
        public const string KitchenCss = nameof(KitchenCss);
        public const string EftposFooter = nameof(EftposFooter);
        public const string CalendarSettings = nameof(CalendarSettings);
        /// <summary>
        /// Its default in ExtenedSettingsDefaultValue is 15 minutes.
        /// </summary>
        public const string CalendarStepping = nameof(CalendarStepping);
        public const string CalendarSmsTemplate = nameof(CalendarSmsTemplate);
        /// <summary>
        /// Defaults there are SmsReminderDaysBeforeDays 1, SmsReminderDaysBeforeTime "12:00 PM" and
        /// SmsReminderHoursBefore 24.
        /// </summary>
        public const string SmsReminderDaysBeforeDays = nameof(SmsReminderDaysBeforeDays);
        public const string SmsReminderDaysBeforeTime = nameof(SmsReminderDaysBeforeTime);
        public const string SmsReminderHoursBefore = nameof(SmsReminderHoursBefore);
        public const string AutoSignOutMinutes = nameof(AutoSignOutMinutes);
        public const string AutoSwitchMinutes = nameof(AutoSwitchMinutes);
        public const string SaleDefaultCustomerId = nameof(SaleDefaultCustomerId);
        /// <summary>
        /// Defaults to 12 in ExtenedSettingsDefaultValue.
        /// </summary>
        public const string GeneratedCodeLength = nameof(GeneratedCodeLength);
        public const string TokenPrinting = nameof(TokenPrinting);
        public const string CustomLabel = nameof(CustomLabel);
        public const string ProductsViewColumns = nameof(ProductsViewColumns);
        public const string Centrapay = nameof(Centrapay);
        /// <summary>
        /// Unlike the other keys, this value is not the constant's own name: nameof(Epay) gives
        /// "Epay", so this key's stored text is "Epay".
        /// </summary>
        public const string EpayEziPay = nameof(Epay);
        /// <summary>
        /// EpayEpay's value is its own name, so this key and EpayEziPay store under the texts
        /// "EpayEpay" and "Epay".
        /// </summary>
        public const string EpayEpay = nameof(EpayEpay);
        public const string Kiosk = nameof(Kiosk);
        public const string EmailCloseRegisterReportTo = nameof(EmailCloseRegisterReportTo);
        public const string XChangeITApiConnect = nameof(XChangeITApiConnect);
        public const string KitchenPrinterNames = nameof(KitchenPrinterNames);
        public const string GiftCardConfig = nameof(GiftCardConfig);
        public const string GiftCardTermsAndConditions = nameof(GiftCardTermsAndConditions);
        public const string CourseConfig = nameof(CourseConfig);
        public const string MembershipConfig = nameof(MembershipConfig);

    }
}

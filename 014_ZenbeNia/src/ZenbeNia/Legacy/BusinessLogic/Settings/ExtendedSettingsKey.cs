/*
 * String keys for extended settings, each constant equal to its own name. The three customer
 * feedback label keys have matching defaults in ExtenedSettingsDefaultValue.
 */
namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    public static class ExtendedSettingsKey
    {
        public const string CustomerFeedbackNegativeLabel = "CustomerFeedbackNegativeLabel";
        public const string CustomerFeedbackNeutralLabel = "CustomerFeedbackNeutralLabel";
        public const string CustomerFeedbackPositiveLabel = "CustomerFeedbackPositiveLabel";

        public const string ReceiptCss = "ReceiptCss";

        public const string KitchenCss = "KitchenCss";
        public const string KitchenGuestsPrefix = "KitchenGuestsPrefix";

        public const string SaleDefaultCustomerId = "SaleDefaultCustomerId";
        public const string TokenPrinting = "TokenPrinting";

        public const string TakeAwayConfig = "TakeAwayConfig";
    }
}

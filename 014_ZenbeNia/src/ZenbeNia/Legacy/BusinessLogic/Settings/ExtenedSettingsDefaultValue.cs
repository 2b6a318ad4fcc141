/*
 * Default texts for the three customer feedback labels, named like their keys.
 */
namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    public static class ExtenedSettingsDefaultValue
    {
        public const string CustomerFeedbackNegativeLabel = "Negative";
        public const string CustomerFeedbackNeutralLabel = "Neutral";
        public const string CustomerFeedbackPositiveLabel = "Positive";
    }
}

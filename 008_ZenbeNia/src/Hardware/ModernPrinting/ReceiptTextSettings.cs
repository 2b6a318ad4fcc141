/*
 * Captures the receipt flags and text fields from BusinessProfile, and the custom CSS from
 * ExtendedSettingsHelper, once at construction. An existing instance does not see later profile
 * changes. HasReceiptSetting tests a flag against that captured value.
 */
using ZenbeNia;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Hardware.ModernPrinting
{
    public class ReceiptTextSettings
    {
        readonly ReceiptSettings _settings;
        public ReceiptTextSettings()
        {
            // The profile value is cast to the ReceiptSettings flags enum so that HasFlag can test
            // single bits of it.
            _settings = (ReceiptSettings)BusinessProfile.ReceiptSettings;
            Subtitle = BusinessProfile.ReceiptSettingsSubtitle;
            TaxInfo = BusinessProfile.ReceiptSettingsTaxInfo;
            SaleId = BusinessProfile.ReceiptSettingsSaleId;
            SalesPerson = BusinessProfile.ReceiptSettingsSalesPerson;
            Footer = BusinessProfile.ReceiptSettingsFooter;
            CustomCss = ExtendedSettingsHelper.ReceiptCss;
        }

        public string Subtitle { get; }
        public string TaxInfo { get; }
        public string SaleId { get; }
        public string SalesPerson { get; }
        public string Footer { get; }
        public string CustomCss { get; }
        internal static ReceiptTextSettings Create() => new ReceiptTextSettings();
        public bool HasReceiptSetting(ReceiptSettings setting) => _settings.HasFlag(setting);
    }
}

/*
 * Holds the options for a text entry prompt. By default the prompt can be cancelled, accepts blank
 * input and shows Accept and Cancel buttons. Two factories preset the options for numeric entry.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.Platform
{
    public class TextEntryFlags
    {
        public bool CanCancel { get; set; } = true;
        public bool AllowBlank { get; set; } = true;
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string Text { get; set; }
        public bool Multiline { get; set; }
        public bool SelectAll { get; set; }
        public bool Password { get; set; }
        public string AcceptButtonText { get; set; } = "Accept";
        public string CancelButtonText { get; set; } = "Cancel";
        public TextBoxKeyboard Keyboard { get; set; }
        public string Prefix { get; set; }
        public bool CurrencyInput { get; set; }
        public string Hint { get; set; }

        internal static TextEntryFlags Decimal(string title)
        {
            // Numeric entry uses the decimal keyboard and refuses blank input, while the other
            // defaults stay as they are.
            return new TextEntryFlags { Keyboard = TextBoxKeyboard.Decimal, AllowBlank = false, Title = title };
        }

        internal static TextEntryFlags Monetary(ISystemSettings systemSettings, string title)
        {
            // Money entry starts from the decimal preset. It adds the currency symbol as a prefix,
            // and currency input follows the system setting.
            var flags = Decimal(title);
            flags.CurrencyInput = systemSettings.Values.CurrencyInputEnabled;
            flags.Prefix = Finance.CurrencySymbol;
            return flags;
        }
    }
}

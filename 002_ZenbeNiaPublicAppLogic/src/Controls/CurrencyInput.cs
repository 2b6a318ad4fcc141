using System;

using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.Controls
{
    /// <summary> Enhances a ITextBox to automatically format input as currency.
    /// </summary>
    public class CurrencyInput
    {
        private readonly ITextBox _target;

        private bool _ignoreTextChanged;

        /// <summary> Attaches a new instance of CurrencyInput to the provided target.
        /// </summary>
        public static CurrencyInput Attach(ITextBox target)
        {
            // Always enabled, whatever the system settings say.
            return new CurrencyInput(target) { Enabled = true };
        }

        /// <summary> Attaches a new instance of CurrencyInput to the provided target if enabled in the system settings.
        /// </summary>
        public static CurrencyInput AttachIfEnabled(ITextBox target)
        {
            bool enabled = false;

            try
            {
                // If the settings cannot be resolved or read, the exception is swallowed and the
                // input stays disabled.
                enabled = IoC.Resolve<ISystemSettings>().Values.CurrencyInputEnabled;
            }
            catch (Exception)
            {
            }

            return new CurrencyInput(target) { Enabled = enabled };
        }

        /// <summary> Gets a value indicating whether CurrencyInput is enabled for the provided instance.
        /// </summary>
        public bool Enabled { get; private set; }

        /// <summary> Gets or sets a value indicating whether the textbox should use FinanceFormat for formatting currency values or show iti as a simple integer with decimal points
        /// </summary>
        public bool FinanceFormat { get; set; }

        /// <summary> Initializes a new instance of the CurrencyInput class.
        /// </summary>
        /// <param name="target"></param>
        public CurrencyInput(ITextBox target)
        {
            // The constructor subscribes to the target's Changed event, so a null target is
            // rejected up front.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            _target = target;
            _target.Changed += this.TextChanged;
        }

        private void TextChanged(object sender, EventArgs e)
        {
            // The flag stops the text written below from being formatted a second time.
            if (!this.Enabled || _ignoreTextChanged || string.IsNullOrEmpty(_target.Text))
            {
                return;
            }

            // Only decimal keyboards are formatted.
            if (_target.KeyboardType != TextBoxKeyboard.Decimal && _target.KeyboardType != TextBoxKeyboard.DecimalSigned)
            {
                return;
            }

            // Strips separators so the typed digits count as cents, e.g. "12,34" then "5" becomes
            // "12345" and is shown as 123.45.
            string text = _target.Text.Replace(".", string.Empty).Replace(",", string.Empty);

            if (this.FinanceFormat)
            {
                text = text.Replace(Finance.CurrencySymbol, string.Empty);
            }

            // Input that is not a whole number after stripping, or too long for a long, is left as
            // typed.
            if (string.IsNullOrEmpty(text) || !long.TryParse(text, out var tmp))
            {
                return;
            }

            var number = (decimal)tmp / 100;

            _ignoreTextChanged = true;
            _target.Text = this.FinanceFormat ? Finance.Format(number) : Finance.FormatWithoutCurrency(number);
            // Moves the caret to the end so the next digit is appended.
            _target.SelectionStart = _target.Text.Length;
            _ignoreTextChanged = false;
        }
    }
}

/*
 * Restricts a touch text box to numeric input and reads its text back as numbers. Typed characters
 * are screened in PreviewTextInput and pasted text in the pasting handler, both through
 * IsTextAllowed, and TextChanged then clamps the value to MaxValue. DecimalValue, HasDecimalValue
 * and IntValue parse the current Text on each read. Focus changes on every instance go out through
 * the static Focused and LostFocus events, while _hasFocus tracks whether this box holds focus.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZenbeNia
{

    /// <summary>
    /// Summary description for NumericTextBox.
    /// </summary>
    public class NumericTextBox : TouchTextBox, INumberOnly
    {
        private bool _hasFocus;

        /// <summary>
        /// Upper bound applied after each text change; null means no limit.
        /// </summary>
        public decimal? MaxValue { get; set; }

        public NumericTextBox()
        {
            NumberOnly = true;
            AllowDecimal = true;
            this.PreviewTextInput += NumericTextBox_PreviewTextInput;
            this.IsVisibleChanged += NumericTextBox_IsVisibleChanged;
            this.Unloaded += NumericTextBox_Unloaded;
            this.Loaded += NumericTextBox_Loaded;
            this.TextChanged += NumericTextBox_TextChanged;
            // Pasted text skips PreviewTextInput, so it is checked separately here; the handler is
            // removed again on Unloaded and restored on Loaded.
            DataObject.AddPastingHandler(this, HandleDataPaste);

        }
        bool _blockTextChanged;
        /// <summary>
        /// With MaxValue 100, entering "150" replaces the text with "100" and selects it so the
        /// next keystroke overwrites it. Setting Text raises this handler again, but the value then
        /// equals MaxValue, so it stops. Text that does not parse counts as 0.
        /// </summary>
        private void NumericTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_blockTextChanged) return;
            if (MaxValue != null)
            {
                if (DecimalValue > MaxValue)
                {
                    Text = MaxValue.ToString();
                    this.SelectAll();
                }

            }
        }

        private void NumericTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing first keeps the handler from being attached twice, since the constructor
            // already attached it before the first Loaded.
            DataObject.RemovePastingHandler(this, HandleDataPaste);
            DataObject.AddPastingHandler(this, HandleDataPaste);
        }

        private void NumericTextBox_Unloaded(object sender, RoutedEventArgs e)
        {

            DataObject.RemovePastingHandler(this, HandleDataPaste);
        }

        /// <summary>
        /// A paste passes only if IsTextAllowed accepts the whole pasted string, and any paste
        /// without string data is cancelled. This runs whether or not NumberOnly is set.
        /// </summary>
        private void HandleDataPaste(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                string text = (string)e.DataObject.GetData(typeof(string));
                if (!IsTextAllowed(text))
                {
                    e.CancelCommand();
                    return;
                }
            }
            else
            {
                e.CancelCommand();
            }
        }
        /// <summary>
        /// Static, so subscribers hear from every NumericTextBox; the sender tells which box.
        /// </summary>
        public static event EventHandler Focused;
        public static event EventHandler LostFocus;
        public bool NumberOnly { get; set; }
        public bool AllowDecimal { get; set; }
        public bool IsCurrencyInput { get; set; }

        /// <summary>
        /// What the box takes: a number, or a currency amount (CurrencyGST: a price with GST in it), which
        /// takes currency input.
        /// </summary>
        public NumericMode Mode
        {
            get { return _mode; }
            // Both currency modes turn IsCurrencyInput on; setting IsCurrencyInput directly leaves
            // Mode unchanged.
            set { _mode = value; IsCurrencyInput = value != NumericMode.Number; }
        }
        private NumericMode _mode;

        public enum NumericMode
        {
            Number,
            Currency,
            CurrencyGST
        }

        void NumericTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A focused box that becomes hidden raises the static LostFocus, so listeners react as
            // if focus had left.
            if ((bool)e.NewValue == false)
            {
                // Visibility changed

                if (_hasFocus)
                {
                    if (LostFocus != null) LostFocus(this, new EventArgs());
                }
            }
        }

        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (NumberOnly)
            {
                // Setting Handled rejects the input, so refused characters never reach the text.
                e.Handled = !IsTextAllowed(e.Text);
            }
        }

        /// <summary>
        /// Checks only the incoming text, not the text it would produce. Currency input takes
        /// digits and any number of dots. With AllowDecimal, digits, dots and minus signs pass, but
        /// "." is refused when Text already has one, unless all of it is selected: with Text "1.5",
        /// typing "." fails, yet after Select All it passes.
        /// </summary>
        private bool IsTextAllowed(string text)
        {
            var re = new Regex("[^0-9]+");  // Normal only numbers

            if (IsCurrencyInput)
            {
                re = new Regex("[^0-9.]+"); // Currency
                return !re.IsMatch(text);
            }

            if (AllowDecimal)
            {
                if (this.SelectedText != this.Text)
                {
                    if ((text == ".") && (this.Text.Contains(".")))
                    {
                        return false;
                    }
                }
                re = new Regex("[^0-9.-]+");
            }

            return !re.IsMatch(text);
        }
        public decimal DecimalValue
        {
            // Empty or unparsable text reads as 0; HasDecimalValue tells that apart from a real
            // zero.
            get { return ParseDecimalSafe(Text); }
            set { Text = value.ToString(); }
        }

        private decimal ParseDecimalSafe(string text)
        {
            decimal result=0;
            decimal.TryParse(text, out result);
            return result;
        }


        public bool HasDecimalValue
        {
            get
            {
                decimal result = 0;
                return decimal.TryParse(Text, out result);
            }
        }
        /// <summary>
        /// Parses as an integer, so text such as "1.5" reads as 0.
        /// </summary>
        public int IntValue
        {
            get
            {
                int n = 0;
                int.TryParse(Text, out n);
                return n;
            }
            set
            {
                this.Text = value.ToString();
            }
        }
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            if (Focused != null) Focused(this, e);
            _hasFocus = true;
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            if (LostFocus != null) LostFocus(this, e);
            _hasFocus = false;
        }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // With the HideCursor setting on, the box reports itself as a plain element, not
            // through the text box's own automation peer.
            if (ZenbeNia.Properties.Settings.Default.HideCursor) return new FrameworkElementAutomationPeer(this);
            return base.OnCreateAutomationPeer();
        }
    }


}

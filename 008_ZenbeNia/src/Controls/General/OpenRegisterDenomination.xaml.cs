/*
 * A WPF control for one cash denomination shows the formatted value, takes a whole-number count
 * and reports count times value as Total, selecting the input's text whenever it gains focus so
 * typing replaces the old count.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace ZenbeNia.Controls.General
{
    public partial class OpenRegisterDenomination : UserControl
    {
        private decimal _denomination;

        /// <summary>
        /// With this constructor _denomination stays zero, so Total is always 0.
        /// </summary>
        public OpenRegisterDenomination()
        {
            this.InitializeComponent();
        }

        public OpenRegisterDenomination(decimal denomination)
        {
            this.InitializeComponent();

            DenominationLabel.Text = Api.Finance.Format(denomination);
            // The select-all focus handler is attached only in this constructor.
            DenominationInput.GotKeyboardFocus += DenominationInput_GotFocus;

            _denomination = denomination;
        }

        public decimal Total
        {
            get
            {
                // For example, a denomination of 20 with a count of 3 gives 60.
                return _denomination * DenominationInput.IntValue;
            }
        }

        private void DenominationInput_GotFocus(object sender, RoutedEventArgs e)
        {
            DenominationInput.SelectAll();
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);

            DenominationInput.Focus();
            DenominationInput.SelectAll();
        }

        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks while the input already has focus leave its current selection alone.
            if (!DenominationInput.HasFocus)
            {
                DenominationInput.Focus();
                DenominationInput.SelectAll();
            }
        }
    }
}

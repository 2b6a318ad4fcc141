/*
 * Dialog asking how many units of a line to refund, capped at the quantity passed to ShowAsync.
 * Accept is enabled only for a valid quantity, and Enter accepts through the same path. The
 * callback fires at most once per showing.
 */
using ZenbeNia.Api;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Controls.SalesScreen.Refund
{
    public partial class RefundItemSelectQuantity
    {
        // Variables

        private Action<decimal> _done = null;
        private decimal _quantity = 0;

        // Functions

        public RefundItemSelectQuantity()
        {
            // Initialize

            InitializeComponent();
        }

        public void ShowAsync(decimal quantity, Action<decimal> done)
        {
            _done = done;
            _quantity = quantity;

            QuantityInput.Text = quantity.ToStringTrimTrailingZerosV2();

            // Select Text

            QuantityInput.SelectAll();

            // Enable/Disable Buttons

            UpdateQuantityInputEnabled();

            // Show Dialog

            Show(QuantityInput);
        }

        private void QuantityInput_EnterPressed(object sender, EventArgs e)
        {
            if (AcceptButton.IsEnabled)
                AcceptButton_Click(sender, null);
        }

        private void QuantityInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateQuantityInputEnabled();
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // _done is cleared after use, so a second accept, such as Enter followed by a click,
            // does nothing.
            if (_done == null)
                return;

            _done(QuantityInput.DecimalValue);
            _done = null;

            Close();
        }

        private void UpdateQuantityInputEnabled()
        {
            // Skips the update while AcceptButton is not yet set.
            if (AcceptButton == null)
                return;

            decimal quantity;
            // With a limit of 3, "2" enables Accept, while "0", "4" or unparseable text disables
            // it.
            AcceptButton.IsEnabled =
                decimal.TryParse(QuantityInput.Text, out quantity) &&
                quantity <= _quantity &&
                quantity > 0;
        }

        private void DialogCloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

/*
 * Runs a cash-out amount dialog: ShowAsync stores the caller's callback and clears the amount box,
 * and btnSave_Click validates the entry before reporting it. The callback is invoked only when
 * every check passes, and the dialog then closes. Cancelling closes without calling back.
 */
using System;
using System.Windows;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;

namespace ZenbeNia.Controls.SalesScreen
{
    public partial class EftposCashOut
    {
        /// <summary>
        /// Set by ShowAsync before the dialog opens, so the save handler invokes it without a null
        /// check.
        /// </summary>
        private Action<decimal> _done;

        public EftposCashOut()
        {
            InitializeComponent();
        }

        public void ShowAsync(Action<decimal> done)
        {
            _done = done;
            AmountTextBox.Text = string.Empty;
            Show(AmountTextBox);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Zero, negative or empty-parsing amounts are rejected before the drawer balance is
            // consulted.
            if (AmountTextBox.DecimalValue <= decimal.Zero)
            {
                AmountTextBox.Focus();
                ErrorMessageBox.ShowAsync("Cash Out Amount", "Please enter a cash out amount.");
                return;
            }
            if (AmountTextBox.DecimalValue > CashDrawerBalance.ExpectedCash)
            {
                AmountTextBox.Focus();
                ErrorMessageBox.ShowAsync("Cash Out Amount", "The cash drawer does not contain enough cash.");
                return;
            }
            // The digit checks read the decimal's string form, which keeps its scale: 12.30 gives
            // "30", which is accepted; 12.35 gives "35", which is rejected; 12.5 gives "5", which
            // passes.
            var text = AmountTextBox.DecimalValue.ToString();
            if (text.IndexOf(".") != -1)
            {
                var dec = text.Substring(text.IndexOf(".") + 1);
                if (dec.Length > 2)
                {
                    AmountTextBox.Focus();
                    ErrorMessageBox.ShowAsync("Error", "Amount cannot have more than two significant figures.");
                    return;
                }
                if (dec.Length == 2 && !dec.EndsWith("0"))
                {
                    AmountTextBox.Focus();
                    ErrorMessageBox.ShowAsync("Error", "Amount must be a multiple of .10");
                    return;
                }
            }
            _done.Invoke(AmountTextBox.DecimalValue);
            Close();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

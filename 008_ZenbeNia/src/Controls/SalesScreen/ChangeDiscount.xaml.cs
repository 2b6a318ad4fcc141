/*
 * Collects a discount for one product and reports it through a callback. ShowAsync must run first:
 * it stores the callback and the product price, preselects $ or % from the current discount, and
 * shows the remove button only when a discount exists. Accept checks the input and passes a Dollar
 * or Percent result to SetResult. Remove passes a Remove result to SetResult, which invokes the
 * callback once and closes. Cancel closes without calling back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;

namespace ZenbeNia.Controls.SalesScreen
{
    /// <summary>
    /// Interaction logic for ChangeDiscount.xaml
    /// </summary>
    public partial class ChangeDiscount : AsyncDialog
    {
        public enum ChangeDiscountType
        {
            Dollar,
            Percent,
            Remove
        }

        public struct ChangeDiscountResult
        {
            public ChangeDiscountType DiscountType { get; set; }
            public decimal DiscountAmount { get; set; }
        }

        /// <summary>
        /// Set by ShowAsync and cleared once invoked, so each showing reports at most one result.
        /// </summary>
        private Action<ChangeDiscountResult> _done = null;

        /// <summary>
        /// Upper bound for dollar discounts; it stays 0 until ShowAsync sets it.
        /// </summary>
        private decimal _productPrice = 0M;

        const string PercentOff = "%";
        const string DollarOff = "$";

        public ChangeDiscount()
        {
            InitializeComponent();

            sgmtDiscountType.SetItems(PercentOff, DollarOff);
        }

        public void ShowAsync(decimal productPrice, ProductDiscountType discount, decimal discountAmount, Action<ChangeDiscountResult> done)
        {
            _done = done;
            _productPrice = productPrice;

            // With no current discount, no segment is selected, so Accept forces the user to pick
            // $ or % first.
            if (discountAmount == 0M)
            {
                sgmtDiscountType.ActiveSegment = null;
            }
            else
            {
                sgmtDiscountType.ActiveSegment = discount == ProductDiscountType.Percent ? PercentOff : DollarOff;
            }

            RemoveDiscountButton.Visibility = discountAmount > 0M ? Visibility.Visible : Visibility.Collapsed;
            

            // The field is prefilled with the current amount and selected, so typing replaces it.
            txtPrice.Text = discountAmount.ToString();
            txtPrice.SelectAll();

            Show(txtPrice);
        }

        private void SetResult(ChangeDiscountResult result)
        {
            _done?.Invoke(result);
            // Cleared after invoking so no later path can report a second result for this showing.
            _done = null;

            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes without invoking the callback, so the caller receives no result.
            Close();
        }

        private void RemoveDiscountButton_Click(object sender, RoutedEventArgs e)
        {
            SetResult(new ChangeDiscountResult()
            {
                DiscountType = ChangeDiscountType.Remove
            });
        }

        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            if (sgmtDiscountType.ActiveSegment == null)
            {
                ErrorMessageBox.ShowAsync("Discount Error", "Please select $ or percent.");

                txtPrice.Focus();
                return;
            }

            if (txtPrice.HasDecimalValue == false)
            {
                ErrorMessageBox.ShowAsync("Discount Error", "Please enter a number.");

                txtPrice.Focus();
                return;
            }

            // A percent over 100 is rejected and the field is reset to the cap; for example, 150
            // becomes 100 and the dialog stays open.
            if (sgmtDiscountType.ActiveSegment == PercentOff && txtPrice.DecimalValue > 100M)
            {
                ErrorMessageBox.ShowAsync("Discount Error", "Discount cannnot be more than 100%");

                txtPrice.DecimalValue = 100M;
                txtPrice.SelectAll();
                txtPrice.Focus();
                return;
            }

            // A dollar amount is capped at the product price; for example, with a price of 20,
            // entering 25 resets the field to 20.
            if (sgmtDiscountType.ActiveSegment == DollarOff && txtPrice.DecimalValue > _productPrice)
            {
                ErrorMessageBox.ShowAsync("Discount Error", $"Discount cannnot be more than {Finance.Format(_productPrice)}");

                txtPrice.DecimalValue = _productPrice;
                txtPrice.SelectAll();
                txtPrice.Focus();
                return;
            }

            // The null segment was rejected above, so any segment other than DollarOff means
            // Percent.
            SetResult(new ChangeDiscountResult()
            {
                DiscountType = sgmtDiscountType.ActiveSegment == DollarOff ? ChangeDiscountType.Dollar : ChangeDiscountType.Percent,
                DiscountAmount = txtPrice.DecimalValue
            });
        }

        private void txtPrice_EnterPressed(object sender, EventArgs e)
        {
            // Enter runs the same validation; the null event args are never read.
            AcceptButton_Click(sender, null);
        }
    }
}

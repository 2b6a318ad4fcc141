/*
 * Lets the user choose how much of one sale item's remaining quantity to pay for. ShowAsync stores
 * the item and a callback, labels the preset buttons with the remaining amount and its rounded
 * half, third, quarter and fifth, and preloads and focuses the number box with the current
 * PayingFor. Preset buttons go through SetQuantity into the same accept handler as a typed value.
 * That handler validates the value, writes PayingFor, invokes the callback and closes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.ViewModels;

namespace ZenbeNia.Controls.SalesScreen.Payment
{
    /// <summary>
    /// Allows the splitting of an item in quantity amongst people
    /// </summary>
    public partial class ItemSplitQuantity
    {
        #region Fields
        /// <summary>
        /// Set by ShowAsync and read by every click handler, so ShowAsync must run before any
        /// button is used.
        /// </summary>
        private SplitItemSelectionViewModel _item;
        /// <summary>
        /// Runs only after a value passes validation; it is called with a null-conditional, so it
        /// may be null.
        /// </summary>
        private Action _accept;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ItemSplitQuantity"/> class.
        /// </summary>
        public ItemSplitQuantity()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        internal void ShowAsync(SplitItemSelectionViewModel item, Action accept)
        {
            _item = item;
            _accept = accept;

            //Build buttons
            txtRemainingAmount.Text = item.Remaining.ToStringTrimTrailingZeros();
            // The labels are rounded with Finance.Round, the same rounding SetQuantity applies, so
            // a preset button submits the value its label shows.
            txtHalfAmount.Text = (Finance.Round(item.Remaining / 2)).ToStringTrimTrailingZeros();
            txtThirdAmount.Text = (Finance.Round(item.Remaining / 3)).ToStringTrimTrailingZeros();
            txtQuarterAmount.Text = (Finance.Round(item.Remaining / 4)).ToStringTrimTrailingZeros();
            txtFifthAmount.Text = (Finance.Round(item.Remaining / 5)).ToStringTrimTrailingZeros();

            txtTitle.Text = item.Name;
            ItemSplitNumber.Text = item.PayingFor.ToStringTrimTrailingZeros();
            ItemSplitNumber.SelectAll();
            ItemSplitNumber.Focus();

            Show(ItemSplitNumber);
        }

        private void RemainingButton_Click(object sender, RoutedEventArgs e)
        {
            SetQuantity(_item.Remaining);
        }

        private void HalfButton_Click(object sender, RoutedEventArgs e)
        {
            SetQuantity(_item.Remaining / 2);
        }

        private void ThirdButton_Click(object sender, RoutedEventArgs e)
        {
            SetQuantity(_item.Remaining / 3);
        }

        private void QuarterButton_Click(object sender, RoutedEventArgs e)
        {
            SetQuantity(_item.Remaining / 4);
        }

        private void FifthButton_Click(object sender, RoutedEventArgs e)
        {
            SetQuantity(_item.Remaining / 5);
        }
        private void SetQuantity(decimal amount)
        {
            ItemSplitNumber.DecimalValue = Finance.Round(amount);
            ItemSplitNumber.SelectAll();
            // Passes null sender and args, which the accept handler never reads; a preset value
            // still goes through all its checks.
            AccepItemSplitNumberSplit_Click(null, null);
        }
        private void CancelItemNumberSplit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Counts the digits after the invariant-culture decimal point once trailing zeros are
        /// trimmed: 0.250 gives "250", then "25", so 2; 1.00 gives 0; 3 has no point and gives 0.
        /// </summary>
        private static int GetSignificantNumberOfDecimalPlaces(decimal d)
        {
            var s = d.ToString(CultureInfo.InvariantCulture);

            var dot = s.IndexOf(".") + 1;
            return dot == 0 ? 0 : s.Substring(dot).TrimEnd('0').Length;
        }

        private void AccepItemSplitNumberSplit_Click(object sender, RoutedEventArgs e)
        {
            //Value must be more than zero
            if (ItemSplitNumber.DecimalValue <= 0)
            {
                ErrorMessageBox.ShowAsync("Error", "Please enter more than zero.");
                return;
            }

            //Value must be maximum of 2 decimals
            if (GetSignificantNumberOfDecimalPlaces(ItemSplitNumber.DecimalValue) > 2)
            {
                ErrorMessageBox.ShowAsync("Error", "Can only enter two decimal places.\r\n\r\ni.e 0.2 or 0.25 but not 0.255");
                return;
            }

            //Can't be more than the quantity of item
            if (ItemSplitNumber.DecimalValue > _item.QuantityTotal - _item.SaleItem.GetPaid())
            {
                ErrorMessageBox.ShowAsync("Error", _item.SaleItem.GetPaid() + " have been paid for.\r\n\r\nCan only pay for " + (_item.QuantityTotal - _item.SaleItem.GetPaid()));
                return;
            }
            // Reached only when all three checks pass; a rejected value leaves PayingFor unchanged
            // and the dialog open.
            _item.PayingFor = ItemSplitNumber.DecimalValue;
            _accept?.Invoke();
            Close();
        }
        #endregion
    }
}

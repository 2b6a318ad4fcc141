/*
 * Lets the user add, change or remove a sale-level discount or surcharge, as either a percent or a
 * dollar amount. ShowAsync takes the current percent and dollar values plus a callback. It fills
 * the two selectors and the text box from whichever value is nonzero, and treats a negative value
 * as a surcharge. The OK button checks the entry, caps percent values at 100 and reports a
 * ChangeDiscountResult whose amount is negative for a surcharge. Remove reports a Remove result.
 * SetResult calls the callback before Close clears it, so a single dialog session reports at most
 * one result and Cancel reports nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Controls.SalesScreen;
using static ZenbeNia.Controls.SalesScreen.ChangeDiscount;
using ZenbeNia.Controls.General;

namespace ZenbeNia.Controls.Sales_Screen {
    public partial class ChangeSaleDiscount : AsyncDialog {
        
        #region Properties

        /// <summary>
        /// Callback given to ShowAsync; Close sets it to null, so nothing is reported after the
        /// dialog closes.
        /// </summary>
        Action<ChangeDiscountResult> _result;
        /// <summary>
        /// Values the dialog was opened with, where a negative value means a surcharge; they decide
        /// the title and the Remove label.
        /// </summary>
        decimal _previousDiscountPercent;
        decimal _previousDiscountDollars;

        /// <summary>
        /// These strings are both the segment labels and the values compared against ActiveSegment,
        /// so editing one changes the display and every comparison together.
        /// </summary>
        const string DiscountTypePercent = "%";
        const string DiscountTypeDollar = "$";

        const string DiscountTypeSurcharge = "Surcharge";
        const string DiscountTypeDiscount = "Discount";

        #endregion

        #region Initialisation

        public ChangeSaleDiscount() {
            InitializeComponent();

            segmentDiscountAmountType.SetItems(DiscountTypePercent, DiscountTypeDollar);
            segmentDiscountType.SetItems(DiscountTypeSurcharge, DiscountTypeDiscount);

            // Keeps the OK button's Add/Change wording in step with the discount or surcharge
            // choice as the user switches it.
            segmentDiscountType.ActiveSegmentChanged += UpdateOkButton;
        }

        public void ShowAsync(decimal discountPercent, decimal discountDollars, Action<ChangeDiscountResult> result) {
            _previousDiscountPercent = discountPercent;
            _previousDiscountDollars = discountDollars;

            _result = result;
            RemoveDiscountButton.Visibility =
                discountPercent != 0 || discountDollars != 0 ? Visibility.Visible : Visibility.Collapsed;

            // The label reads "Remove Surcharge" only when the previous percent is negative;
            // otherwise it reads "Remove Discount".
            RemoveDiscountButton.Content = "Remove " + (_previousDiscountPercent < 0 ? DiscountTypeSurcharge : DiscountTypeDiscount);

            // The amount-type selector is hidden and set to match the value shown in the text box,
            // so the entered value is read in the same unit.
            segmentDiscountAmountType.Visibility = System.Windows.Visibility.Collapsed;
            // A nonzero dollar value takes priority: percent 10 with dollars 5 opens in dollar
            // mode showing 5.
            segmentDiscountAmountType.ActiveSegment = discountDollars != 0 ? DiscountTypeDollar : DiscountTypePercent;
            // The sign of the displayed value picks the type: dollars -3 selects Surcharge, and
            // the box then shows 3.
            segmentDiscountType.ActiveSegment = (discountDollars != 0 ? discountDollars : discountPercent) < 0 ? DiscountTypeSurcharge : DiscountTypeDiscount;
            if (discountDollars != 0) {
                // Only the magnitude is shown; OkButton_Click reapplies the sign from
                // segmentDiscountType.
                txtPrice.Text = (discountDollars < 0 ? -discountDollars : discountDollars).ToString();
            }
            else {
                txtPrice.Text = (discountPercent < 0 ? -discountPercent : discountPercent).ToString();
            }
            // Selecting the text lets typing replace the old value directly.
            txtPrice.SelectAll();

            UpdateOkButton();

            Show(txtPrice);
        }

        /// <summary>
        /// The title depends on the values the dialog was opened with, while the button wording
        /// follows the type selected now.
        /// </summary>
        void UpdateOkButton() {
            if (_previousDiscountPercent != 0 || _previousDiscountDollars != 0) {
                TitleText.Text = "Update " + (_previousDiscountPercent < 0 ? DiscountTypeSurcharge : DiscountTypeDiscount);
                OkButton.Content = "Change " + (segmentDiscountType.ActiveSegment == DiscountTypeSurcharge ? DiscountTypeSurcharge : DiscountTypeDiscount);
            }
            else {
                TitleText.Text = "Add Discount/Surcharge";
                OkButton.Content = "Add " + (segmentDiscountType.ActiveSegment == DiscountTypeSurcharge ? DiscountTypeSurcharge : DiscountTypeDiscount);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The callback runs before Close because Close clears _result.
        /// </summary>
        private void SetResult(ChangeDiscountResult result) {
            _result?.Invoke(result);
            Close();
        }

        
        private void OkButton_Click(object sender, RoutedEventArgs e) {
            if (!txtPrice.HasDecimalValue) {
                ErrorMessageBox.ShowAsync("Error", "Please enter a number.", null);
                txtPrice.Focus();
                return;
            }

            // Percent discount cannot be > 100

            if (txtPrice.DecimalValue > 100 && segmentDiscountAmountType.ActiveSegment == DiscountTypePercent) {
                // The cap applies only in percent mode, so a $150 discount passes this check.
                ErrorMessageBox.ShowAsync("Error", (segmentDiscountType.ActiveSegment == DiscountTypeSurcharge ? DiscountTypeSurcharge : DiscountTypeDiscount) + " cannnot be more than 100%", null);
                // Resetting to 100 means a second OK with no edit is accepted as 100%.
                txtPrice.DecimalValue = 100;
                txtPrice.SelectAll();
                txtPrice.Focus();
                return;
            }

            // A surcharge of 5 is reported as -5 and a discount of 5 as 5, in the selected unit.
            SetResult(new ChangeDiscountResult {
                DiscountType = segmentDiscountAmountType.ActiveSegment == DiscountTypePercent ? ChangeDiscountType.Percent : ChangeDiscountType.Dollar,
                DiscountAmount = segmentDiscountType.ActiveSegment == DiscountTypeSurcharge ? -txtPrice.DecimalValue : txtPrice.DecimalValue
            });
           
        }

        private void RemoveDiscountButton_Click(object sender, RoutedEventArgs e) {
            SetResult(new ChangeDiscountResult {
                DiscountType = ChangeDiscountType.Remove
            });
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        private void txtPrice_EnterPressed(object sender, EventArgs e) {
            // Enter goes through the same validation as clicking OK.
            OkButton_Click(null, null);
        }

        private void DiscountTypeToggle_Click(object sender, RoutedEventArgs e) {
            txtPrice.Focus();
        }

        #endregion

        /// <summary>
        /// Clearing the callback here is what makes Cancel close without reporting a result.
        /// </summary>
        protected override void Close() {
            _result = null;
            base.Close();
        }

    }
}

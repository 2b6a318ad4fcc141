/*
 * Shows the running totals, payments, cashout and discount or surcharge for the current sale.
 * SetSalesList must be called first: the total properties read the attached sales list, and its
 * ItemsChanged event triggers a refresh. Regular payments are kept in the paymentsList control. A
 * cashout is kept apart in _cashOutAmount and added to Payments as an extra entry. Every mutator
 * ends in UpdateTotals, which rewrites the text blocks and raises TotalsChanged so other screens
 * can follow the new amounts.
 */
using ZenbeNia.Api;
using ZenbeNia.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for PaymentList.xaml
    /// </summary>
    public partial class PaymentList : System.Windows.Controls.UserControl
    {
        public event EventHandler DisplayDiscountDialog;
        public event EventHandler TotalsChanged;

        /// <summary>
        /// Not read anywhere in this class; the sale lines come from _salesList instead.
        /// </summary>
        List<SaleItem> _saleItems = new List<SaleItem>();

        public bool ShowDiscountSurchargeButton { get; set; } = true;

        public PaymentList()
        {
            InitializeComponent();

            // These are made visible here, but UpdateTotals later shows them only when a cashout
            // amount is set.
            cashOutTextBlock.Visibility = Visibility.Visible;
            cashOutAmountTextBlock.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Sign convention: a positive value is a discount and a negative value is a surcharge. At
        /// most one of DiscountPercent and DiscountDollars is non-zero, because each setter zeroes
        /// the other.
        /// </summary>
        public int DiscountPercent { get; private set; }
        public decimal DiscountDollars { get; private set; }

        public decimal SaleTotal
        {
            get
            {
                // Passes zero percent and zero dollars, so this total leaves out the sale-wide
                // discount or surcharge held in DiscountPercent or DiscountDollars.
                return Finance.GetSaleTotal(_salesList.Items, 0, 0);
            }
        }

        public decimal SaleTotalWithoutDiscount
        {
            get
            {
                return Finance.GetSaleTotalWithoutDiscount(_salesList.Items);
            }
        }

        public decimal SaleTotalDiscount
        {
            get
            {
                // Difference between the undiscounted and discounted item totals, so it reflects
                // per-item discounts only and not DiscountPercent or DiscountDollars.
                return SaleTotalWithoutDiscount - SaleTotal;
            }
        }

        public decimal PaidAmount
        {
            get
            {
                // Totals the Payments list, which includes the synthetic cashout entry when one is
                // set.
                return Finance.GetPaymentTotal(Payments);
            }
        }

        public decimal RemainingAmount
        {
            get
            {
                // Unlike SaleTotal, this applies the sale-wide discount or surcharge before
                // subtracting what has been paid.
                return Finance.GetSaleTotal(_salesList.Items, DiscountPercent, DiscountDollars) - PaidAmount;
            }
        }

        public decimal TaxAmount
        {
            get
            {
                return Finance.GetTaxAmount(_salesList.Items, DiscountPercent, DiscountDollars);
            }
        }

        public decimal DiscountAmount
        {
            get
            {
                // Percent takes precedence; a dollar amount is returned unchanged and can be
                // negative for a surcharge.
                if (DiscountPercent != 0)
                {
                    return Finance.GetCustomerCategoryDiscountAmount(_salesList.Items, DiscountPercent);
                }
                else if (DiscountDollars != 0)
                {
                    return DiscountDollars;
                }
                return 0;
            }
        }

        /// <summary>
        /// Null until SetSalesList runs; reading any total before then dereferences null.
        /// </summary>
        SalesList _salesList;

        public void SetSalesList(SalesList salesList)
        {
            _salesList = salesList;
            // Keeps the totals in step with edits to the sale lines without the caller having to
            // call UpdateTotals.
            _salesList.ItemsChanged += SalesList_ItemsChanged;
            UpdateTotals();
        }

        private void SalesList_ItemsChanged(object sender, EventArgs e)
        {
            UpdateTotals();
        }

        /// <summary>
        /// Null means no cashout at all, which hides the cashout row; a value, even 0.00, keeps the
        /// row visible.
        /// </summary>
        decimal? _cashOutAmount = null;

        public decimal CashOutAmount
        {
            get
            {
                return _cashOutAmount ?? 0.00M;
            }
        }

        public List<Payment> Payments
        {
            get
            {
                // A fresh list is built on each read, so changes to the returned list do not
                // affect the control.
                List<Payment> result = new List<Payment>();
                foreach(Payment payment in paymentsList.Items)
                {
                    result.Add(payment);
                }
                if (_cashOutAmount != null)
                {
                    result.Add(new Payment { Type = "cashout", Amount = _cashOutAmount.Value });
                }
                return result;
            }
        }

        public void AddPayment(Payment payment)
        {
            if (payment.Type == "cashout")
            {
                // A cashout never enters paymentsList; a second cashout replaces the first amount
                // instead of adding to it.
                _cashOutAmount = payment.Amount;
            }
            else
            {
                paymentsList.Items.Add(payment);
            }
            UpdateTotals();
        }

        public void RemovePayment(Payment payment)
        {
            if (payment.Type == "cashout")
            {
                _cashOutAmount = 0.00M;
            }
            else
            {
                paymentsList.Items.Remove(payment);
            }
            // Called for both cashout and regular payments, before the totals are refreshed.
            CashDrawerBalance.OnPayment(payment, false);
            UpdateTotals();
        }

        public void AddPayments(List<Payment> payments)
        {
            foreach (Payment payment in payments)
            {
                // Same routing as AddPayment, but the totals are refreshed only once after the
                // whole list is added.
                if (payment.Type == "cashout")
                {
                    _cashOutAmount = payment.Amount;
                }
                else
                {
                    paymentsList.Items.Add(payment);
                }
            }
            UpdateTotals();
        }

        public void ClearPayments()
        {
            _cashOutAmount = null;
            paymentsList.Items.Clear();
            Payments.Clear();
            UpdateTotals();
        }

        public delegate void PaymentDoubleClickedHandler(Payment payment);

        public event PaymentDoubleClickedHandler PaymentClicked;

        private void ListViewItem_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Handles a press on a payment row: it closes the payments popup before raising
            // PaymentClicked, so the handler runs with the popup already shut.
            ListViewItem itm = sender as ListViewItem;
            if (itm != null)
            {
                if (itm.Content is Payment)
                {
                    _puPayments.IsOpen = false;
                    PaymentClicked?.Invoke(itm.Content as Payment);
                }
            }
        }

        public TextBlock ToPayLabel { get; set; }

        public bool HasCashRoundedRemainingAmount
        {
            get
            {
                // in accordance to inculcated rounding method
                if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
                {
                    if (RemainingAmount > 0.02m)
                        return true;
                    else
                        return false;
                }
                else if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10))
                {
                    if (RemainingAmount > 0.05m)
                        return true;
                    else
                        return false;
                }
                else
                {
                    if (RemainingAmount > 0m)
                        return true;
                    else
                        return false;
                }
            }
        }

        public void UpdateTotals()
        {
            paidTextBlock.Text = ZenbeNia.Api.Finance.Format(PaidAmount);
            paidTextBlock.Visibility = VisualHelpers.BoolToVisible(PaidAmount > 0);

            // Once something is paid, the tally moves to the second column so the paid amount can
            // show in the first; otherwise it spans both columns.
            if (PaidAmount > 0)
            {
                Grid.SetColumn(gridTallyContainer, 1);
                Grid.SetColumnSpan(gridTallyContainer, 1);
            }
            else
            {
                Grid.SetColumn(gridTallyContainer, 0);
                Grid.SetColumnSpan(gridTallyContainer, 2);
            }

            gstTextBlock.Text = ZenbeNia.Api.Finance.Format(TaxAmount);
            totalTextBlock.Text = ZenbeNia.Api.Finance.Format(SaleTotal - DiscountAmount);

            if (ToPayLabel != null)
            {
                // Completed, non-refunded recalled sales show the full sale total, completed
                // refunded ones hide the label, and all others show what is still owing. The label
                // stays hidden once nothing is owed.
                if (MainWindow.SalesScreen?.RecallSale != null && MainWindow.SalesScreen.RecallSale.Completed && !MainWindow.SalesScreen.RecallSale.Refunded)
                {
                    ToPayLabel.Text = ZenbeNia.Api.Finance.Format(SaleTotal);
                    ToPayLabel.Visibility = Visibility.Visible;
                }
                else if (MainWindow.SalesScreen?.RecallSale != null && MainWindow.SalesScreen.RecallSale.Completed && MainWindow.SalesScreen.RecallSale.Refunded)
                {
                    ToPayLabel.Visibility = Visibility.Collapsed;
                }
                else
                {
                    ToPayLabel.Text = ZenbeNia.Api.Finance.Format(RemainingAmount);
                    ToPayLabel.Visibility = (RemainingAmount > 0) ? Visibility.Visible : Visibility.Collapsed;
                }
            }

            // Rebuilds the pre-tax, pre-discount amount. For example, with SaleTotal 90, TaxAmount
            // 9 and SaleTotalDiscount 10, the result is 91.
            subTotalTextBlock.Text = ZenbeNia.Api.Finance.Format(this.SaleTotal - this.TaxAmount + SaleTotalDiscount);

            // The discount styling is chosen by the sign of whichever of percent or dollars is
            // set. With neither set, the row becomes an "Add" prompt, or disappears when
            // ShowDiscountSurchargeButton is false.
            if (DiscountPercent > 0 || DiscountDollars > 0)
            {
                if (DiscountPercent > 0)
                    tbTotalDiscount.Text = "Discount (" + DiscountPercent + "%)";
                else
                    tbTotalDiscount.Text = "Discount";

                tbTotalDiscountAmount.Foreground = tbTotalDiscount.Foreground = App.Current.Resources["ActionButtonRed"] as System.Windows.Media.Brush;
                tbTotalDiscountAmount.Visibility = System.Windows.Visibility.Visible;
                tbTotalDiscount.Visibility = System.Windows.Visibility.Visible;
            }
            else if (DiscountPercent < 0 || DiscountDollars < 0)
            {
                if (DiscountPercent < 0)
                    tbTotalDiscount.Text = "Surcharge (" + -DiscountPercent + "%)";
                else
                    tbTotalDiscount.Text = "Surcharge";

                tbTotalDiscountAmount.Foreground = tbTotalDiscount.Foreground = App.Current.Resources["ActionButtonGreen"] as System.Windows.Media.Brush;
                tbTotalDiscountAmount.Visibility = System.Windows.Visibility.Visible;
                tbTotalDiscount.Visibility = Visibility.Visible;
            }
            else
            {
                if (ShowDiscountSurchargeButton)
                {
                    tbTotalDiscount.Text = "Add Discount/Surcharge";
                    tbTotalDiscountAmount.Foreground = tbTotalDiscount.Foreground = App.Current.Resources["AccentColor"] as System.Windows.Media.Brush;
                    // Hidden rather than collapsed, so the amount keeps its space while the prompt
                    // text shows.
                    tbTotalDiscountAmount.Visibility = Visibility.Hidden;
                    tbTotalDiscount.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    tbTotalDiscountAmount.Visibility = Visibility.Collapsed;
                    tbTotalDiscount.Visibility = Visibility.Collapsed;
                }
            }

            if (DiscountAmount == 0)
            {
                tbTotalDiscountAmount.Text = ZenbeNia.Api.Finance.Format(0);
            }
            else
            {
                // A negative amount is a surcharge, shown as "+" before the formatted magnitude;
                // for example, -5 gives "+" followed by the formatted 5.
                tbTotalDiscountAmount.Text = (DiscountAmount < 0 ? "+" : "-") +
                    ZenbeNia.Api.Finance.Format(DiscountAmount < 0 ? -DiscountAmount : DiscountAmount);
            }
            if (SaleTotalDiscount > 0)
            {
                tbDiscount.Text = "- " + ZenbeNia.Api.Finance.Format(SaleTotalDiscount);
                tbDiscount.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                tbDiscount.Text = ZenbeNia.Api.Finance.Format(0.00M);
                tbDiscount.Visibility = System.Windows.Visibility.Collapsed;
            }

            cashOutAmountTextBlock.Text = ZenbeNia.Api.Finance.Format(_cashOutAmount ?? 0.00M);
            cashOutTextBlock.Visibility = VisualHelpers.BoolToVisible(_cashOutAmount != null);
            cashOutAmountTextBlock.Visibility = VisualHelpers.BoolToVisible(_cashOutAmount != null);

            TotalsChanged?.Invoke(this, new EventArgs());
        }

        internal void SetDiscountPercent(int discountPercent)
        {
            // Clearing DiscountDollars keeps the two discount kinds exclusive.
            DiscountPercent = discountPercent;
            DiscountDollars = 0;
            UpdateTotals();
        }

        internal void SetDiscountDollars(decimal discountDollars)
        {
            DiscountPercent = 0;
            DiscountDollars = discountDollars;
            UpdateTotals();
        }

        internal void NewSale()
        {
            // ClearPayments and SetDiscountPercent each refresh the totals, so TotalsChanged fires
            // several times here.
            ClearPayments();
            SetDiscountPercent(0);
            UpdateTotals();
        }

        internal void LoadFromSale(Sale recallSale)
        {
            ClearPayments();
            // Payments are added after the discount is set, and a positive CashOut on the sale
            // then overrides any cashout entry in the payment list.
            SetDiscountPercent(recallSale.DiscountPercent);
            AddPayments(recallSale.Payments);
            if (recallSale.CashOut > 0)
            {
                AddPayment(new Payment() { Amount = recallSale.CashOut, Type = "cashout" });
            }
            UpdateTotals();
        }

        private void Rectangle_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _puPayments.IsOpen = true;
        }

        private void DiscountRectangle_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The discount cannot change while the payment dialog is open, because its amounts
            // depend on the current total.
            if (MainWindow.SalesScreen.paymentDialog.Visibility == Visibility.Visible)
            {
                ErrorMessageBox.ShowAsync("Error",
                    "Please cancel payment to update discount/surcharge.",
                    null);
                return;
            }
            DisplayDiscountDialog?.Invoke(this, new EventArgs());
        }

        public void UpdateCashout(Sale recallSale)
        {
            // Writes 0 when no cashout is set, so the sale never keeps a stale cashout from this
            // control.
            recallSale.CashOut = _cashOutAmount ?? 0M;
        }
    }
}

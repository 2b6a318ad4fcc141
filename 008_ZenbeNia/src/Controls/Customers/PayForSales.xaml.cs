/*
 * Lets staff choose completed sales a customer put on account and pay them off with one payment.
 * ShowAsync builds a view model per qualifying sale and shows the dialog; clicking a sale toggles
 * its selection, and the totals are recomputed from the selected view models. PayButton_Click
 * validates the selection, may ask for one confirmation, then hides this dialog and hands the
 * amount to an EftposCashPayment dialog added to the main window root. OnPayment records the
 * payment, lowers the customer's charge balance, prints and closes with the result, while
 * cancelling the payment returns to the list and the title button closes with null.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Helpers;
using ZenbeNia.Public.Model;
using ZenbeNia.ViewModels;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;

namespace ZenbeNia.Controls.Customers
{
    using CustomerDetails = ZenbeNia.Public.Model.CustomerDetails;
    /// <summary>
    /// Interaction logic for PayForSales.xaml
    /// </summary>
    public partial class PayForSales : AsyncDialog
    {
        Customer _customer;
        CustomerDetails _details;
        EftposCashPayment _paymentDialog;
        Action<CustomerAccountPayment> _done;

        /// <summary>
        /// One view model per qualifying sale, filled by ShowAsync; the handlers and totals all
        /// read it, so ShowAsync must run before them.
        /// </summary>
        CustomerSalePaymentViewModel[] _source;
        public PayForSales()
        {
            InitializeComponent();
        }
        public void ShowAsync(Customer customer, CustomerDetails details, Action<CustomerAccountPayment> done)
        {
            _customer = customer;
            _details = details;
            _done = done;



            // A sale qualifies only if Completed is set and at least one payment has type Account;
            // the == true comparison turns a null Payments list into false.
            _source = details.RecentSales
                .Where(s => s.Completed != null && (s.Payments?.Any(p => p.Type == PaymentType.Account) == true))
                .Select(rs => new CustomerSalePaymentViewModel(new Action(UpdateTotals), rs, details))
                .ToArray();

            // Starting unchecked means the list first shows only unpaid or selected sales.
            ShowPaidSales.IsChecked = false;
            UpdateTotals();
            UpdateSource();

            Show();

        }

        void UpdateSource()
        {


            // Selected sales stay visible whatever the filter, so a chosen sale can't disappear;
            // if IsChecked is null, only selected sales match. Unpaid sales sort before paid ones,
            // then by date.
            var visibleSales = _source.Where(s => s.Paid == ShowPaidSales.IsChecked || s.Selected).OrderBy(rs => rs.Paid).ThenBy(rs => rs.Date).ToArray();

            CustomerSalesList.ItemsSource = visibleSales;
            CustomerSalesList.Visibility = (visibleSales.Length > 0).BoolToVisible();
        }

        private void Setting_CheckChange(object sender, RoutedEventArgs e)
        {
            UpdateSource();
        }

        void UpdateTotals()
        {
            // Sums Total over selected sales, e.g. two selected at 12.50 and 7.50 give 20; the
            // count label reads "1 Sale" or "2 Sales".
            SaleTotalLabel.Text = Api.Finance.Format(_source.Where(s => s.Selected).Sum(s => s.Total));

            int saleCount = _source.Count(s => s.Selected);
            SaleCountLabel.Text = saleCount.ToString() + " Sale" + (saleCount == 1 ? "" : "s");
        }

        private void BtnTitle_Click(object sender, RoutedEventArgs e)
        {

            // The title button acts as cancel, so the callback receives null instead of a payment.
            Close(() => _done?.Invoke(null));
            
        }

        private void SaleButton_Click(object sender, RoutedEventArgs e)
        {
            var vm = (sender as FrameworkElement).DataContext as CustomerSalePaymentViewModel;
            vm.Selected = !vm.Selected;

            // The note is informational only and does not undo the toggle.
            if (vm.NonAccountPaymentsWarning)
            {
                InfoMessageBox.ShowAsync("Please Note", "This sale has payments other than 'Account'.\r\nThey will be excluded from the total.", "Ok", null);
            }
        }

        private void PayButton_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order: empty selection, zero total, then at most one confirmation,
            // with paid sales asked about before non-account payments, so the two prompts never
            // appear together.
            if (_source.Count(s => s.Selected) == 0)
            {
                ErrorMessageBox.ShowAsync("Error", "Please select sales.", null);
                return;
            }

            // The amount is fixed here and captured by the confirmation callbacks, so it reflects
            // the selection at click time.
            decimal amount = _source.Where(s => s.Selected).Sum(s => s.Total);

            if (amount == 0)
            {
                ErrorMessageBox.ShowAsync("Error", "Sales total must be more than zero.", null);
                return;
            }

            if (_source.Any(s => s.Paid && s.Selected))
            {
                ConfirmMessageBox.ShowAsync("Paying For Paid Sale", "You have selected to pay for a sale which has already been paid for. Do you want to continue?", "Pay For Paid Sale", () => ProceedToPayment(amount), null, "Cancel");
                return;
            }

            if (_source.Any(s => s.Selected && s.HasNonAccountPayments))
            {
                ConfirmMessageBox.ShowAsync("Sale With Non Account Payments", "You have selected to pay for a sale which has been partially paid for on account.\r\n\r\nThe total will only include account payments.\r\n\r\nDo you want to continue?", "Continue", () => ProceedToPayment(amount), null, "Cancel");
                return;
            }

            ProceedToPayment(amount);
        }



        void ProceedToPayment(decimal amount)
        {
            // This dialog is hidden rather than closed, so its fields and selection remain for
            // OnPayment or OnPaymentCancel.
            Visibility = Visibility.Collapsed;
            _paymentDialog = new EftposCashPayment() { Visibility = Visibility.Visible };
            MainWindow.Current.AddControlToRoot(_paymentDialog);
            _paymentDialog.ShowChargeAccountPaymentAsync(OnPayment, OnPaymentCancel, amount);
        }

        void OnPaymentCancel()
        {
            MainWindow.Current.RemoveControlFromRoot(_paymentDialog);
            // Back to the sale list, collapsed while the payment dialog was up.
            Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Maps the payment's lower-case type string to the enum; any unlisted, differently cased
        /// or null value becomes Unspecified.
        /// </summary>
        public static PaymentType ConvertPaymentType(Payment payment)
        {
            switch(payment.Type)
            {
                case "cash":
                    return PaymentType.Cash;
                case "eftpos":
                    return PaymentType.Eftpos;
                case "custom":
                    return PaymentType.Custom;
                case "custom2":
                    return PaymentType.Custom2;
                case "custom3":
                    return PaymentType.Custom3;
                case "cheque":
                    return PaymentType.Cheque;
                default:
                    return PaymentType.Unspecified;
            }
        }

        void OnPayment(Payment payment)
        {
            MainWindow.Current.RemoveControlFromRoot(_paymentDialog);
            
            // The sale ids sent here and those put in the result both come from the current
            // selection.
            Service.QueuedApiClientActions.PayChargeAccount(_customer.ID, payment.Amount, _source.Where(s => s.Selected).Select(s => s.SaleId).ToArray(), ConvertPaymentType(payment));

            if(MainWindow.SalesScreen.StaffId.HasValue)
            {
                Service.QueuedApiClientActions.StaffEvent(new StaffEvent()
                {
                    EventType = StaffEventType.PayChargeAccount,
                    StaffId = MainWindow.SalesScreen.StaffId.Value,
                    Information = $"{_customer.Name} - {payment.Amount.ToString("C")}"
                });
            }


            // The balance before deduction is kept for the printout, e.g. 150 owing and a 40
            // payment prints 150 as original and leaves 110.
            decimal originalBalance = _customer.ChargeBalance;

            _customer.ChargeBalance -= payment.Amount;

            // Stored after the local balance change so the stored customer includes this payment.
            BackgroundSync.CustomerSync.Store();

            CustomerAccountPayment result = new CustomerAccountPayment()
            {
                Amount = payment.Amount,
                SaleIds = _source.Where(s => s.Selected).Select(s => s.SaleId).ToArray()
            };

            CashDrawerBalance.OnPayment(payment, true);
            Pages.Printing.CustomerAccountPayment(_customer, originalBalance, payment);

            // Close does nothing while the dialog is collapsed.
            Visibility = Visibility.Visible;
            // The result carries the amount the payment dialog returned, not the selected total.
            Close(() => _done?.Invoke(result));
        }
    }
}

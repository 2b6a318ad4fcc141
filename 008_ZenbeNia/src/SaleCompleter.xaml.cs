/*
 * Shows the sale-complete window after payment. ShowAsync stores the callbacks, sale and table,
 * collects take-away details if they are needed, and prints kitchen and token items; only after
 * that is the window shown and filled by SetupUi. SetupUi starts a one-second countdown whose end
 * runs the same path as the done button, and a mouse press on the grid halts it. OnDone marks the
 * sale completed, submits it, records it as the last completed sale, then emails and prints
 * receipts as chosen before calling the done callback. Undo calls the remove-last-payment callback
 * instead, and both paths clear the callbacks and close the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.Hardware.ModernPrinting;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Sales;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;
using ZenbeNia.Properties;
using Settings = ZenbeNia.Properties.Settings;

namespace ZenbeNia
{
    /// <summary>
    ///     Interaction logic for SaleCompleter.xaml
    /// </summary>
    public partial class SaleCompleter
    {
        /// <summary>
        /// Ticks once a second on the window's dispatcher, and _countdown holds the seconds left
        /// before the sale finishes by itself.
        /// </summary>
        private readonly DispatcherTimer _dt;
        private int _countdown;

        /// <summary>
        /// Set by ShowAsync and cleared by both OnDone and OnRemoveLastPayment, so a later call of
        /// either path invokes nothing.
        /// </summary>
        private Action _done;
        private Action _removeLastPayment;
        private Sale _sale;
        private Table _table;

        public SaleCompleter()
        {
            InitializeComponent();
            _dt = new DispatcherTimer(
                DispatcherPriority.Normal,
                Dispatcher) {Interval = new TimeSpan(0, 0, 1)};
            _dt.Tick += _dt_Tick;
            wbReceipt.LoadCompleted += WbReceipt_LoadCompleted;
            wbReceipt.Navigating += WbReceipt_Navigating;
        }

        private bool AskForReceipt { get; set; }

        /// <summary>
        /// When receipt HTML is displayed, we need to resize it for the content length (which we can only obtain after it is loaded)
        /// Large receipts appear to be clipped.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WbReceipt_Navigating(
            object sender,
            NavigatingCancelEventArgs e)
        {
            // Collapses the browser while a new document loads. LoadCompleted then raises the
            // limit to the real content height.
            wbReceipt.MaxHeight = 0;
        }

        private void WbReceipt_LoadCompleted(
            object sender,
            NavigationEventArgs e)
        {
            try
            {
                // Reads the rendered page height through dynamic access to the HTML document and
                // adds 24 as a margin. If this throws, the error is logged and MaxHeight keeps the
                // zero set in Navigating.
                wbReceipt.MaxHeight = ((dynamic) wbReceipt.Document).Body.parentElement.scrollHeight + 24;
            } catch (Exception ex)
            {
                Log.Exception("WbReceipt_LoadCompleted", ex);
            }
        }

        private void _dt_Tick(
            object sender,
            EventArgs e)
        {
            // Decrements before testing. With a timeout of 3, the first tick shows 2, the second
            // shows 1, and the third reaches 0 and runs the done path instead of updating the
            // label.
            _countdown--;
            if (_countdown == 0)
            {
                // If the email checks fail here, the window stays open but the counter is still
                // stopped below.
                OkButton_Click(this, null);
                StopCounter();
                return;
            }
            UpdateCountdownControls();
        }

        private void StopCounter()
        {
            _dt.Stop();
        }

        private void StartCounter()
        {
            _dt.Start();
            // Each start reloads the full timeout and refreshes the label at once, so the button
            // never shows a stale count.
            _countdown = LocalSettings.Values.CompletedDialogTimeout;
            UpdateCountdownControls();
        }

        private void UpdateCountdownControls()
        {
            btnDone.Content = string.Format(
                "New Sale ({0})",
                _countdown);
        }

        public delegate void PrintKitchenItemsHandler(Sale sale);

        public void OkButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            // Both email checks apply only when email receipt is ticked. A failure shows an error
            // and returns without finishing the sale.
            if (DoEmailReceipt.IsChecked == true && string.IsNullOrEmpty(EmailReceipt.Text))
            {
                ErrorMessageBox.ShowAsync("Email Receipt", "Please enter an email address.");
                return;
            }

            if (DoEmailReceipt.IsChecked == true && !CommonValidation.Email(EmailReceipt.Text, false))
            {
                ErrorMessageBox.ShowAsync("Email Receipt", "Please enter a valid email address.");
                return;
            }

            OnDone();
        }

        private void SetupUi(
            Sale sale,
            bool askPrintReceipt,
            bool askPrintReceiptValue)
        {
            // Undo is shown only when there is a last payment, that payment is not an approved
            // gift card, and it is not an eftpos payment taken through an available, non-manual
            // eftpos provider. Type comparisons ignore case through ToLower.
            UndoButton.Visibility =
                !(EftposProvider.IsAvailable && !EftposProvider.IsManual && sale.Payments.LastOrDefault()?.Type.ToLower() == "eftpos")
                && (sale.Payments.LastOrDefault()?.Type.ToLower() != "giftcardapproved" 
                    && sale.Payments.LastOrDefault() != null)
                    ? Visibility.Visible
                    : Visibility.Collapsed;

            SaleAmount.Text = Finance.Format(
                Finance.GetSaleTotal(
                    sale.Items,
                    sale.DiscountPercent));
            CashOutTextBlock.Visibility = Visibility.Collapsed;
            PaymentsDetails.Text = string.Empty;
            // Prefers RecallId, then ID. If both are null, the nullable's ToString gives an empty
            // string.
            SaleId.Text = (sale.RecallId ?? sale.ID ?? (long?) null).ToString();
            foreach (var payment in sale.Payments)
            {
                // Cash-out payments are shown apart from the list. If there are several, the last
                // amount wins.
                if (payment.Type == "cashout")
                {
                    CashOutTextBlock.Visibility = Visibility.Visible;
                    CashOutAmountTextBlock.Text = Finance.Format(payment.Amount);
                }
                else
                {
                    PaymentsDetails.Text += string.Format(
                        "{0}: {1}\r\n",
                        payment.TypeText,
                        Finance.Format(payment.Amount));
                }
            }
            // Every line ends in "\r\n", so the final two characters are cut. For example, "Cash:
            // X\r\n" becomes "Cash: X".
            if (PaymentsDetails.Text.Length > 2)
            {
                PaymentsDetails.Text = PaymentsDetails.Text.Substring(
                    0,
                    PaymentsDetails.Text.Length - 2);
            }

            PaymentsDetails.Visibility = string.IsNullOrEmpty(PaymentsDetails.Text)
                ? Visibility.Collapsed
                : Visibility.Visible;

            // Receipt
            if (askPrintReceipt)
            {
                DoPrintReceipt.Visibility = Visibility.Visible;
                DoPrintReceipt.IsChecked = askPrintReceiptValue;
            }
            else
            {
                DoPrintReceipt.Visibility = Visibility.Collapsed;
                DoPrintReceipt.IsChecked = false;
            }

            // Prefills the customer's email. It is ticked unless the business settings carry the
            // DoNotResendEmail flag.
            if (sale.GetCustomerUnsafe() != null && !string.IsNullOrEmpty(sale.GetCustomerUnsafe().Email))
            {
                DoEmailReceipt.IsChecked = !BusinessProfile.Settings.HasFlag ( BusinessSettings.DoNotResendEmail);
                EmailReceipt.Text = sale.GetCustomerUnsafe().Email;
                // Places the caret after the prefilled address so typing appends to it.
                EmailReceipt.Select(EmailReceipt.Text.Length, 0);
            }
            else
            {
                DoEmailReceipt.IsChecked = false;
                EmailReceipt.Text = string.Empty;
            }

            AskForReceipt = askPrintReceipt;

            StartCounter();

            // Appends a doPrint script function, which the print button later calls through
            // InvokeScript.
            var html = ModernReceipt.GenerateHtml(sale, true);
            html += "<script> function doPrint() { window.print(); }</script>";
            wbReceipt.NavigateToString(html);
            wbReceiptContainer.Visibility = Visibility.Visible;
            // Sets a right margin equal to the browser width so the dialog sits beside the receipt
            // preview.
            SuccessDialog.Margin = new Thickness(0,0,wbReceipt.Width,0);
        }

        /// <summary>
        /// Any click on the grid cancels auto-completion, and the label drops its count.
        /// </summary>
        private void Grid_MouseDown(
            object sender,
            MouseButtonEventArgs e)
        {
            // reset counter
            btnDone.Content = "New Sale";
            StopCounter();
        }

        internal void ShowAsync(
            Action done,
            Action removeLastPayment,
            Sale sale,
            Table table)
        {
            _done = done;
            _removeLastPayment = removeLastPayment;
            _sale = sale;
            _table = table;

            _sale.EnsureRecalId();

            // For take-away without details, the details dialog comes first and kitchen printing
            // waits for its callback. The return stops printing from running twice.
            if (MainWindow.SalesScreen.SelectedDiningChoice == DiningChoice.TakeAway
                && sale.TakeAwayDetails == null)
            {
                MainWindow.SalesScreen.TakeAwayCreateDialog.ShowAsync(
                    sale,
                    () => MainWindow.SalesScreen.PrintKitchenAndTokenItems(OnCompleteKitchenPrint, sale, table));
                return;
            }
                
            MainWindow.SalesScreen.PrintKitchenAndTokenItems(OnCompleteKitchenPrint, sale, table);
        }

        private void OnCompleteKitchenPrint()
        {
            Show();
            // Values 0 and 1 show the print checkbox, pre-ticked or not, and any unknown value
            // acts as 1. Value 2 prints now and passes false, which also unticks the checkbox so
            // OnDone cannot print a second time. Value 3 neither shows nor prints.
            switch (Settings.Default.Receipt_PrintOnSale)
            {
                case 0: // ask - pre-check
                    SetupUi(_sale, true, true);
                    break;
                case 1: // ask - pre-uncheck
                default:
                    SetupUi(_sale, true, false);
                    break;
                case 2: // print receipt
                    PrintReceipt(_sale);
                    SetupUi(_sale, false, true);
                    break;
                case 3: // don't print
                    SetupUi(_sale, false, false);
                    break;
            }
        }

        private void OnDone()
        {
            StopCounter();
            // The sale is marked completed before submission, so the submitted sale carries that
            // state.
            _sale.Completed = true;
            BackgroundSaleSync.SubmitAsync(_sale);

            LastCompletedSaleHolder.Set(_sale);

            if (DoEmailReceipt.IsChecked == true)
            {
                SendEmailReceipt(_sale, EmailReceipt.Text);
            }

            // Requires the box to be visible too, so a hidden box never triggers printing.
            if (DoPrintReceipt.IsChecked == true && DoPrintReceipt.Visibility == Visibility.Visible)
            {
                PrintReceipt(_sale);
            }

            _done?.Invoke();
            _done = null;
            _removeLastPayment = null;
            Close();
        }

        private void OnRemoveLastPayment()
        {
            StopCounter();
            _removeLastPayment?.Invoke();
            _done = null;
            _removeLastPayment = null;
            Close();
        }

        internal static void SendEmailReceipt(
            Sale sale,
            string email)
        {
            // An empty address ends the call without building or queuing anything.
            if (string.IsNullOrEmpty(email))
            {
                return;
            }
          
            var html = ModernReceipt.GenerateHtml(
                sale,
                true);

            Service.QueuedApiClientActions.EmailHtmlReceipt(email, html);
        }

        internal static void PrintReceipt(Sale sale)
        {
            // Copy counts below 1 are raised to 1. For example, 0 prints one copy and 3 prints
            // three.
            for (var i = 0; i < (Settings.Default.Receipt_PrintCopies < 1
                    ? 1
                    : Settings.Default.Receipt_PrintCopies);
                i++)
            {
                ModernReceipt.PrintHtmlReceipt(sale);
            }
        }

        private void WebBrowserPrintButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            StopCounter();
            try
            {
                // Runs the script appended in SetupUi, and any script failure is ignored.
                wbReceipt.InvokeScript("doPrint");
            } catch
            {
                
            }
        }

        private void TextBlock_MouseDown(
            object sender,
            MouseButtonEventArgs e)
        {
            SaleId.SelectAll();
            SaleId.Focus();
        }

        private void DoEmailReceipt_Click(
            object sender,
            RoutedEventArgs e)
        {
            if (DoEmailReceipt.IsChecked == true)
            {
                EmailReceipt.Focus();
            }
        }

        private void UndoPaymentButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            OnRemoveLastPayment();
        }

        private void EmailReceipt_OnEnterPressed(object sender, EventArgs e)
        {
            // Pressing Enter in the email box goes through the same validation and completion as
            // the done button.
            OkButton_Click(sender, null);
        }
    }
}

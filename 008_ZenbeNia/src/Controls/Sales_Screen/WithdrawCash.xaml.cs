/*
 * Runs a dialog that moves cash into or out of the till as a petty-cash deposit, a petty-cash
 * withdrawal or an EFTPOS cash-out. ShowAsync resets the inputs and restores the last chosen
 * method, and UpdateDone re-evaluates the action button whenever the method, amount or note
 * changes. WithdrawButton_Click validates the amount and builds a CashWithdrawal record; for
 * EFTPOS it waits for the terminal or a manual confirmation first. ProcessWithdrawal then queues
 * the record, adjusts the drawer balance, opens the cash box and switches to the completion view.
 * Close saves the selected method for the next opening.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Service;

namespace ZenbeNia.Controls.Sales_Screen {
    /// <summary>
    ///     Interaction logic for WithDrawCash.xaml
    /// </summary>
    public partial class WithdrawCash : AsyncDialog {
        /// <summary>
        /// Staff id supplied by ShowAsync and copied into every withdrawal record built here; it
        /// may be null.
        /// </summary>
        private int? _staffId;

        public WithdrawCash() {
            InitializeComponent();
            cbMethod.SelectionChanged += (s, e) => UpdateDone();
            txtWidthdraw.TextChanged += (s, e) => UpdateDone();
            txtNote.TextChanged += (s, e) => UpdateDone();
        }

        public void ShowAsync(int? staffId) {
            _staffId = staffId;
            cbMethod.SelectedIndex = 0;
            txtWidthdraw.DecimalValue = 0;
            txtWidthdraw.SelectAll();
            txtNote.Text = string.Empty;
            cbMethod.SelectedIndex = LocalSettings.Values.CashInOut;

            // Called explicitly because the assignments above raise no change event when a value
            // is already what it is set to, so the button could otherwise keep a stale state.
            UpdateDone();
            WithdrawStartContainer.Visibility = Visibility.Visible;
            WithdrawCompleteContainer.Visibility = Visibility.Collapsed;
            // The EFTPOS cash-out item and its separator are shown only when the business profile
            // has both the Eftpos and EftposWithCash payment flags.
            cbiEftposCashOutSepartor.Visibility =
            cbiEftposOut.Visibility =
                VisualHelpers.BoolToVisible(BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Eftpos) &&
                                            BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.Eftpos) &&
                                            BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.EftposWithCash));
            Show(txtWidthdraw);
            MainWindow.SalesScreen.ShowKeyboard();
        }

        protected override void Close() {
            base.Close();
            // Persisting the selected index is what lets the next ShowAsync reopen on the same
            // method.
            LocalSettings.Update(s => s.CashInOut = cbMethod.SelectedIndex);
            MainWindow.SalesScreen.HideKeyboard();
        }

        /// <summary>
        /// Deposits and petty withdrawals need a positive amount and a non-empty note, while EFTPOS
        /// cash-out needs only a positive amount. Any other selection, such as the separator or
        /// nothing, leaves the button disabled.
        /// </summary>
        private void UpdateDone() {
            if (cbMethod.SelectedItem == cbiPettyIn) {
                btnWithdraw.Content = "Deposit";
                btnWithdraw.IsEnabled = txtWidthdraw.DecimalValue > 0 && !string.IsNullOrEmpty(txtNote.Text);
            } else if (cbMethod.SelectedItem == cbiPettyOut) {
                btnWithdraw.Content = "Withdraw";
                btnWithdraw.IsEnabled = txtWidthdraw.DecimalValue > 0 && !string.IsNullOrEmpty(txtNote.Text);
            } else if (cbMethod.SelectedItem == cbiEftposOut) {
                btnWithdraw.Content = "Withdraw";
                btnWithdraw.IsEnabled = txtWidthdraw.DecimalValue > 0;
            } else {
                btnWithdraw.Content = "Withdraw";
                btnWithdraw.IsEnabled = false;
            }
        }

        private void BtnTitle_OnClick(object sender, RoutedEventArgs e) {
            Close();
        }

        private void WithdrawButton_Click(object sender, RoutedEventArgs e) {
            // Only outgoing cash is capped at the expected drawer balance; deposits are not
            // checked.
            if(cbMethod.SelectedItem == cbiPettyOut || cbMethod.SelectedItem == cbiEftposOut) {
                if(txtWidthdraw.DecimalValue > CashDrawerBalance.ExpectedCash) {
                    ErrorMessageBox.ShowAsync("Error", "Amount cannot be greater than cash drawer balance.");
                    return;
                }
            }

            // Check whether it's to the nearest 10 cents
            string strDecimal = txtWidthdraw.DecimalValue.ToString();

            // The fraction digits follow the decimal's scale: 12.35 gives "35", which is rejected
            // as not a multiple of .10; 12.30 gives "30" and 12.3 gives "3", both accepted; 12.305
            // gives three digits and is rejected.
            if(strDecimal.IndexOf(".") != -1) {
                string strPart = txtWidthdraw.DecimalValue.ToString().Substring(strDecimal.IndexOf(".") + 1);

                if(strPart.Length > 2) {
                    ErrorMessageBox.ShowAsync("Error", "Amount cannot have more than two significant figures.");
                    return;
                }

                if(strPart.Length == 2 && !strPart.EndsWith("0")) {
                    ErrorMessageBox.ShowAsync("Error", "Amount must be a multiple of .10");
                    return;
                }
            }

            // Staff, note, machine and UTC time are set here; amount and type depend on the method
            // chosen below.
            var withdrawal = new CashWithdrawal {StaffId = _staffId, Notes = txtNote.Text, PointId = MachineId.Get(), Date = DateTime.UtcNow};

            if(cbMethod.SelectedItem == cbiPettyIn) {
                // A deposit is stored as a negative withdrawal, and ProcessWithdrawal likewise
                // passes the negated amount to the drawer balance.
                withdrawal.Amount = -txtWidthdraw.DecimalValue;
                withdrawal.WithdrawalType = CashWidthDrawalType.Petty;

                CompleteTitle.Text = "Cash In";
                txtWithdrawCompletLabel.Text = "Cash To Deposit";
                txtWithdrawCompleteAmount.Text = Finance.Format(txtWidthdraw.DecimalValue);
            } else if(cbMethod.SelectedItem == cbiPettyOut) {
                withdrawal.Amount = txtWidthdraw.DecimalValue;
                withdrawal.WithdrawalType = CashWidthDrawalType.Petty;

                CompleteTitle.Text = "Cash Out";
                txtWithdrawCompletLabel.Text = "Cash To Withdraw";
                txtWithdrawCompleteAmount.Text = Finance.Format(txtWidthdraw.DecimalValue);
            } else if(cbMethod.SelectedItem == cbiEftposOut) {
                withdrawal.Amount = txtWidthdraw.DecimalValue;
                withdrawal.WithdrawalType = CashWidthDrawalType.Eftpos;

                CompleteTitle.Text = "EFTPOS Cash Out";
                txtWithdrawCompletLabel.Text = "Give Cash To Customer";
                txtWithdrawCompleteAmount.Text = Finance.Format(txtWidthdraw.DecimalValue);

                // Starts a terminal transaction with a zero purchase and the cash-out amount. On
                // success, ProcessWithdrawal is posted through the Dispatcher so its UI changes
                // run on the dialog's thread; on failure nothing happens and the entry view stays
                // open.
                if(EftposProvider.IsAvailable && EftposProvider.AllowsCashoutWithoutPurchase) {
                    EftposProvider.StartTransaction(0, withdrawal.Amount, () => { Dispatcher.BeginInvoke((Action) (() => { ProcessWithdrawal(withdrawal); })); }, () => { });
                } else {
                    // Without a suitable terminal, staff confirm the result by hand, and choosing
                    // Declined processes nothing.
                    ConfirmMessageBox.ShowAsync("EFTPOS Cash Out", "Eftpos amount " + Finance.Format(txtWidthdraw.DecimalValue) + " accepted?", "Accepted", () => { ProcessWithdrawal(withdrawal); }, null, "Declined");
                }

                // Returns so that an EFTPOS cash-out is processed only from the callbacks above,
                // never directly.
                return;
            }

            ProcessWithdrawal(withdrawal);
        }

        /// <summary>
        /// The method and amount are read again from the controls at call time rather than from the
        /// record. EFTPOS cash-out is recorded as a "cashout" payment instead of a drawer
        /// withdrawal.
        /// </summary>
        private void ProcessWithdrawal(CashWithdrawal withdrawal) {
            QueuedApiClientActions.CashWithdrawal(withdrawal);

            if(cbMethod.SelectedItem == cbiPettyIn) {
                CashDrawerBalance.Widthdraw(-txtWidthdraw.DecimalValue);
            } else if(cbMethod.SelectedItem == cbiPettyOut) {
                CashDrawerBalance.Widthdraw(txtWidthdraw.DecimalValue);
            } else if(cbMethod.SelectedItem == cbiEftposOut) {
                CashDrawerBalance.OnPayment(new Payment { Type = "cashout", Amount = txtWidthdraw.DecimalValue }, true);
            }
            CashBox.Open();

            WithdrawStartContainer.Visibility = Visibility.Collapsed;
            WithdrawCompleteContainer.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Enter in the amount field moves focus to the note, which petty-cash methods require.
        /// </summary>
        private void TxtWidthdraw_OnEnterPressed(object sender, EventArgs e) {
            txtNote.Focus();
        }

        private void DoneWithdraw_OnClick(object sender, RoutedEventArgs e) {
            Close();
        }
    }
}

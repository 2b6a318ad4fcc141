/*
 * Runs the cash drawer dialog in two modes. On sign-in it takes an opening float and opens the
 * drawer after a three-second countdown. On sign-out it shows the session totals, opens the drawer
 * at once and takes the counted cash. Button and Enter handlers set _result, which is read after
 * ShowDialog returns, and only true records anything. The float is queued to the API and passed to
 * CashDrawerBalance.Start, while the count is posted through an AsyncActionDialog whose reply goes
 * to CashDrawerBalance.Finish.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Service;

namespace ZenbeNia.Controls.Sales_Screen
{
    /// <summary>
    /// Interaction logic for CashDrawer.xaml
    /// </summary>
    public partial class CashDrawer
    {
        /// <summary>
        /// Dialog outcome handed to ShowDialog by reference: null while pending, true when
        /// accepted, false when dismissed or closed later.
        /// </summary>
        private bool? _result;
        private decimal _amountResult;
        private int _cashDrawerCountdown;
        /// <summary>
        /// Kept from ShowOnSignOut so btnClear_Click can put the staff id into the ClosingBalance
        /// it posts.
        /// </summary>
        private int? _closingStaffId;

        /// <summary>
        /// Server reply from the closing call, set only by the success callback in btnClear_Click
        /// and passed on to CashDrawerBalance.Finish.
        /// </summary>
        private ClosingBalanceResult _closingResult;

        public CashDrawer()
        {
            InitializeComponent();
        }

        public void ShowOnSignIn(int? staffId, string staffName)
        {
            if (!ZenbeNia.Helpers.CashDrawerBalance.CanStart) return;

            txtFloat.Text = "0.00";
            txtFloat.SelectAll();
            OpeningContainer.Visibility = Visibility.Visible;
            ClosingContainer.Visibility = Visibility.Collapsed;
            // Gives three one-second ticks: the label shows 3, then 2, then 1, and the third tick
            // brings the count to 0 and opens the drawer.
            _cashDrawerCountdown = 3;

            UpdateCountdownLabel();
            new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, OpenCashDrawerTimerTick, Dispatcher).Start();
            this.ShowDialog(txtFloat, ref _result);

            // Any outcome other than true, including a result still null, records no opening
            // balance.
            if (_result == true)
            {
                QueuedApiDelegate.CashDrawerStartingBalance(new StartingBalance()
                {
                    StaffId = staffId,
                    Cash = txtFloat.DecimalValue,
                    Date = DateTime.UtcNow,
                    PointName = Properties.Settings.Default.MachineName,
                    PointId = MachineId.Get(),
                    StoreId = GetStoreId()
                });
                ZenbeNia.Helpers.CashDrawerBalance.Start(staffName, txtFloat.DecimalValue);
            }
        }

        private int? GetStoreId()
        {
            // A StoreID of 0 and the main store's id both give null, so only other stores are
            // sent; an id such as 7 is returned as is.
            if (Properties.Settings.Default.StoreID == 0) return null;

            if (Properties.Settings.Default.StoreID == Public.Model.Store.MainStore.Id) return null;

            return Properties.Settings.Default.StoreID;
        }

        public bool ShowOnSignOut(int? staffId, string staffName)
        {
            // With no session to finish it returns true without showing anything, the same value
            // it returns after the dialog.
            if (!ZenbeNia.Helpers.CashDrawerBalance.CanFinish) return true;

            _closingStaffId = staffId;
            OpeningContainer.Visibility = Visibility.Collapsed;
            ClosingContainer.Visibility = Visibility.Visible;
            txtStartingBalance.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.StartingBalance);
            txtEftposSales.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.EftposSales);
            txtCashSales.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.CashSales);
            txtCashRefunds.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.CashRefunds);
            txtExpected.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.ExpectedCash);
            txtEftposCashOut.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.EftposCashout);
            // The cash-out and withdrawal rows are shown only when their amount is above zero.
            txtEftposCashOut.Visibility = ZenbeNia.Helpers.CashDrawerBalance.EftposCashout > 0
                ? Visibility.Visible
                : Visibility.Collapsed;
            txtEftposRefunds.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.EftposRefunds);

            txtCashWithdrawals.Text = Finance.Format(ZenbeNia.Helpers.CashDrawerBalance.CashWithdrawals);
            txtCashWithdrawals.Visibility = ZenbeNia.Helpers.CashDrawerBalance.CashWithdrawals > 0
                ? Visibility.Visible
                : Visibility.Collapsed;

            // btnClear is enabled only by txtClosingFloat_TextChanged, once this text holds a
            // decimal value.
            txtClosingFloat.Text = string.Empty;
            
            // When HideCashRegisterExptectedAmount is set, the expected section is hidden and the
            // input is labelled Cash Balance instead of Actual Balance.
            ExpectedContainer.Visibility = VisualHelpers.BoolToVisible(!BusinessProfile.StaffPermissions.HideCashRegisterExptectedAmount);
            ActualCashLabel.Text = BusinessProfile.StaffPermissions.HideCashRegisterExptectedAmount
                ? "Cash Balance"
                : "Actual Balance";

            // Unlike sign-in, the drawer opens straight away with no countdown.
            CashBox.Open();

            this.ShowDialog(txtClosingFloat, ref _result);

            if (_result == true)
            {
                ZenbeNia.Helpers.CashDrawerBalance.Finish(staffName, txtClosingFloat.DecimalValue,_closingResult);
            }

            return true;
        }

        private void UpdateCountdownLabel()
        {
            ucInfo.Content = "Cash drawer onpening in " + _cashDrawerCountdown + "...";
            ucInfo.Visibility = Visibility.Visible;
        }

        private void OpenCashDrawerTimerTick(object sender, EventArgs args)
        {
            _cashDrawerCountdown--;

            // The timer is reached through sender because ShowOnSignIn keeps no reference to it;
            // stopping and unhooking it ends the countdown.
            if (_cashDrawerCountdown <= 0)
            {
                (sender as DispatcherTimer).Stop();
                (sender as DispatcherTimer).Tick -= OpenCashDrawerTimerTick;
                ucInfo.Visibility = Visibility.Hidden;

                CashBox.Open();
            }
            else
            {
                UpdateCountdownLabel();
            }
        }


        private void txtAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged can fire while the XAML is still loading, before btnAccept has been
            // connected.
            if (btnAccept == null)
                return;

            btnAccept.IsEnabled = txtFloat.HasDecimalValue;
        }

        private void btnAccept_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // An amount that is not a valid decimal leaves _result unchanged, so the dialog stays
            // pending.
            if (txtFloat.HasDecimalValue)
            {
                _amountResult = txtFloat.DecimalValue;
                _result = true;
            }
        }


        private void txtAmount_EnterPressed(object sender, EventArgs e)
        {
            if (btnAccept.IsEnabled == false) return;
            btnAccept_Click(sender, null);
        }

        public void Close()
        {
            _result = false;
        }

        private void btnClearLater_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _result = false;
        }

        private void btnClear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Written by the Action callback and read by ActionSuccess, since both lambdas close
            // over this local.
            ClosingBalanceResult closingResult = null;

            // Snapshot of the session totals and the counted cash, taken before the asynchronous
            // call starts.
            var closingBalance = new ClosingBalance()
            {
                StaffId = _closingStaffId,
                CashSales = ZenbeNia.Helpers.CashDrawerBalance.CashSales,
                ExpectedCash = ZenbeNia.Helpers.CashDrawerBalance.ExpectedCash,
                ActualCash = txtClosingFloat.DecimalValue,
                CashRefunds = ZenbeNia.Helpers.CashDrawerBalance.CashRefunds,
                EftpoRefunds = ZenbeNia.Helpers.CashDrawerBalance.EftposRefunds,
                Eftpos = ZenbeNia.Helpers.CashDrawerBalance.EftposSales,
                EftposCashout = ZenbeNia.Helpers.CashDrawerBalance.EftposCashout,
                CustomSales = ZenbeNia.Helpers.CashDrawerBalance.CustomSales,
                Custom2Sales = ZenbeNia.Helpers.CashDrawerBalance.Custom2Sales,
                Custom3Sales = ZenbeNia.Helpers.CashDrawerBalance.Custom3Sales,
                Date = DateTime.UtcNow,
                PointName = Properties.Settings.Default.MachineName,
                PointId = MachineId.Get(),
                StoreId = GetStoreId()
            };


            // No failure callback is given, so this control sets nothing on _result when the call
            // fails.
            new AsyncActionDialog
            {
                ActionMessage = "Closing Register",
                FailureMessage = "Failed To Close Register",
                CancelButton = "Close Later",
                HideElement = ClosingContainer,
                Action = () =>
                {
                    closingResult = ApiDelegate.CashDrawerClosingBalance(closingBalance);
                },
                ActionCancel = () =>
                {
                    // Close Later dismisses the dialog without finishing the session.
                    _result = false;
                },
                ActionSuccess = () =>
                {
                    _closingResult = closingResult;
                    _result = true;
                }
            }.Act();
        }

        private void txtClosingFloat_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (btnClear == null)
                return;

            btnClear.IsEnabled = txtClosingFloat.HasDecimalValue;
        }

        private void TxtClosingFloat_OnEnterPressed(object sender, EventArgs e)
        {
            if (btnClear.IsEnabled) btnClear_Click(sender, null);
        }

        private void TxtFloat_OnEnterPressed(object sender, EventArgs e)
        {
            if (btnAccept.IsEnabled) btnAccept_Click(sender, null);
        }

        public void Cancel()
        {
            // Only a pending result becomes false, so a result that was already accepted is kept.
            if (!_result.HasValue)
                _result = false;
        }
    }
}

/*
 * Shows the end-of-shift cash drawer summary from CashDrawerBalance, opens the cash box and asks
 * for the counted cash. It then submits a ClosingBalance to the API and marks the drawer finished.
 * ShowCloseRegisterAsync stores the staff details and the done callback that later steps rely on;
 * the counted amount comes from txtClosingFloat, typed directly or filled in by the Calculate
 * dialog. Submitting runs through an AsyncActionDialog whose success path and "Close Later" path
 * both invoke the done callback, while the go-back button closes without invoking it.
 */
#region

using ZenbeNia.Api;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Properties;
using Settings = ZenbeNia.Properties.Settings;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Service;
using System;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace ZenbeNia.Controls.SalesScreen.Register
{
    public partial class CloseRegister : AsyncDialog
    {
        private int? _staffId;
        private string _staffName;
        private Action _closeRegisterDone;

        public CloseRegister()
        {
            InitializeComponent();
        }

        public void ShowCloseRegisterAsync(int? staffId, string staffName, bool canCloseLater, Action done)
        {
            // When the balance cannot be finished, the caller is told to carry on at once: no
            // fields are stored, the cash box stays shut and the dialog is never shown.
            if ( !CashDrawerBalance.CanFinish )
            {
                done?.Invoke();
                return;
            }

            // The calculator overlay starts hidden on every show and only appears through
            // CalculateCloseButton_Click.
            CalculateDialog.Visibility = Visibility.Collapsed;

            _staffId = staffId;
            _staffName = staffName;
            _closeRegisterDone = done;

            txtStartingBalance.Text = Finance.Format(CashDrawerBalance.StartingBalance);

            txtEftposSales.Text = Finance.Format(CashDrawerBalance.EftposSales);
            txtCashSales.Text = Finance.Format(CashDrawerBalance.CashSales);
            txtCashRefunds.Text = Finance.Format(CashDrawerBalance.CashRefunds);
            txtExpected.Text = Finance.Format(CashDrawerBalance.ExpectedCash);

            txtEftposCashOut.Text = Finance.Format(CashDrawerBalance.EftposCashout);
            // Cash-out, withdrawals and account sales rows appear only for amounts above zero, so
            // a zero or negative value hides them.
            txtEftposCashOut.Visibility = CashDrawerBalance.EftposCashout > 0 ? Visibility.Visible : Visibility.Collapsed;

            txtEftposRefunds.Text = Finance.Format(CashDrawerBalance.EftposRefunds);

            txtCashWithdrawals.Text = Finance.Format(CashDrawerBalance.CashWithdrawals);
            txtCashWithdrawals.Visibility = CashDrawerBalance.CashWithdrawals > 0 ? Visibility.Visible : Visibility.Collapsed;

            AccountPaymentAmount.Text = Finance.Format(CashDrawerBalance.CustomerAccountSales);
            AccountPaymentAmount.Visibility = CashDrawerBalance.CustomerAccountSales > 0 ? Visibility.Visible : Visibility.Collapsed;

            SetCustom(CustomPaymentName, CustomPaymentAmount, CashDrawerBalance.CustomSales, BusinessProfile.CustomPaymentName); 
            SetCustom(CustomPayment2Name, CustomPayment2Amount, CashDrawerBalance.Custom2Sales, BusinessProfile.CustomPayment2Name);
            SetCustom(CustomPayment3Name, CustomPayment3Amount, CashDrawerBalance.Custom3Sales, BusinessProfile.CustomPayment3Name);

            // Cleared so that a count from a previous close never carries over into this one.
            txtClosingFloat.Text = string.Empty;
            
            btnClearLater.Visibility = canCloseLater.BoolToVisible();
            ExpectedContainer.Visibility = (!BusinessProfile.StaffPermissions.HideCashRegisterExptectedAmount).BoolToVisible();
            ActualCashLabel.Text = BusinessProfile.StaffPermissions.HideCashRegisterExptectedAmount ? "Cash Balance" : "Actual Balance";

            CashBox.Open();

            Show(txtClosingFloat);
        }

        /// <summary>
        /// Unlike the rows above, custom payment rows are shown for any non-zero amount, including
        /// negatives: 0 hides both labels, while -5 shows them.
        /// </summary>
        private void SetCustom(TextBlock nameLabel, TextBlock amountLabel, decimal amount, string name)
        {
            nameLabel.Visibility = amountLabel.Visibility = (amount != 0).BoolToVisible();
            nameLabel.Text = name;
            amountLabel.Text = Finance.Format(amount);
        }

        /// <summary>
        /// Shared by the "Close Later" button and the async dialog's cancel, so the caller
        /// continues even though no successful close was confirmed.
        /// </summary>
        private void CloseLater()
        {
            _closeRegisterDone?.Invoke();
            Close();
        }

        private void CloseRegisterButton_Click(object sender, RoutedEventArgs e)
        {
            // Launch a thread to close the cash drawer!
            // _closeRegisterDone if successful
            var closingBalance = new ClosingBalance
            {
                StaffId = _staffId,
                CashSales = CashDrawerBalance.CashSales,
                ExpectedCash = CashDrawerBalance.ExpectedCash,
                ActualCash = txtClosingFloat.DecimalValue,
                CashRefunds = CashDrawerBalance.CashRefunds,
                EftpoRefunds = CashDrawerBalance.EftposRefunds,
                Eftpos = CashDrawerBalance.EftposSales,
                EftposCashout = CashDrawerBalance.EftposCashout,
                CustomSales = CashDrawerBalance.CustomSales,
                Custom2Sales = CashDrawerBalance.Custom2Sales,
                Custom3Sales = CashDrawerBalance.Custom3Sales,
                CustomerAccountSales = CashDrawerBalance.CustomerAccountSales,
                Date = DateTime.UtcNow,
                PointName = LocalSettings.Values.PointName,
                PointId = MachineId.Get(),
                StoreId = GetStoreId()
            };

            // The ClosingBalance is filled in before this dialog starts, so it records the drawer
            // figures, the typed cash and the UTC time as they were at the click; the action only
            // sends it.
            var asyncDialog = new AsyncActionDialog
            {
                ActionMessage = "Closing Register",
                FailureMessage = "Failed To Close Register",
                CancelButton = "Close Later",
                HideElement = ClosingContainer,
                Action = () =>
                {
                    var result = ApiDelegate.CashDrawerClosingBalance(closingBalance);
                    // Finish is reached only if the API call returns without throwing; the
                    // returned result is passed on together with the staff name and the counted
                    // cash.
                    CashDrawerBalance.Finish(_staffName, closingBalance.ActualCash, result);
                },
                ActionCancel = CloseLater,
                ActionSuccess = () =>
                {
                    // Success notifies the caller before closing, matching the order used by
                    // CloseLater.
                    _closeRegisterDone?.Invoke();
                    Close();
                }
            };

            asyncDialog.Act();
        }

        private void txtClosingFloat_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The handler can run before CloseRegisterButton has been assigned, so it does nothing
            // until then.
            if (CloseRegisterButton == null)
            {
                return;
            }
            // Enabled only while the box parses as a decimal, which gates both the button and the
            // Enter shortcut below.
            CloseRegisterButton.IsEnabled = txtClosingFloat.HasDecimalValue;
        }

        private void TxtClosingFloat_OnEnterPressed(object sender, EventArgs e)
        {
            if ( CloseRegisterButton.IsEnabled )
            {
                // Passes null event args, which the click handler never reads.
                CloseRegisterButton_Click(sender, null);
            }
        }
        /// <summary>
        /// Maps the configured store to the StoreId that is sent: both 0 and the main store's ID
        /// become null, and any other ID is sent unchanged, so 7 stays 7 when the main store's ID
        /// differs.
        /// </summary>
        private int? GetStoreId()
        {
            if (Settings.Default.StoreID == 0)
            {
                // 0 (no set store) or 1 (main store) mean the same thing...
                return null;
            }

            if (Settings.Default.StoreID == Store.MainStore.ID)
            {
                return null;
            }

            return Settings.Default.StoreID;
        }

        private void btnClearLater_Click(object sender, RoutedEventArgs e)
        {
            CloseLater();
        }

        private void CloseGoBackButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void CalculateCloseButton_Click(object sender, RoutedEventArgs e)
        {
            // The calculator writes its total into txtClosingFloat, which then goes through the
            // same decimal check as typed input.
            CalculateDialog.ShowCalculateAsync(txtClosingFloat);
        }

        private void btnClearLater_Click_1(object sender, RoutedEventArgs e)
        {

        }
    }
}

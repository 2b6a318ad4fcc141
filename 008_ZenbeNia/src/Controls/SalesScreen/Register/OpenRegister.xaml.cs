/*
 * Asks for the starting cash float at the start of a shift and opens the cash drawer after a short
 * countdown. Once the float is accepted, it hands control back to the caller before recording the
 * float through QueuedApiClientActions and in CashDrawerBalance. ShowOpenRegisterAsync stores the
 * staff details and three callbacks and starts a one-second DispatcherTimer, and
 * OpenCashDrawerTimerTick counts down and opens the box. Go back and sign out stop that timer
 * before invoking their callbacks, so the drawer is not opened after leaving.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ZenbeNia.Controls.General;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Properties;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Service;

#endregion

namespace ZenbeNia.Controls.SalesScreen.Register
{
    public partial class OpenRegister : AsyncDialog
    {
        private int _countdown;
        private int? _staffId;
        private string _staffName;
        private Action _done;
        private Action _goBack;
        private Action _signOut;
        /// <summary>
        /// Kept as a field so go back and sign out can stop a countdown that is still running.
        /// </summary>
        private DispatcherTimer _openDrawerTimer;

        public OpenRegister()
        {
            InitializeComponent();
        }

        private void UpdateCountdownLabel()
        {
            ucInfo.Content = "Cash drawer onpening in " + _countdown + "...";
            ucInfo.Visibility = Visibility.Visible;
        }

        private void OpenCashDrawerTimerTick(object sender, EventArgs args)
        {
            // Traced from a start of 3: ticks one and two decrement to 2 and 1 and refresh the
            // label, and tick three reaches 0, so the drawer opens about three seconds after the
            // dialog is shown.
            if (--_countdown <= 0)
            {
                // Stop the timer
                (sender as DispatcherTimer).Stop();
                (sender as DispatcherTimer).Tick -= OpenCashDrawerTimerTick;

                ucInfo.Visibility = Visibility.Collapsed;
                CashBox.Open();
            }
            else
            {
                // Update the countdown, on the UI thread!
                UpdateCountdownLabel();
            }
        }

        private void txtAmount_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (btnAccept == null)
            {
                return;
            }

            // A float of 0 is accepted, but a negative one such as -5 keeps the button disabled,
            // as does text that isn't a decimal.
            btnAccept.IsEnabled = txtFloat.HasDecimalValue && txtFloat.DecimalValue >= 0;
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            if ( !txtFloat.HasDecimalValue )
            {
                return;
            }

            // _done is cleared after the first accept, so a second click or Enter press returns
            // here instead of running the callback or recording the float twice.
            if (_done == null)
            {
                return;
            }

            decimal startingBalance = txtFloat.DecimalValue;

            // First let the business logic "finish" using the open register screen
            _done();
            _done = null;
            Close();

            // The float is sent with the same StoreId mapping used when closing, where 0 or the
            // main store's ID becomes null.
            QueuedApiClientActions.CashDrawerStartingBalance(new StartingBalance
            {
                StaffId = _staffId,
                Cash = txtFloat.DecimalValue,
                Date = DateTime.UtcNow,
                PointName = LocalSettings.Values.PointName,
                PointId = MachineId.Get(),
                StoreId = GetStoreId()
            });

            // Set our balance to the starting values...
            CashDrawerBalance.Start(_staffName, startingBalance);
        }

        private void txtAmount_EnterPressed(object sender, EventArgs e)
        {
            // Enter submits only under the same condition as the button, so an invalid or negative
            // float cannot be sent from the keyboard.
            if (!btnAccept.IsEnabled) return;
            btnAccept_Click(sender, null);
        }

        public void ShowOpenRegisterAsync(int? staffId, string staffName, Action done, Action goBack, Action signOut, bool canSignOut)
        {
            // done is invoked without a null check here, so callers must always supply it; goBack
            // and signOut are optional.
            if (!CashDrawerBalance.CanStart)
            {
                done();
                return;
            }
            CalculateDialog.Visibility = Visibility.Collapsed;

            _goBack = goBack;
            _staffId = staffId;
            _staffName = staffName;
            _signOut = signOut;
            _done = done;

            // Resetting the text and disabling accept means a new float must be typed each time
            // the dialog opens.
            txtFloat.Text = "";
            txtFloat.SelectAll();
            btnAccept.IsEnabled = false;
            OpeningContainer.Visibility = Visibility.Visible;
            SignOutButton.Visibility = canSignOut.BoolToVisible();

            // Kick off  the cash drawer, then... after a short delay, finish opening!
            _countdown = 3;
            UpdateCountdownLabel();
            // Each show creates a fresh timer bound to this control's Dispatcher; the tick handler
            // stops it and detaches itself when the count runs out.
            _openDrawerTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, OpenCashDrawerTimerTick, Dispatcher);
            _openDrawerTimer.Start();

            Show(txtFloat); // Give focus straight to the amount
        }

        /// <summary>
        /// Both 0 and the main store's ID return null, and any other configured ID is returned
        /// unchanged.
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

        private void TxtFloat_OnEnterPressed(object sender, EventArgs e)
        {
            if (btnAccept.IsEnabled)
            {
                btnAccept_Click(sender, null);
            }
        }

        private void CalculateOpenButton_Click(object sender, RoutedEventArgs e)
        {
            // The calculator's total lands in txtFloat, where it is checked like typed input
            // before accept is enabled.
            CalculateDialog.ShowCalculateAsync(txtFloat);
        }

        private void OpenGoBackButton_Click(object sender, RoutedEventArgs e)
        {
            _openDrawerTimer?.Stop();
            _goBack?.Invoke();
            Close();
        }

        private void SignOutButton_Click(object sender, RoutedEventArgs e)
        {
            _openDrawerTimer?.Stop();
            _signOut?.Invoke();
            Close();
        }
    }
}

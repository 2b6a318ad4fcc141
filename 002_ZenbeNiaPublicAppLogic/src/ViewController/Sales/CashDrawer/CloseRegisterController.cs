/*
 * Runs the close-register screen. It shows the drawer balancer's totals, each row visible only
 * when the user may see totals and the figure applies, and takes the counted cash. Complete
 * validates that amount and can run an EFTPOS settlement first. It then asks the balancer to
 * finish, clears report sections the profile does not enable, prints the closing balance, closes
 * the screen and invokes CompleteAction. IsBusy ties these together: while finishing, the screen
 * shows a busy message and disables Complete. Without the cash payment method, cash entry is
 * hidden and the register closes with a zero amount.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
#pragma warning disable CS0618 // Type or member is obsolete

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer
{
    public class CloseRegisterController : ViewControllerBase<ICloseRegisterView>
    {
        private readonly ICashDrawerBalancer _cashDrawerBalancer;
        private readonly ICashDrawerManager _cashDrawer;
        private readonly ISyncService _syncService;
        private readonly IPrinterManager _printManager;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IUserSession _userSession;
        private readonly IEftposService _eftposService;

        /// <summary>
        /// Both flags are read once at construction, so profile or permission changes made later do
        /// not affect a screen that is already open.
        /// </summary>
        private readonly bool _allowsCash;
        private readonly bool _canShowTotals;

        /// <summary>
        /// Drives the open-cash-drawer button; it is cancelled when the view hides or closes.
        /// </summary>
        private ButtonCountdown? _openCashDrawerCountdown;

        private CurrencyInput? _priceCurrencyInput;

        /// <summary>
        /// Upper limit for the counted cash. 100000000 itself is accepted and anything above it is
        /// refused in Complete.
        /// </summary>
        private const int MaxClosingBalance = 100000000;

        /// <summary>
        /// Invoked after the receipt is printed and the screen is popped, so the caller can carry
        /// on with its own flow.
        /// </summary>
        public Action? CompleteAction { get; set; }

        public bool CloseOnlyMode { get; internal set; }

        public CloseRegisterController(
            ICashDrawerBalancer cashDrawerBalancer,
            ICashDrawerManager cashDrawer,
            IViewService viewService,
            IMessageBox messageBox,
            ISyncService syncService,
            IPrinterManager printManager,
            IDeviceInfo deviceInfo,
            IUserSession userSession,
            IEftposService eftposService)
            : base(viewService, messageBox)
        {
            _cashDrawerBalancer = cashDrawerBalancer;
            _cashDrawer = cashDrawer;
            _syncService = syncService;
            _printManager = printManager;
            _deviceInfo = deviceInfo;
            _userSession = userSession;
            _eftposService = eftposService;

            _allowsCash = syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash);

            _canShowTotals = PermissionsHelper.CanShowTotals(_syncService, _userSession);
        }

        protected override void ViewLoaded()
        {
            View.Title = "Close Register";
            View.Cancel.Text = "Cancel";
            View.Cancel.Clicked += (s, e) => Cancel();
            View.Complete.Text = _deviceInfo.Platform == Platforms.Android ? "Close" : "Close Register";
            View.Complete.Clicked += async (s, e) => await Complete();
            View.ActualCash.Changed += View_ActualCashChanged;
            View.ActualCash.Visible = _allowsCash;
            View.ActualCash.KeyboardType = TextBoxKeyboard.Decimal;
            View.ActualCash.Label = "Actual Cash";
            View.ActualCash.Hint = "0.00";

            // Without cash, the field is hidden but set to "0", which parses and keeps Complete
            // usable. With cash, the field is prefilled with the expected amount only for users
            // who may see totals; others start from a blank field.
            if (!_allowsCash)
            {
                View.ActualCash.Text = 0.ToString();
            }
            else
            {
                View.ActualCash.Text = _canShowTotals ? Finance.FormatWithoutCurrency(_cashDrawerBalancer.ExpectedCash) : string.Empty;
            }
            
            View.StartingBalance.Text = Finance.Format(_cashDrawerBalancer.StartingBalance);
            View.StartingBalance.Visible = _cashDrawerBalancer.StartingBalance > 0 && _canShowTotals;
            View.EftposIntake.Text = Finance.Format(_cashDrawerBalancer.EftposIntake);
            View.EftposIntake.Visible = _cashDrawerBalancer.EftposIntake > 0 && _canShowTotals;
            View.EftposSales.Text = Finance.Format(_cashDrawerBalancer.EftposSales);
            // EFTPOS sales gets its own row only when it differs from EFTPOS intake. For example,
            // intake 120.00 with sales 100.00 shows both rows, while equal values show intake
            // alone.
            View.EftposSales.Visible = _cashDrawerBalancer.EftposSales > 0 && _canShowTotals && _cashDrawerBalancer.EftposIntake != _cashDrawerBalancer.EftposSales;
            View.EftposCashOut.Text = Finance.Format(_cashDrawerBalancer.EftposCashOut);
            View.EftposCashOut.Visible = _cashDrawerBalancer.EftposCashOut > 0 && _canShowTotals;
            View.CashSales.Text = Finance.Format(_cashDrawerBalancer.CashSales);
            View.CashSales.Visible = _cashDrawerBalancer.CashSales > 0 && _canShowTotals;
            View.CashWithdrawals.Text = Finance.Format(_cashDrawerBalancer.PettyCashOut);
            View.CashWithdrawals.Visible = _cashDrawerBalancer.PettyCashOut > 0 && _canShowTotals;
            View.CashDeposits.Text = Finance.Format(_cashDrawerBalancer.PettyCashIn);
            View.CashDeposits.Visible = _cashDrawerBalancer.PettyCashIn > 0 && _canShowTotals;

            View.SalesTotal.Text = Finance.Format(_cashDrawerBalancer.TotalSales);
            View.SalesTotal.Visible = _canShowTotals;
            View.SalesTotalLessRefunds.Text = Finance.Format(_cashDrawerBalancer.TotalSalesLessRefunds);
            // Shown only when it differs from the plain sales total.
            View.SalesTotalLessRefunds.Visible = _cashDrawerBalancer.TotalSalesLessRefunds != _cashDrawerBalancer.TotalSales && _canShowTotals;
            View.ExpectedCash.Text = Finance.Format(_cashDrawerBalancer.ExpectedCash);
            View.ExpectedCash.Visible = _cashDrawerBalancer.ExpectedCash > 0 && _canShowTotals;

            // The detail lists of other payments and of refunds per payment type reach the view
            // only for users who may see totals.
            if (_canShowTotals)
            {
                View.ShowOtherPaymentDetails(CashDrawerStatusController.GetOtherPayments(_cashDrawerBalancer, _syncService));
                View.ShowRefundDetails(_cashDrawerBalancer.Refunds.Select(i => new Tuple<string, string>(PaymentDisplay.TypeToString(i.Item1) + " Refunds", Finance.Format(i.Item2))));
            }

            View.RefundsTotal.Text = Finance.Format(_cashDrawerBalancer.RefundsTotal);
            View.RefundsTotal.Visible = _cashDrawerBalancer.RefundsTotal > 0 && _canShowTotals;

            View.ActualCashWarning = false;
            UpdateCompleteEnabled();

            // Shown only when cash is taken and the selected drawer reports that it can open.
            View.OpenCashDrawer.Visible = _allowsCash && _cashDrawer.Selected?.CanOpen == true;
            _openCashDrawerCountdown = new ButtonCountdown(View.OpenCashDrawer, OpenCashDrawer, "Open Cash Drawer", 10, View);

            View.CalculateActualCash.Visible = _allowsCash;
            // The calculator's result replaces the counted cash text.
            View.CalculateActualCash.Clicked += (s, e) => PushViewController<DenominationCalculatorController>(vc => vc.Accept = a => View.ActualCash.Text = a.ToString());

            View.Settlement.Visible = _eftposService.AllowsSettlement;
            View.Settlement.Checked = false;
            View.Settlement.Text = "Perform EFTPOS Settlement";

            _priceCurrencyInput = CurrencyInput.AttachIfEnabled(View.ActualCash);
        }

        private void OpenCashDrawer()
        {
            // Hidden before opening, so it cannot be pressed twice; the open call is wrapped by
            // DoSafe under the title "Error".
            View.OpenCashDrawer.Visible = false;
            DoSafe(() => _cashDrawer.OpenSelectedIfSupported(), "Error");
        }

        public override void ViewClosed()
        {
            base.ViewClosed();
            _openCashDrawerCountdown!.Cancel(false);
        }

        public override void ViewWillHide()
        {
            base.ViewWillHide();
            _openCashDrawerCountdown?.Cancel(true);
        }

        private void View_ActualCashChanged(object? sender, EventArgs e)
        {
            UpdateCompleteEnabled();
        }

        /// <summary>
        /// The warning shows only when the counted cash is below expected and the user may see
        /// totals. Without cash, the button is enabled whenever the screen is not busy.
        /// </summary>
        private void UpdateCompleteEnabled()
        {
            // Empty or unparseable text gives no value, which disables Complete. With 200.00
            // expected, entering "150" enables Complete and shows the warning; entering "250"
            // clears the warning.
            var actualCash = View.ActualCash.Text.ToDecimal();

            View.Complete.Enabled = actualCash.HasValue && !IsBusy;
            View.ActualCashWarning = actualCash.HasValue && actualCash.Value < _cashDrawerBalancer.ExpectedCash && _canShowTotals;

            // Overrides the results above, because the hidden cash field is not used.
            if (!_allowsCash)
            {
                View.Complete.Enabled = !IsBusy;
                View.ActualCashWarning = false;
            }
        }

        /// <summary>
        /// Static, so it is shared by all instances and outlives this screen. It holds the local
        /// time at which a settlement was last requested.
        /// </summary>
        private static DateTime LastSettlement = DateTime.MinValue;

        private async Task Complete()
        {
            // Uses ToDecimalSafe here, unlike the nullable parse that enables the button.
            decimal amount = View.ActualCash.Text.ToDecimalSafe();
            // The profile's cash amount rule is enforced only when cash is taken.
            if (_allowsCash && !Finance.CashAmountAllowed(amount, _syncService.BusinessProfile))
            {
                await MessageBox.ShowMessage("Error", Finance.CashAmountNotAllowedMessage(_syncService.BusinessProfile));
                return;
            }

            if (amount > MaxClosingBalance)
            {
                await MessageBox.ShowMessage("Error", "Please enter an amount less than " + Finance.Format(MaxClosingBalance));
                return;
            }

            // Settlement runs only when the box is enabled, visible and checked. On success the
            // close continues on the UI thread. On failure the box is unchecked and the screen
            // stays open, so the user can try again or close without settlement.
            if (View.Settlement.Enabled && View.Settlement.Visible && View.Settlement.Checked)
            {
                LastSettlement = DateTime.Now;
                _eftposService.Settlement(() =>
                {
                    UpdateUi(() => { ActualComplete(amount); });
                },
                    () =>
                    {
                        UpdateUi(() =>
                        {
                            View.Settlement.Checked = false;
                        });
                    });
            }
            else
            {
                ActualComplete(amount);
            }
        }

        /// <summary>
        /// Sets IsBusy for the whole finish, so Complete stays disabled and the busy message shows;
        /// the finally block clears IsBusy even on error.
        /// </summary>
        private async void ActualComplete(decimal amount)
        {
            try
            {
                IsBusy = true;

                var balance = await _cashDrawerBalancer.Finish(amount);
                // Each section of today's report and of the register's report is cleared when its
                // staff setting is absent, so that section is not passed to the printer.
                if (balance?.Item2?.TodayZTapeReport != null)
                {
                    if (!_syncService.BusinessProfile.HasStaffSetting(StaffSettings.CloseRegisterTotalCategoriesReport))
                    {
                        balance.Item2.TodayZTapeReport.Categories = null;
                    }

                    if (!_syncService.BusinessProfile.HasStaffSetting(StaffSettings.CloseRegisterTotalProductReport))
                    {
                        balance.Item2.TodayZTapeReport.Products = null;
                    }

                    if (!_syncService.BusinessProfile.HasStaffSetting(StaffSettings.CloseRegisterTotalPaymentsReport))
                    {
                        balance.Item2.TodayZTapeReport.Payments = null;
                    }
                }

                if (balance?.Item2?.RegisterZTapeReport != null)
                {
                    if (!_syncService.BusinessProfile.HasStaffSetting(StaffSettings.CloseRegisterCategoriesReport))
                    {
                        balance.Item2.RegisterZTapeReport.Categories = null;
                    }

                    if (!_syncService.BusinessProfile.HasStaffSetting(StaffSettings.CloseRegisterProductReport))
                    {
                        balance.Item2.RegisterZTapeReport.Products = null;
                    }

                    if (!_syncService.BusinessProfile.HasStaffSetting(StaffSettings.CloseRegisterPaymentsReport))
                    {
                        balance.Item2.RegisterZTapeReport.Payments = null;
                    }
                }

                var printer = _printManager.GetPrinterOrNone(TargetPrinter.Receipt);
                // The staff member is null when there is no current session.
                printer.PrintCashDrawerClosingBalance(TargetPrinter.Receipt, balance.Item1, balance.Item2, _userSession.CurrentSession?.ToStaff());

                // The screen is popped before CompleteAction runs.
                PopViewController();
                CompleteAction?.Invoke();
            }
            catch (Exception e)
            {
                // A failure before the pop, in Finish or in printing, is reported, and the screen
                // stays open for another try.
                HandleException("Error sending cash drawer balance", e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Each IsBusy change swaps the busy message and recomputes the Complete button.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            if (IsBusy)
            {
                View.ShowBusyMessage("Closing Register");
            }
            else
            {
                View.HideBusyMessage();
            }

            UpdateCompleteEnabled();
        }

        public void Cancel()
        {
            PopViewController();
        }
    }
}

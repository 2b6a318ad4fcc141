/*
 * Runs the screen that opens the register with a starting cash float. Cash support is read once
 * from the business profile and decides whether the float field, the denomination calculator and
 * the cash drawer button are shown. The Complete button stays enabled only while the float parses
 * as a decimal. Complete then checks the amount, starts the cash drawer balance, prints the float
 * on the receipt printer, closes the screen and calls Done. Cancel either returns to the dashboard
 * or clears the user session.
 */
using System;
using System.Globalization;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class OpenRegisterController : ViewControllerBase<IOpenRegisterView>
    {
        private readonly ICashDrawerBalancer _cashDrawerBalancer;
        private readonly ICashDrawerManager _cashDrawer;
        private readonly IUserSession _userSession;
        private readonly ISyncService _syncService;
        private readonly IPrinterManager _printerManager;
        private readonly IDeviceInfo _deviceInfo;
        /// <summary>
        /// Fixed at construction; later changes to the business profile's payment methods are not
        /// picked up by this instance.
        /// </summary>
        private readonly bool _allowsCash;

        private CurrencyInput _priceCurrencyInput;

        /// <summary>
        /// Drives the Open Cash Drawer button and is created in ViewLoaded. It is cancelled when
        /// the view hides or closes.
        /// </summary>
        private ButtonCountdown _openCashDrawerCountdown;

        /// <summary>
        /// 1,000,000: floats above this are rejected in Complete.
        /// </summary>
        private const int MaxStartingBalance = (1000 * 1000);

        public OpenRegisterController(ICashDrawerBalancer cashDrawerBalancer,
            ICashDrawerManager cashDrawer,
            IViewService viewService,
            IMessageBox messageBox,
            IUserSession userSession,
            ISyncService syncService, IPrinterManager printerManager, IDeviceInfo deviceInfo)
            : base(viewService, messageBox)
        {
            _cashDrawerBalancer = cashDrawerBalancer;
            _cashDrawer = cashDrawer;
            _userSession = userSession;
            _syncService = syncService;
            _printerManager = printerManager;
            _deviceInfo = deviceInfo;
            _allowsCash = syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash);
        }

        /// <summary>
        /// Decides what Cancel does: return to the dashboard when true, otherwise end the current
        /// session.
        /// </summary>
        public bool CanPopToDashboard { get; internal set; }

        public Action Done { get; internal set; }

        protected override void ViewLoaded()
        {
            View.Title = "Open Register";

            View.StartingBalance.Changed += View_StartingBalanceChanged;
            // The field starts empty, so with cash enabled Complete is disabled until a number is
            // entered.
            View.StartingBalance.Text = string.Empty;
            View.StartingBalance.Label = "Float";
            View.StartingBalance.KeyboardType = TextBoxKeyboard.Decimal;
            View.StartingBalance.Visible = _allowsCash;
            View.StartingBalance.Hint = (0.00M).ToString(CultureInfo.InvariantCulture);

            View.Complete.Clicked += (s, e) => Complete();
            View.Complete.Text = _deviceInfo.Platform == Platforms.Android ? "Open" : "Open Register";

            View.Cancel.Visible = true;
            View.Cancel.Clicked += (s, e) => Cancel();

            // The drawer button appears only when cash is accepted and the selected drawer reports
            // it can open.
            View.OpenCashDrawer.Visible = _allowsCash &&
                                          _cashDrawer.Selected?.CanOpen == true;
            _openCashDrawerCountdown = new ButtonCountdown(View.OpenCashDrawer, OpenCashDrawer, "Open Cash Drawer", 10,
                View, true);

            View.CalculateStartingBalance.Visible = _allowsCash;
            // The denomination calculator's total is written back into the float field in
            // invariant-culture format, so the result parses the same way as typed input.
            View.CalculateStartingBalance.Clicked +=
                (s, e) => PushViewController<DenominationCalculatorController>(vc => vc.Accept = a =>
                {
                    View.StartingBalance.Text = a.ToString(CultureInfo.InvariantCulture);
                }, true);

            UpdateCompleteEnabled();

            _priceCurrencyInput = CurrencyInput.AttachIfEnabled(View.StartingBalance);
        }

        /// <summary>
        /// Hides the button first so the drawer is opened once. Failures are handled by DoSafe
        /// under the "Error" title.
        /// </summary>
        private void OpenCashDrawer()
        {
            View.OpenCashDrawer.Visible = false;
            DoSafe(_cashDrawer.OpenSelectedIfSupported, "Error");
        }

        public override void ViewWillHide()
        {
            base.ViewWillHide();
            _openCashDrawerCountdown?.Cancel();
        }

        public override void ViewClosed()
        {
            base.ViewClosed();
            _openCashDrawerCountdown.Cancel(false);
        }

        private void Cancel()
        {
            if (CanPopToDashboard)
            {
                PopToViewController<DashboardController>();
            }
            else
            {
                _userSession.ClearCurrentSession();
            }
        }

        private void View_StartingBalanceChanged(object sender, EventArgs e)
        {
            UpdateCompleteEnabled();
        }

        /// <summary>
        /// With cash disabled the float is hidden and not needed, so Complete is always enabled.
        /// </summary>
        private void UpdateCompleteEnabled()
        {
            if (_allowsCash)
            {
                View.Complete.Enabled = View.StartingBalance.Text.ToDecimal().HasValue;
            }
            else
            {
                View.Complete.Enabled = true;
            }
        }

        /// <summary>
        /// Parses the float with 0 as the fallback, so a hidden or empty field opens the register
        /// with zero.
        /// </summary>
        private void Complete()
        {
            var amount = View.StartingBalance.Text.ToDecimalSafe(0);
            // The business profile's cash rules are checked only when cash is accepted. On failure
            // the message is shown and the register stays closed.
            if (_allowsCash && !Finance.CashAmountAllowed(amount, _syncService.BusinessProfile))
            {
                MessageBox.ShowMessage("Error", Finance.CashAmountNotAllowedMessage(_syncService.BusinessProfile));
                return;
            }

            if (amount > MaxStartingBalance)
            {
                MessageBox.ShowMessage("Error",
                    "Please enter an amount less than " + Finance.Format(MaxStartingBalance));
                return;
            }

            try
            {
                // Starting the balancer comes before printing. If either throws, the screen stays
                // open and HandleException reports the error.
                _cashDrawerBalancer.Start(amount);

                // GetPrinterOrNone lets this print step run even without a receipt printer. The
                // float is re-parsed from the field, and the current staff member is attached when
                // a session exists.
                _printerManager
                    .GetPrinterOrNone(TargetPrinter.Receipt)
                    .PrintCashDrawerStartingBalance(
                        TargetPrinter.Receipt, View.StartingBalance.Text.ToDecimalSafe(0),
                        _userSession.CurrentSession?.ToStaff());

                PopViewController();
                Done?.Invoke();
            }
            catch (Exception ex)
            {
                HandleException("Error Opening Register", ex);
            }
        }
    }
}

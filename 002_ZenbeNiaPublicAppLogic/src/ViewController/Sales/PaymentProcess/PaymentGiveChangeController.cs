/*
 * Shows the cashier how much change to hand back for a cash payment, mirrors it on the customer
 * display when one is enabled, and ends either through a timed Done button or by removing the
 * payments. Callers must set Payments, and may set Completed, before the view loads. Every exit
 * pops the controller, and ViewClosed then runs Completed and clears the customer display.
 * Removing the payments sets Completed to null first, so that path runs no callback.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.Hardware.CustomerDisplay;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    public class PaymentGiveChangeController : ViewControllerBase<IPaymentGiveChangeView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ISystemSettings _systemSettings;
        private readonly ICustomerDisplayManager _customerDisplayManager;
        /// <summary>
        /// Created only at the end of ViewLoaded, so it stays null if loading aborts; the later
        /// calls use ?. for that reason.
        /// </summary>
        private ButtonCountdown _doneCountdown;

        public PaymentGiveChangeController(
            ISaleManager saleManager,
            IViewService viewService,
            IMessageBox messageBox,
            ISystemSettings systemSettings,
            ICustomerDisplayManager customerDisplayManager)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _systemSettings = systemSettings;
            _customerDisplayManager = customerDisplayManager;
        }

        public Payment[] Payments { get; set; }

        public Action Completed { get; internal set; }

        protected override void ViewLoaded()
        {
            // With no payments, nothing else is set up and no countdown is started.
            if (Payments == null || Payments.Length == 0)
            {
                MessageBox.ShowMessage("Error", "Payments not passed. Aborting.");
                return;
            }

            decimal cashPaid = Payments.Where(p => p.Type == PaymentType.Cash).Sum(p => p.Amount);
            // Change payments are stored as negative amounts, so the sum is negated for display:
            // Cash 50.00 and CashChange -12.50 give cashPaid 50.00 and change 12.50.
            decimal change = -Payments.Where(p => p.Type == PaymentType.CashChange).Sum(p => p.Amount);

            View.ChangeLabel.Text = "Give Customer Change Of";
            View.Change.Text = Finance.Format(change);

            View.ForPaymentOfLabel.Text = "For Cash Payment Of";
            View.ForPaymentOf.Text = Finance.Format(cashPaid);

            View.RemoveCashPayment.Text = "Remove Cash Payment";
            View.RemoveCashPayment.Clicked += async (s, e) =>
            {
                _doneCountdown.Cancel(true);
                MessageBoxButton choseOption = await MessageBox.ShowQuestion(
                    "Remove Cash Payment",
                    "Are you sure you want to remove the payment of " + Finance.Format(cashPaid),
                    "Keep Payment",
                    "Remove Payment",
                    MessageBoxButtonStyle.Secondary,
                    MessageBoxButtonStyle.Destructive
                    );
                // Button1 is "Keep Payment", so only "Remove Payment" reaches the removal.
                if (choseOption == MessageBoxButton.Button1)
                {
                    return;
                }

                // Removes every payment passed in, not only the cash ones.
                foreach (Payment payment in Payments)
                {
                    _saleManager.RemovePayment(payment);
                }
                Completed = null; // So there will not be anything happened.
                PopViewController();
            };

            // Removal is offered only when the sale has neither a ConnectionId nor a
            // PaymentRequestId; when it is disabled, it is also hidden.
            View.RemoveCashPayment.Enabled = string.IsNullOrEmpty(_saleManager.Sale.ConnectionId) && string.IsNullOrEmpty(_saleManager.Sale.PaymentRequestId);
            View.RemoveCashPayment.Visible = View.RemoveCashPayment.Enabled;
            _saleManager.HandlePayPaymentRequest();

            if (_customerDisplayManager.IsEnabled)
            {
                _customerDisplayManager.Selected.ShowChange(change, cashPaid);
            }

            View.Done.Text = "Done";
            // When the GiveChangeTimeout from the settings runs out, the countdown calls
            // DoneClicked, the same path as pressing Done.
            _doneCountdown = new ButtonCountdown(View.Done, DoneClicked, "Done", _systemSettings.Values.GiveChangeTimeout, View);
        }

        private void DoneClicked()
        {
            _doneCountdown.Cancel(false);
            PopViewController();
        }

        public override void ViewClosed()
        {
            base.ViewClosed();
            _doneCountdown?.Cancel(false);
            // Runs after the countdown is stopped. It is null after a removal, so nothing is
            // invoked then.
            Completed?.Invoke();
            if (_customerDisplayManager.IsEnabled)
            {
                _customerDisplayManager.Selected.ClearChange();
            }
        }

        public override void ViewWillHide()
        {
            base.ViewWillHide();
            _doneCountdown?.Cancel(true);
        }
    }
}

using System;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess
{
    /// <summary>
    /// Takes a cash-out amount, from a preset button or typed in, and stops it from being larger
    /// than the cash expected in the drawer.
    /// </summary>
    public class CashOutController : ViewControllerBase<ICashOutView>
    {
        readonly ICashDrawerBalancer _cashDrawerBalancer;
        readonly IDeviceInfo _deviceInfo;
        private CurrencyInput _cashOutCurrencyInput;

        public CashOutController(IViewService viewService, IMessageBox messageBox, ICashDrawerBalancer cashDrawerBalancer, IDeviceInfo deviceInfo) : base(viewService, messageBox)
        {
            _cashDrawerBalancer = cashDrawerBalancer;
            _deviceInfo = deviceInfo;
        }

        public Action<decimal> Accepted { get; set; }

        protected override void ViewLoaded()
        {
            View.Title = "Cash Out";

            View.CashOut.Label = "Other Amount";
            View.CashOut.Hint = "0.00";
            View.CashOut.Text = "";
            View.CashOut.Changed += (s, e) => { UpdateAcceptButton(); };
            View.CashOut.KeyboardType = TextBoxKeyboard.Decimal;

            View.Cancel.Clicked += (s, e) =>
            {
                PopViewController();
            };

            foreach (var amount in new[] { 5, 10, 20, 50, 100 })
            {
                // Copies the value for the handler closure.
                var amountCopy = amount;
                var button = View.AddCashButton();
                button.Clicked += (s, e) =>
                {
                    DoSafe(() => AcceptCash(amountCopy), "Error");
                };
                button.Text = Finance.Format(amount);
            }

            // On Android the Accept button is given no text.
            View.Accept.Text = _deviceInfo.Platform == Platforms.Android ? string.Empty : "Accept";
            View.Accept.Clicked += (s, e) =>
            {
                // decimal.Parse throws on text it cannot read; DoSafe handles that under the
                // "Error" caption.
                DoSafe(() => AcceptCash(decimal.Parse(View.CashOut.Text)), "Error");
            };

            UpdateAcceptButton();

            _cashOutCurrencyInput = CurrencyInput.AttachIfEnabled(View.CashOut);
        }

        private void UpdateAcceptButton()
        {
            // Any text that does not give a value above zero, including empty text, keeps Accept
            // disabled.
            View.Accept.Enabled = View.CashOut.Text.ToDecimal() > 0;
        }

        private void AcceptCash(decimal amount)
        {
            if (amount <= 0)
            {
                MessageBox.ShowMessage("Error", "Please enter an amount greater than " + Finance.Format(0));
                return;
            }

            // The drawer check only applies when the balancer reports CanFinish; otherwise any
            // positive amount is accepted.
            if (_cashDrawerBalancer.CanFinish && _cashDrawerBalancer.ExpectedCash < amount)
            {
                MessageBox.ShowMessage("Error", "Cash drawer does not contain enough cash.");
                return;
            }


            // The view is popped before Accepted runs, so the callback runs once this screen has
            // closed.
            PopViewController();
            Accepted?.Invoke(amount);
        }
    }
}

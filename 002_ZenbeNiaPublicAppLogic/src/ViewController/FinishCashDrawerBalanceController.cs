/*
 * Drives the closing step of a cash drawer balance. On load it fills the view with the balancer's
 * starting balance, EFTPOS sales, cash sales and expected cash, and pre-fills the editable actual
 * cash with the expected amount. Each edit of the actual cash is re-checked: it must parse as a
 * number to enable Complete, and a warning shows when it is below the expected cash. Complete
 * sends the figure to the balancer asynchronously and then closes the view, with IsBusy showing a
 * busy message meanwhile; Later closes without sending.
 */
using System;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Finish cash drawer balance controller
    /// </summary>
    public class FinishCashDrawerBalanceController : ViewControllerBase<IFinishCashDrawerBalanceView>
    {
        private readonly ICashDrawerBalancer _cashDrawerBalancer;

        /// <summary>
        /// Do something when this view is closed
        /// </summary>
        public Action CloseAction { get; set; }

        public FinishCashDrawerBalanceController(ICashDrawerBalancer cashDrawerBalancer)
        {
            _cashDrawerBalancer = cashDrawerBalancer;
        }

        public override void ViewClosed ()
        {
            base.ViewClosed ();

            // CloseAction is optional, and when set it runs after the base close handling.
            if (CloseAction != null)
            {
                CloseAction ();
            }
        }


        public override void ViewLoaded(object view)
        {
            base.ViewLoaded(view);

            View.ActualCashChanged += View_ActualCashChanged;

            // The editable field starts at the expected figure without a currency symbol, while
            // the read-only figures use Format.
            View.ActualCash = _cashDrawerBalancer.ExpectedCash.FormatWithoutCurrency();
            View.StartingBalance = _cashDrawerBalancer.StartingBalance.Format();
            View.EftposSales = _cashDrawerBalancer.EftposSales.Format();
            View.CashSales = _cashDrawerBalancer.CashSales.Format();
            View.ExpectedCash = _cashDrawerBalancer.ExpectedCash.Format();

            View.ActualCashWarning = false;

            UpdateCompleteEnabled();
        }

        private void View_ActualCashChanged(object sender, EventArgs e)
        {
            UpdateCompleteEnabled();
        }


        private void UpdateCompleteEnabled()
        {
            var actualCash = View.ActualCash.ToDecimal();

            View.CompleteEnabled = actualCash.HasValue;
            // Example: with 200.00 expected, entering 150 enables Complete and turns the warning
            // on, 200 or 250 enables it without a warning, and text that does not parse disables
            // Complete and clears the warning.
            View.ActualCashWarning = actualCash.HasValue && actualCash.Value < _cashDrawerBalancer.ExpectedCash;
        }




        /// <summary>
        /// Complete this instance after cash drawer has been completed
        /// </summary>
        public async void Complete()
        {
            try
            {
                IsBusy = true;

                // Complete is only enabled once the text parses, so the fallback of 0 only applies
                // if that gate is bypassed. If Finish throws, PopViewController is skipped,
                // HandleException reports the error and the view stays open.
                await _cashDrawerBalancer.Finish (View.ActualCash.ToDecimalSafe(0));

                PopViewController ();
            }
            catch (Exception ex)
            {
                HandleException ("Error sending cash drawer balance", ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            if (IsBusy) 
            {
                View.ShowBusyMessage ("Sending cash drawer balance...");
            } 
            else 
            {
                View.HideBusyMessage ();
            }
        }


        /// <summary>
        /// Close later
        /// </summary>
        public void Later()
        {
            PopViewController ();
        }
    }
}

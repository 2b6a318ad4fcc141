/*
 * Opens a cash drawer balance by taking a starting balance. The entry starts empty and is
 * re-checked on every change, and Complete is enabled only while the text parses as a number.
 * Complete passes the figure to the balancer's Start method and closes the view, with IsBusy
 * showing and hiding a busy message around it.
 */
using System;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class StartCashDrawerBalanceController : ViewControllerBase<IStartCashDrawerBalanceView>
    {
        private readonly ICashDrawerBalancer _cashDrawerBalancer;

        public StartCashDrawerBalanceController(ICashDrawerBalancer cashDrawerBalancer)
        {
            _cashDrawerBalancer = cashDrawerBalancer;
        }

        public override void ViewLoaded(object view)
        {
            base.ViewLoaded(view);

            View.StartingBalanceChanged += View_StartingBalanceChanged;

            View.StartingBalance = string.Empty;
            UpdateCompleteEnabled();
        }

        private void View_StartingBalanceChanged(object sender, EventArgs e)
        {
            UpdateCompleteEnabled();
        }

        private void UpdateCompleteEnabled()
        {
            View.CompleteEnabled = View.StartingBalance.ToDecimal().HasValue;
        }

        /// <summary>
        /// Complete this instance after cash drawer has been completed
        /// </summary>
        public async void Complete()
        {
            try
            {
                IsBusy = true;

                // If Start throws, PopViewController is skipped and HandleException reports the
                // error, leaving the entry open for another try; finally clears IsBusy either way.
                _cashDrawerBalancer.Start (View.StartingBalance.ToDecimalSafe(0));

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

            if (IsBusy) {
                View.ShowBusyMessage ("Sending cash drawer balance...");
            } else {
                View.HideBusyMessage ();
            }
        }
    }
}

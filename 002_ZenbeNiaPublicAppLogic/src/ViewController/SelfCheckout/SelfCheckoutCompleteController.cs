/*
 * Shows the payment-complete screen after a self-checkout sale. From there the customer can print
 * a receipt or start a new transaction, and a countdown on the New Transaction button also starts
 * one on its own. Starting a new transaction completes the sale through the sale manager and pops
 * back to SelfCheckoutController. Printing restarts that countdown and then hides the print
 * button.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Screensaver;
using ZenbeNia.Public.AppLogic.View.SelfCheckout;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController.SelfCheckout
{
	public class SelfCheckoutCompleteController : ViewControllerBase<ISelfCheckoutCompleteView>
	{
		readonly ISaleManager _saleManager;
		readonly IPrinterManager _printerManager;
		ButtonCountdown _newTransactionTimer;

		public SelfCheckoutCompleteController(
			IViewService viewService,
			IMessageBox messageBox,
			ISaleManager saleManager,
			IPrinterManager printerManager)
			: base(viewService, messageBox)
		{
			_saleManager = saleManager;
			_printerManager = printerManager;
		}

		protected override void ViewLoaded()
		{
			View.TitleTextBlock.Text = "Payment Received";
			View.SubTitleTextBlock.Text = "Thank you for shopping!";
			View.PrintReceipt.Text = "Print Receipt";
			View.NewTransaction.Text = "New Transaction";
			View.PrintReceipt.Clicked += (s, e) => PrintReceipt();
			View.NewTransaction.Clicked += (s, e) => StartNewTransaction();
			// The countdown is bound to the New Transaction button and calls the same
			// StartNewTransaction as a click does. It is created last, after the button's text and
			// handler are in place.
			_newTransactionTimer = new ButtonCountdown(View.NewTransaction, StartNewTransaction, "New Transaction", 15, View, true);
		}

		public override void ViewUnloaded()
		{
			// Stops the countdown when the view goes away. The null-conditional covers an unload
			// that happens before ViewLoaded created the timer.
			_newTransactionTimer?.Cancel(false);
			_newTransactionTimer = null;
		}

		void StartNewTransaction()
		{
			// Completes the sale before popping back, so the checkout screen is reached with the
			// sale already closed.
			_saleManager.Complete();
			PopToViewController<SelfCheckoutController>();
		}

		void PrintReceipt()
		{
			// Assumes ViewLoaded has created the timer. Restarting it gives the customer a full
			// count while the receipt prints.
			_newTransactionTimer.Restart();
			// Prints the current sale with a completion callback that does nothing. It passes
			// whether SaleCalculator considers the sale paid.
			_printerManager.GetPrinterOrNone(TargetPrinter.Receipt)
				.PrintReceipt(
					TargetPrinter.Receipt,
					_saleManager.Sale,
					() => { },
					false,
					SaleCalculator.IsPaid(_saleManager.Sale),
					null,
					null,
					null);
			View.PrintReceipt.Visible = false;
		}
	}
}

/*
 * Adds a Loyalty button to the payment screen that pays part of the sale from the customer's
 * loyalty balance. The button is shown only when the business profile enables loyalty, the sale's
 * customer is found in sync data and the payment is not for an account. It is refreshed when the
 * view shows and whenever the payment controller's customer-detail loading state changes.
 * Selecting it runs a series of checks on the entered amount, then adds a loyalty payment to the
 * sale and shows it as received.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System.Linq;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod
{
	internal class PaymentLoyaltyController : PaymentMethodControllerBase
	{
		private readonly PaymentController _paymentController;
		private readonly ISaleManager _saleManager;
		private readonly IMessageBox _messageBox;
		private readonly ISyncService _syncService;

		private IPaymentView? _view;

		public PaymentLoyaltyController(PaymentController paymentController, ISaleManager saleManager, IMessageBox messageBox, ISyncService syncService)
		{
			_paymentController = paymentController;
			// Keeps the button and its loading indicator in step with customer-detail loading.
			_paymentController.LoadingCustomerDetailsChanged += (s, e) => UpdateButtons();
			_saleManager = saleManager;
			_messageBox = messageBox;
			_syncService = syncService;
		}

		internal override void AmountChanged(bool validAmount)
		{
			if (_view == null) return;

			_view.Loyalty.Enabled = validAmount;
		}

		internal override void ViewLoaded(IPaymentView view)
		{
			_view = view;

			// Hidden until UpdateButtons finds a loyalty-enabled customer.
			view.Loyalty.Visible = false;
			view.Loyalty.Text = "Loyalty";
			view.Loyalty.Clicked += async (s, e) => await LoyaltySelected();
		}

		internal override void ViewWillShow()
		{
			if (_view == null) return;
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// With no view, a closed payment view or an account payment, the buttons are left
			// unchanged.
			if (_view == null || _paymentController.ViewIsClosed || _paymentController.PayAccount != null) return;
			var customer = _saleManager.Sale.CustomerId != null
				? _syncService.GetCustomer(_saleManager.Sale.CustomerId.Value)
				: null;

			_view.Loyalty.Visible = _syncService.BusinessProfile.LoyaltyEnabled && customer != null;
			// The loading indicator shows only next to a visible button while customer details are
			// loading.
			_view.LoyaltyLoading.Visible = _view.Loyalty.Visible && _paymentController.LoadingCustomerDetails;
			_view.Loyalty.RightText = Finance.Format(customer?.Loyalty ?? decimal.Zero);
		}

		private async Task LoyaltySelected()
		{
			var amount = await _paymentController.GetEnteredAmount();
			// Loyalty already paid on this sale is added to the new amount, so the balance check
			// covers both. For example, 10 entered plus 15 paid earlier, against a balance of 20,
			// gives 25 and is refused.
			var amountIncludingSpent = (amount ?? 0) + (_saleManager.Sale.Payments?.Where(p => p.Type == PaymentType.Loyalty).Sum(p => p.Amount) ?? 0);

			if (amount == null) return;

			// Loyalty cannot be used while a split payment is in progress.
			if (_paymentController.SplitPaymentRemaining != null)
			{
				await _messageBox.ShowMessage("Error", "Cannot use account payment on split.");
				return;
			}

			// Without current account details the balance may be stale, so the user must confirm;
			// choosing Button1, "Cancel", stops here.
			if (_paymentController.CustomerAccountDetails == null && await _messageBox.ShowQuestion("Warning", "Customer account data is out of date, this may result in overspending. Continue?", "Cancel", "Continue") == MessageBoxButton.Button1) return;

			// A sale without a customer id is looked up as id 0.
			var customer = _syncService.GetCustomer(_saleManager.Sale.CustomerId ?? 0);

			if (customer == null)
			{
				await _messageBox.ShowMessage("Error", "Customer not found.");
				return;
			}

			// A true result from IsOverpayment stops the payment here.
			if (await _paymentController.IsOverpayment(amount.Value, PaymentType.Loyalty)) return;

			if (amountIncludingSpent > customer.Loyalty)
			{
				await _messageBox.ShowMessage("Error", "Amount too much, customer only has " + Finance.Format(customer.Loyalty) + " in loyalty.");
				return;
			}


			var p = Public.Model.Payment.Loyalty(amount.Value);

			_saleManager.AddPayment(p);
			_paymentController.ShowPaymentReceived(new[] { p });
		}

		internal override void SplitChanged()
		{
		}
	}
}

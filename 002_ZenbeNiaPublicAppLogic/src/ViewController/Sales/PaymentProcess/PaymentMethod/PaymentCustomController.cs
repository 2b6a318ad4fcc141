/*
 * Handles the six configurable custom tenders and bank deposit, none of which take change or
 * rounding. ViewLoaded routes each of the seven buttons to CustomSelected with its own
 * PaymentType, and ViewWillShow labels the buttons and shows only those the business profile
 * enables. CustomSelected takes the amount from the PaymentController and follows one of three
 * paths. These are an account payment after confirmation, a split share that may not exceed the
 * split remaining, or a full payment after the PaymentController's overpayment check. Only the
 * split and full paths add the payment to the sale manager.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using IPaymentView = ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod
{
	internal class PaymentCustomController : PaymentMethodControllerBase
	{
		private readonly PaymentController _paymentController;
		private readonly ISyncService _syncService;
		private readonly ISaleManager _saleManager;
		private readonly IMessageBox _messageBox;

        private IPaymentView _view;

		public PaymentCustomController(PaymentController paymentController, ISyncService syncService, ISaleManager saleManager, IMessageBox messageBox)
		{
			_paymentController = paymentController;
			_syncService = syncService;
			_saleManager = saleManager;
			_messageBox = messageBox;
		}

		internal override void ViewLoaded(IPaymentView view)
		{
			_view = view;

			// Custom1 maps to PaymentType.Custom, not Custom1; the other slots map to their
			// matching number.
			_view.Custom1.Clicked += async (s, e) => await CustomSelected(PaymentType.Custom);
			_view.Custom2.Clicked += async (s, e) => await CustomSelected(PaymentType.Custom2);
			_view.Custom3.Clicked += async (s, e) => await CustomSelected(PaymentType.Custom3);
			_view.Custom4.Clicked += async (s, e) => await CustomSelected(PaymentType.Custom4);
			_view.Custom5.Clicked += async (s, e) => await CustomSelected(PaymentType.Custom5);
			_view.Custom6.Clicked += async (s, e) => await CustomSelected(PaymentType.Custom6);

			_view.Bank.Clicked += async (s, e) => await CustomSelected(PaymentType.Bank);
		}

		internal override void ViewWillShow()
		{
			if (_view == null)
				return;

			// A missing name becomes an empty label rather than null.
			_view.Custom1.Text = _syncService.BusinessProfile.CustomPaymentName ?? string.Empty;
	        // Shown only when the method is enabled and the name is set and is not exactly Custom.
	        // The compare is ordinal and case-sensitive, so a lowercase custom still shows. Slots
	        // 2 to 6 repeat this rule.
	        _view.Custom1.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPaymentEnabled) && !string.IsNullOrEmpty(_syncService.BusinessProfile.CustomPaymentName) && string.Compare(_syncService.BusinessProfile.CustomPaymentName, "Custom", StringComparison.Ordinal) != 0;

			_view.Custom2.Text = _syncService.BusinessProfile.CustomPayment2Name ?? string.Empty;
	        _view.Custom2.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment2Enabled) && !string.IsNullOrEmpty(_syncService.BusinessProfile.CustomPayment2Name) && string.Compare(_syncService.BusinessProfile.CustomPayment2Name, "Custom", StringComparison.Ordinal) != 0;

			_view.Custom3.Text = _syncService.BusinessProfile.CustomPayment3Name ?? string.Empty;
	        _view.Custom3.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment3Enabled) && !string.IsNullOrEmpty(_syncService.BusinessProfile.CustomPayment3Name) && string.Compare(_syncService.BusinessProfile.CustomPayment3Name, "Custom", StringComparison.Ordinal) != 0;

			_view.Custom4.Text = _syncService.BusinessProfile.CustomPayment4Name ?? string.Empty;
	        _view.Custom4.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment4Enabled) && !string.IsNullOrEmpty(_syncService.BusinessProfile.CustomPayment4Name) && string.Compare(_syncService.BusinessProfile.CustomPayment4Name, "Custom", StringComparison.Ordinal) != 0;

			_view.Custom5.Text = _syncService.BusinessProfile.CustomPayment5Name ?? string.Empty;
	        _view.Custom5.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment5Enabled) && !string.IsNullOrEmpty(_syncService.BusinessProfile.CustomPayment5Name) && string.Compare(_syncService.BusinessProfile.CustomPayment5Name, "Custom", StringComparison.Ordinal) != 0;

			_view.Custom6.Text = _syncService.BusinessProfile.CustomPayment6Name ?? string.Empty;
	        _view.Custom6.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment6Enabled) && !string.IsNullOrEmpty(_syncService.BusinessProfile.CustomPayment6Name) && string.Compare(_syncService.BusinessProfile.CustomPayment6Name, "Custom", StringComparison.Ordinal) != 0;
		    
		    // Bank has a fixed label, and its visibility depends only on the Bank payment method
		    // flag.
		    _view.Bank.Text = "Bank Deposit";
	        _view.Bank.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Bank);
		}

		/// <summary>
		/// custom is the PaymentType of the clicked button. The checks run in this order: account,
		/// then split, then overpayment.
		/// </summary>
		private async Task CustomSelected(PaymentType custom)
		{
            var amount = await _paymentController.GetEnteredAmount();
            if (amount == null)
                return;

			if (_paymentController.PayAccount != null)
			{
                // Button1 is Cancel here, so only the second button continues.
                var answer = await _messageBox.ShowQuestion("Pay Account", "Are you sure you want to pay " + amount.Value.Format() + " to the account with " + PaymentDisplay.TypeToString(custom, _syncService.BusinessProfile) + "?", "Cancel", "Pay Account", MessageBoxButtonStyle.Secondary);

                if (answer == MessageBoxButton.Button1)
                    return;

                // Account payments go straight to AccountPaid and are not added to the sale.
                _paymentController.AccountPaid(Payment.Create(custom, amount.Value, null));
                return;
            }

            if (_paymentController.SplitPaymentRemaining != null)
            {
                await HandleSplitPayment(custom, amount.Value);
                return;
            }

            // A true result ends the click with nothing added.
            if (await _paymentController.IsOverpayment(amount.Value, custom))
            {
                return;
            }


            // On the full path one payment is added, and the received screen is shown with it
            // alone.
            var payment = Payment.Create(custom, amount.Value, null);
            _saleManager.AddPayment(payment);
            _paymentController.ShowPaymentReceived(new[] { payment });
		}

	    /// <summary>
	    /// These tenders give no change, so a share larger than the split remaining goes to
	    /// ShowPaymentTooMuch instead of being recorded. Example: with 30 remaining, an amount of
	    /// 35 is rejected and 30 is accepted.
	    /// </summary>
	    private async Task HandleSplitPayment(PaymentType custom, decimal amount)
	    {
			if (_paymentController.SplitPaymentRemaining != null)
				if (amount > _paymentController.SplitPaymentRemaining.Value)
				{
					await _paymentController.ShowPaymentTooMuch(custom, amount);
					return;
				}

	        var payment = Payment.Create(custom, amount, null);
			_saleManager.AddPayment(payment);
			// Null means no rounding payment goes with this share.
			_paymentController.OnSplitPaymentAdded(new[] { payment }, null);
		}

		internal override void AmountChanged(bool validAmount)
		{
            if (_view == null)
                return;

            // One validity flag enables or disables all seven buttons together.
            _view.Custom1.Enabled = _view.Custom2.Enabled = _view.Custom3.Enabled = _view.Custom4.Enabled = _view.Custom5.Enabled = _view.Custom6.Enabled = _view.Bank.Enabled = validAmount;
        }

		/// <summary>
		/// Empty because this controller keeps no per-split state.
		/// </summary>
		internal override void SplitChanged()
		{
		}
	}
}

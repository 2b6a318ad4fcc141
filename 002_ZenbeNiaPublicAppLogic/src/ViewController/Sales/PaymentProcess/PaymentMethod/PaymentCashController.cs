/*
 * Takes cash for the current sale, for one share of a split payment, or for an account payment,
 * and records it together with any rounding and change entries. The payment view raises
 * quick-amount taps and cash button clicks, and both end in CashSelected. CashSelected asks the
 * PaymentController for the entered amount, applies the business profile's cash rounding rules,
 * and then takes the account, disabled-payment, split or full-sale path. On the full-sale and
 * split paths it adds the cash payment, then a rounding payment if there is one, then a negative
 * change payment to the sale manager, and then hands off to the change screen or the received
 * screen. HasClickedAmount is the only state shared between taps, and it is reset whenever the
 * view shows or the split changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.CashDrawer;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using PaymentMethodEnum = ZenbeNia.Public.Model.PaymentMethods;
using IPaymentView = ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod
{
	internal class PaymentCashController : PaymentMethodControllerBase
	{
		#region Fields
        private readonly PaymentController _paymentController;
		private readonly ISyncService _syncService;
		private readonly ISaleManager _saleManager;
		private readonly IMessageBox _messageBox;
		private readonly ICashDrawerManager _cashDrawer;
		private readonly ILookupService _lookupService;
	    /// <summary>
	    /// Decides whether cash is blocked for the sale that saleManager holds when this controller
	    /// is constructed. CashSelected consults it after the account-payment branch and before the
	    /// split and full-sale paths.
	    /// </summary>
	    private readonly PaymentDisabledProcess _cashDisabled;

	    private IPaymentView _view;
        #endregion

		#region Properties
		/// <summary>
		/// False until the first quick-amount tap since the view was shown or the split changed.
		/// The first tap replaces the entered amount, and later taps add to it.
		/// </summary>
		public bool HasClickedAmount { get; internal set; }
		#endregion

		#region Constructor
        public PaymentCashController(PaymentController paymentController, ISyncService syncService, ISaleManager saleManager, IMessageBox messageBox, ICashDrawerManager cashDrawer, ILookupService lookupService)
        {
            _paymentController = paymentController;
	        _syncService = syncService;
	        _saleManager = saleManager;
			_messageBox = messageBox;
	        _cashDrawer = cashDrawer;
	        _lookupService = lookupService;
            _cashDisabled = new PaymentDisabledProcess(saleManager.Sale, lookupService, PaymentType.Cash);
        }
        #endregion

		#region

		/// <summary>
		/// Must run first: ViewWillShow and AmountChanged do nothing while _view is null.
		/// </summary>
		internal override void ViewLoaded(IPaymentView view)
		{
			_view = view;

			_view.AmountClicked += View_AmountClicked;

			// The lambda passes no amount, so CashSelected reads the amount from the
			// PaymentController.
			_view.Cash.Clicked += (s,e) => CashSelected();
		}

		/// <summary>
		/// Item1 is the tapped amount and Item2 forces payment right away. Example: with entered
		/// text 5, a first tap of 20 gives 20 and a second tap of 10 gives 30.
		/// </summary>
		private void View_AmountClicked(Tuple<decimal, bool> obj)
		{
			if (_view == null)
				return;

			// Read before the text changes; a null result counts as 0 when the tap is added to it.
			var value = _view.Amount.Text.ToDecimal();

		    if (!HasClickedAmount)
		    {
                _view.Amount.Text = obj.Item1.FormatWithoutCurrency();
		        HasClickedAmount = true;
		    }
		    else
		    {
                 _view.Amount.Text = (value.GetValueOrDefault() + obj.Item1).FormatWithoutCurrency();
		    }
		        

		    var valueAmount = _view.Amount.Text.ToDecimal();

		    // Pays automatically when forced, when the total reaches the sale's remaining amount,
		    // or when it is strictly above the current split share. Example: remaining 45 and two
		    // taps of 20 stay below it; a third tap of 10 makes 50 and pays.
		    if (obj.Item2)
		    {
                CashSelected();
		    }
		    else if (valueAmount != null && (valueAmount >= _saleManager.Sale.RemainingAmount() ))
            {
                CashSelected();
            }
		    else if (valueAmount != null && _paymentController.SplitPaymentRemaining != null && (valueAmount > _paymentController.SplitPaymentRemaining.Value))
            {
                CashSelected();
            }
		}

		internal override void ViewWillShow()
		{
			if (_view == null)
				return;

	        _view.Cash.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethodEnum.Cash);

            // Resetting here makes the first tap after each show replace the amount instead of
            // adding to it.
            HasClickedAmount = false;
		}
	    

        /// <summary>
        /// Callers cannot await this async void method, and the empty catch at the end discards any
        /// exception raised inside it. With autoRound true, a disallowed amount is rounded without
        /// asking.
        /// </summary>
        internal async void CashSelected(decimal? amount = null, bool autoRound = false)
		{
			try
			{
                if (amount == null)
			        amount = await _paymentController.GetEnteredAmount();

				if (amount == null)
					return;

                // Because we allow the amount to be editable we need to check that the cash amount entered follows the cash rounding rules
			    if (!amount.Value.CashAmountAllowed(_syncService.BusinessProfile))
			    {
			        // The rounded value replaces the entered one, so every later step uses it,
			        // including the prompt text.
			        amount = amount.Value.CashRound(_syncService.BusinessProfile);

			        if (!autoRound)
			        {
			            var answer = await _messageBox.ShowQuestion("Error", _syncService.BusinessProfile.CashAmountNotAllowedMessage(), "Pay " + amount.Value.Format(), "Cancel", MessageBoxButtonStyle.Secondary);

			            // Button1 is the Pay choice here; any other answer, including Cancel,
			            // stops the payment.
			            if (answer != MessageBoxButton.Button1)
			                return;
			        }
			    }

				// Account payments skip the disabled check, splits and change. The drawer opens
				// and the full cash amount goes to AccountPaid without being added to the sale. In
				// this prompt Button1 is Cancel.
				if (_paymentController.PayAccount != null)
				{
					var answer = await _messageBox.ShowQuestion("Pay Account", "Are you sure you want to pay the account with " + amount.Value.Format() + " cash?", "Cancel", "Pay Account");

					if (answer == MessageBoxButton.Button1)
						return;

				    _cashDrawer.OpenSelectedIfSupported();
                    _paymentController.AccountPaid(Payment.Cash(amount.Value));

				    return;
				}

                if (_cashDisabled.IsDisabled(_paymentController.SplitItemsModel))
                {
                    // The retry passes the already rounded amount and leaves autoRound false.
                    await _paymentController.HandleDisabledPayment(_cashDisabled, () => CashSelected(amount));
                    return;
                }

                if (_paymentController.SplitPaymentRemaining != null)
				{
					HandleCashSplitPayment(amount.Value);
					return;
				}

				// Change, payment and rounding are all worked out before anything is added, so
				// cancelling the activation prompt leaves the sale untouched.
				var change = _saleManager.Sale.GetChange(amount.Value, _syncService.BusinessProfile);
				var payment = Payment.Cash(amount.Value);
                var roundingPayment = _saleManager.Sale.GetCashPaymentRounding(payment, change, _syncService.BusinessProfile);

				// This is what would still be owed after this tender. Example: remaining 18, cash
				// 20, change 2 and no rounding give 18 - 20 + 2 - 0 = 0, so any unactivated items
				// trigger the activation prompt, whose Button1 is Cancel.
				var epayPayments = _saleManager.Sale.RemainingAmount() - amount.Value + change - (roundingPayment?.Amount ?? 0);
				if (epayPayments <= 0)
				{
					var unactivatedItems = CardActivationController.GetUnactivatedItems(_saleManager, _lookupService);

					if (unactivatedItems.Any())
					{
						var activationAnswer = await _messageBox.ShowQuestion("epay Activation", $"epay content will be activated.", "Cancel", "Activate", MessageBoxButtonStyle.Secondary, MessageBoxButtonStyle.Primary);
						if (activationAnswer == MessageBoxButton.Button1)
						{
							return;
						}
					}
				}
				
				// Adds go in this order: cash, then rounding, then change; payments keeps the same
				// order for the next screen.
				_saleManager.AddPayment(payment);

                _cashDrawer.OpenSelectedIfSupported();

			    if (roundingPayment != null)
			        _saleManager.AddPayment(roundingPayment);

                var payments = new List<Payment>{ payment };
                if (roundingPayment != null)
                    payments.Add(roundingPayment);

			    if (change > 0m)
			    {
                    // Change is stored as a negative CashChange amount; if GetChange returns 2,
                    // this entry is -2.
                    var changePayment = Payment.Create (PaymentType.CashChange, -change, null);
					_saleManager.AddPayment(changePayment);
                    payments.Add(changePayment);
                    // The receipt screen appears only after the give-change screen reports
                    // Completed.
                    _paymentController.ShowPaymentGiveChange(vc =>
                    {
                        vc.Payments = payments.ToArray();
                        // hide give back controller and show receipt after give back confirmed
                        vc.Completed = () => _paymentController.ShowPaymentReceived(payments.ToArray());
                    });
                    return;
			    }

                // no need to show cash change controller
                _paymentController.ShowPaymentReceived(payments.ToArray());
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pays one share of a split. When exactly one person remains in a people split, change is
		/// worked from the whole remaining sale amount. Otherwise it is worked from the split share
		/// rounded to the cash rules, and either figure goes to Finance.CashChange with the
		/// tendered amount.
		/// </summary>
		private void HandleCashSplitPayment(decimal amount)
		{
            var changeAmount = (_paymentController.SplitPaymentRemaining != null && (_paymentController.PeopleSplitPaymentsRemaining != null && _paymentController.PeopleSplitPaymentsRemaining.Count == 1)) ? _saleManager.Sale.RemainingAmount() :
                _paymentController.SplitPaymentRemaining.Value.CashRound(_syncService.BusinessProfile);
		    
             var change = Finance.CashChange(changeAmount,amount, _syncService.BusinessProfile);
            
		    var payment = Payment.Cash(amount);
                 
		    // Reads the sale's remaining amount before this payment is added.
		    var roundingPayment = SaleCalculator.GetRoundingPayment(amount, _saleManager.Sale.RemainingAmount(), change, _syncService.BusinessProfile);
		    
			_saleManager.AddPayment(payment);

            _cashDrawer.OpenSelectedIfSupported();

            if (roundingPayment != null)
                _saleManager.AddPayment(roundingPayment);

			
		    var payments = new List<Payment> { payment };
		    if (roundingPayment != null)
		        payments.Add(roundingPayment);

            if (change > 0m)
		    {
				var changePayment = Payment.Create(PaymentType.CashChange, -change, null);
				_saleManager.AddPayment(changePayment);
                payments.Add(changePayment);
                _paymentController.ShowPaymentGiveChange(vc =>
                {
                    vc.Payments = payments.ToArray();
                    // hide give back controller and show receipt after give back confirmed
                    vc.Completed = () => _paymentController.OnSplitPaymentAdded(payments.ToArray(), roundingPayment);
                });
                return;
            }
			
            // no need to show cash change controller
                _paymentController.OnSplitPaymentAdded(payments.ToArray(), roundingPayment);
		}

		/// <summary>
		/// A new split share starts the quick-amount taps over.
		/// </summary>
		internal override void SplitChanged()
		{
			HasClickedAmount = false;
		}

		internal override void AmountChanged(bool validAmount)
		{
			if (_view == null)
				return;



            // Only enables or disables the cash button; ViewWillShow sets its visibility.
            _view.Cash.Enabled = validAmount;
			
		}
		#endregion
	}
}

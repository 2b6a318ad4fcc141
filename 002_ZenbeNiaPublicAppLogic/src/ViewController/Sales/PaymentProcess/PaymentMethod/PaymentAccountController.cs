/*
 * Drives the customer-account (charge) payment button on the payment screen and, when it is
 * pressed, checks and records an account payment against the current sale. The constructor
 * resolves the sale's customer and subscribes to the payment controller's loading-details event,
 * but the button only changes once ViewLoaded has stored a view, since the other handlers return
 * early without one. AccountSelected reads the entered amount from the payment controller and runs
 * a chain of checks: stale account data, disabled payment type, customer lookup, overpayment,
 * balance limit, time-based spend limit and remaining split amount. Only after all of them pass
 * does it add the payment through the sale manager and hand it back to the payment controller.
 */
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using System;
using System.Linq;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentMethod
{
    internal class PaymentAccountController : PaymentMethodControllerBase
    {
        private PaymentController _paymentController;
        private ISaleManager _saleManager;
        private readonly IMessageBox _messageBox;
        private readonly ISyncService _syncService;
        private readonly IViewService _viewService;
        private readonly ILookupService _lookupService;
        private readonly PaymentDisabledProcess _accountDisabled;
        private Customer _customer;
        private IPaymentView _view;

        public PaymentAccountController(PaymentController paymentController, ISaleManager saleManager, IMessageBox messageBox, ISyncService syncService, IViewService viewService, ILookupService lookupService)
        {
            _paymentController = paymentController;
            // Refreshes the button and loading indicator whenever the payment controller starts or
            // stops loading customer details; UpdateButton ignores the event until a view is
            // attached and while the payment view is closed.
            _paymentController.LoadingCustomerDetailsChanged += (s, e) => UpdateButton();
            _saleManager = saleManager;
            _messageBox = messageBox;
            _syncService = syncService;
            _viewService = viewService;
            _lookupService = lookupService;
            _accountDisabled = new PaymentDisabledProcess(saleManager.Sale, lookupService, PaymentType.Account);

            // Sets _customer before any view exists; ViewWillShow reloads it so a customer added
            // to the sale later is picked up.
            LoadCustomer();
        }

        internal override void ViewLoaded(IPaymentView view)
        {
            _view = view;

            _view.Account.Text = "Account";
            _view.Account.Clicked += (s, e) => AccountSelected();
            _view.Account.Visible = false;

            _view.AccountLoading.Visible = false;
        }

        internal override void ViewWillShow()
        {
            if (_view == null)
            {
                return;
            }

            LoadCustomer();
            UpdateButton();
        }

        private void LoadCustomer()
        {
            // A sale without a CustomerId leaves _customer null, which blanks the balance text in
            // UpdateButton and makes AccountSelected open the customer screen instead of paying.
            _customer = _saleManager.Sale.CustomerId.HasValue ? _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value) : null;
        }

        private void UpdateButton()
        {
            if (_view == null || _paymentController.ViewIsClosed)
            {
                return;
            }

            // Shown only when the business has the charge-account setting and the payment
            // controller has no PayAccount; the loading indicator can appear only while the button
            // itself is visible.
            _view.Account.Visible = _syncService.BusinessProfile.HasSetting(BusinessSettings.CustomerChargeAccount) && _paymentController.PayAccount == null;
            _view.AccountLoading.Visible = _view.Account.Visible && _paymentController.LoadingCustomerDetails;

            if (_customer == null)
            {
                _view.Account.RightText = string.Empty;
            }
            else
            {
                _view.Account.RightText = Finance.FormatCustomerAccount(_customer.ChargeBalance);
            }
        }

        internal override void AmountChanged(bool validAmount)
        {
            if (_view == null)
            {
                return;
            }

            _view.Account.Enabled = validAmount;
        }

        public async void AccountSelected()
        {
            try
            {
                if (_customer == null)
                {
                    // After choosing a customer the user must press the button again, because this
                    // call returns without taking a payment.
                    ShowSelectCustomer();
                    return;
                }

                decimal? enteredAmount = await _paymentController.GetEnteredAmount();
                // Adds any account payments already on the sale to the new amount, so the limits
                // check the combined account spend: 20 entered with an existing 30 account payment
                // gives 50. A null amount or payment list counts as 0.
                decimal enteredTotal = enteredAmount.GetValueOrDefault() + (_saleManager.Sale.Payments?.Where(p => p.Type == PaymentType.Account).Sum(p => p.Amount)).GetValueOrDefault();

                // Needs an entered amount, and either current account details or a warning answer
                // other than Button1, the button labelled Cancel.
                if (enteredAmount != null && (_paymentController.CustomerAccountDetails != null || await _messageBox.ShowQuestion("Warning", "Customer account data is out of date, this may result in overspending.\r\nContinue?", "Cancel", "Continue") != MessageBoxButton.Button1))
                {
                    if (_accountDisabled.IsDisabled(_paymentController.SplitItemsModel))
                    {
                        // Passes this method as the retry callback, so the payment controller can
                        // run the whole check chain again after handling the disabled type.
                        await _paymentController.HandleDisabledPayment(_accountDisabled, AccountSelected);
                        return;
                    }

                    // Fetched again from the sync service for its limit fields; a missing
                    // CustomerId becomes id 0.
                    var customer = _syncService.GetCustomer(_saleManager.Sale.CustomerId.GetValueOrDefault());

                    if (customer == null)
                    {
                        await _messageBox.ShowMessage("Error", "Customer not found.");
                        return;
                    }

                    if (await _paymentController.IsOverpayment(enteredAmount.Value, PaymentType.Account) == true)
                    {
                        return;
                    }

                    // The customer's own limit wins, the business ChargeLimit applies only when
                    // the customer has none, and with neither the check is skipped. Balance 80,
                    // limit 100 and enteredTotal 25 give 105, which is rejected.
                    var limit = customer.ChargeBalanceLimit ?? _syncService.BusinessProfile?.ChargeLimit;
                    if (limit != null && customer.ChargeBalance + enteredTotal > limit)
                    {
                        await _messageBox.ShowMessage("Error", "Customer has an account limit of " + Finance.Format((decimal)limit) + "." + Environment.NewLine + Environment.NewLine + "Spending " + Finance.Format((decimal)enteredAmount) + " on top of their balance of " + Finance.Format(customer.ChargeBalance) + " will take them over that limit.");
                        return;
                    }

                    // Skipped when the customer has no limit type or amount, or when the account
                    // details carry no time-based spend figure.
                    if (customer.ChargeAccountTimeLimitType != ChargeAccountTimeLimit.None && customer.ChargeAccountTimeLimitAmount != null && _paymentController.CustomerAccountDetails?.AccountTimeBasedSpend != null && _paymentController.CustomerAccountDetails.AccountTimeBasedSpend + enteredTotal > customer.ChargeAccountTimeLimitAmount)
                    {
                        await _messageBox.ShowMessage("Error", "Customer has an " + TimeBasedOverspendFormat(customer.ChargeAccountTimeLimitType) + " account spend limit of " + Finance.Format((decimal)customer.ChargeAccountTimeLimitAmount) + "." + Environment.NewLine + Environment.NewLine + "They have spent " + Finance.Format((decimal)_paymentController.CustomerAccountDetails.AccountTimeBasedSpend) + " " + TimeBasedOverspendErrorFormat(customer.ChargeAccountTimeLimitType) + ".");
                        return;
                    }

                    // A non-null remaining amount means a split is in progress, so the payment is
                    // capped by it and reported as a split payment instead of as payment received.
                    if (_paymentController.SplitPaymentRemaining != null)
                    {
                        if (enteredAmount > _paymentController.SplitPaymentRemaining.Value)
                        {
                            await _paymentController.ShowPaymentTooMuch(PaymentType.Account, enteredAmount.Value);
                            return;
                        }

                        var payment = Payment.Create(PaymentType.Account, enteredAmount.Value);
                        _saleManager.AddPayment(payment);
                        _paymentController.OnSplitPaymentAdded(new[] { payment });
                        return;
                    }

                    var newPayment = Payment.Account(enteredAmount.Value);
                    _saleManager.AddPayment(newPayment);
                    _paymentController.ShowPaymentReceived(new[] { newPayment });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// None and any other unlisted value fall through to " - error"; the next method returns
        /// the matching period phrase for the same message.
        /// </summary>
        private static string TimeBasedOverspendFormat(ChargeAccountTimeLimit chargeAccountTimeLimitType)
        {
            switch (chargeAccountTimeLimitType)
            {
                case ChargeAccountTimeLimit.Day:
                    return "daily";
                case ChargeAccountTimeLimit.Week:
                    return "weekly";
                case ChargeAccountTimeLimit.Month:
                    return "monthly";
            }

            return " - error";
        }

        private static string TimeBasedOverspendErrorFormat(ChargeAccountTimeLimit chargeAccountTimeLimitType)
        {
            switch (chargeAccountTimeLimitType)
            {
                case ChargeAccountTimeLimit.Day:
                    return "today";
                case ChargeAccountTimeLimit.Week:
                    return "this week";
                case ChargeAccountTimeLimit.Month:
                    return "this month";
            }

            return " - error";
        }

        private void ShowSelectCustomer()
        {
            _viewService.PushViewController<AddCustomerToSaleController>(true);
        }

        internal override void SplitChanged()
        {
        }
    }
}

/*
 * Runs a refund screen: it shows the amount owed back, offers one button per payment method that
 * the business profile and PayType allow, and records the refund through the sale manager when a
 * button is pressed. The amount is either the sale's overpaid amount or the total of the selected
 * Items, and it is recalculated on every read. Most button handlers first call LimitAmount to
 * compare the amount with what the sale was paid in that method, then ask the user to confirm,
 * then run ProcessRefund, ProcessCentraPayRefund or ProcessRefundTypeBased inside a busy UI task.
 * Before items are refunded, ProcessRefund passes any items picked out by CardRefundController to
 * that controller. On success the items are marked refunded, RefundAction is called and
 * RefundCompleteController is pushed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.ThirdParty;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using static ZenbeNia.Public.Model.Product;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Refund
{
	/// <summary>
	/// Provides a view controller to refund a sale with a payment type.
	/// </summary>
	public class RefundPaymentController : ViewControllerBase<IRefundPaymentView>
	{
		public RefundPaymentController(ISaleManager saleManager, IViewService viewService, IMessageBox messageBox,
			IEftposService eftposService, ISyncService syncService, ICashDrawerBalancer cashDrawerBalancer,
			IUserSession userSession, ILookupService lookupService, CentrapayRefund centrapayRefund,
			IExtendedSettingsHelper extendedSettingsHelper, IEpayManager epayManager, IEziPayManager eziPayManager,
			IPrinterManager printerManager, ISystemSettings systemSettings)
			: base(viewService, messageBox)
		{
			_saleManager = saleManager;
			_eftposService = eftposService;
			_syncService = syncService;
			_cashDrawerBalancer = cashDrawerBalancer;
			_userSession = userSession;
			_lookupService = lookupService;
			_centrapayRefund = centrapayRefund;
			// The card refund helper is built here from the same sale manager, lookup service and
			// settings, so it works on the same sale as this controller.
			_cardRefundController =
 				new CardRefundController(viewService, messageBox, extendedSettingsHelper, printerManager,
 					saleManager, lookupService, epayManager, eziPayManager, systemSettings);
		}

		/// <summary>
		/// Must be set before the view loads unless OverpaidMode is on, because RefundAmount
		/// selects over it. HandleCardRefunds replaces it with only the items whose Refund flag is
		/// still set.
		/// </summary>
		public RefundItemViewModel[] Items { get; set; }

		/// <summary>
		/// Called after a successful refund with the payment as shown to the user, whose amount is
		/// negative.
		/// </summary>
		public Action<Model.Payment> RefundAction { get; set; }

		/// <summary>
		/// When true, the amount is the sale's overpaid amount, ProcessRefund records it with
		/// RefundOverpaid instead of refunding items, and the Account button is hidden.
		/// </summary>
		public bool OverpaidMode { get; internal set; }

		/// <summary>
		/// Decides which of the Centrapay and custom buttons is shown. CustomPay_Clicked also
		/// checks limits against it and passes it on.
		/// </summary>
		public PaymentType PayType { get; set; }
		
		/// <summary>
		/// Sent to Centrapay with the refund and stored as the Reference of Centrapay and custom
		/// refund payments.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// This is the unrounded amount. It is read fresh each time, so after HandleCardRefunds
		/// narrows Items, it covers only the items that remain.
		/// </summary>
		private decimal RefundAmount
		{
			get
			{
				return OverpaidMode ? _saleManager.OverpaidAmount :
						SaleCalculator.TotalAmount(Items.Select(i => i.GetRefundModel()), _saleManager.Sale);
			}
		}

		/// <summary>
		/// Used for the on-screen amount and for cash payouts. For cash, ProcessRefund records the
		/// gap between this and RefundAmount as a CashRounding payment.
		/// </summary>
		private decimal RoundedRefundAmount => Finance.CashRound(RefundAmount, _syncService.BusinessProfile);

		/// <summary>
		/// Handlers are attached on every load, and any exception is swallowed because this method
		/// is async void.
		/// </summary>
		protected override async void ViewLoaded()
		{
			try
			{
				View.Title = "Refund Payment";
				UpdateAmount();

				View.Cancel.Clicked += (s, e) => PopViewController();

				View.Cash.Text = "Cash";
				View.Cash.Clicked += Cash_Clicked;
				View.Cash.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash);

				View.Eftpos.Text = "EFTPOS";
				View.Eftpos.Clicked += Eftpos_Clicked;
				View.Eftpos.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Eftpos);

				View.CustomerAccount.Text = "Account";
				View.CustomerAccount.Clicked += (s, e) => CustomerAccount_Clicked();
				View.CustomerAccount.Visible = _syncService.BusinessProfile.HasSetting(BusinessSettings.CustomerChargeAccount) && !OverpaidMode;

                View.Centrapay.Text = "Centrapay";
				View.Centrapay.Clicked += (s, e) => CentraPay_Clicked();
				// Shown only when PayType is Centrapay and an extended setting named "Centrapay"
				// exists.
				View.Centrapay.Visible = PayType == PaymentType.Centrapay && _syncService.GetExtendedSetting("Centrapay") != null;
                View.Custom.Text = _syncService.BusinessProfile.CustomPaymentName;
                View.Custom.Clicked += (s, e) => CustomPay_Clicked(PaymentType.Custom);
                // Each custom button needs PayType to equal its own slot, so at most one custom
                // button can be visible at a time.
                View.Custom.Visible = PayType == PaymentType.Custom && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPaymentEnabled);

                View.Custom2.Text = _syncService.BusinessProfile.CustomPayment2Name;
                View.Custom2.Clicked += (s, e) => CustomPay_Clicked(PaymentType.Custom2);
                View.Custom2.Visible = PayType == PaymentType.Custom2 && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment2Enabled);

                View.Custom3.Text = _syncService.BusinessProfile.CustomPayment3Name;
                View.Custom3.Clicked += (s, e) => CustomPay_Clicked(PaymentType.Custom3);
                View.Custom3.Visible = PayType == PaymentType.Custom3 && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment3Enabled);

                View.Custom4.Text = _syncService.BusinessProfile.CustomPayment4Name;
                View.Custom4.Clicked += (s, e) => CustomPay_Clicked(PaymentType.Custom4);
                View.Custom4.Visible = PayType == PaymentType.Custom4 && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment4Enabled);

                View.Custom5.Text = _syncService.BusinessProfile.CustomPayment5Name;
                View.Custom5.Clicked += (s, e) => CustomPay_Clicked(PaymentType.Custom5);
                View.Custom5.Visible = PayType == PaymentType.Custom5 && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment5Enabled);

                View.Custom6.Text = _syncService.BusinessProfile.CustomPayment6Name;
                View.Custom6.Clicked += (s, e) => CustomPay_Clicked(PaymentType.Custom6);
                View.Custom6.Visible = PayType == PaymentType.Custom6 && _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.CustomPayment6Enabled);

                // If account refunds are available and the sale has no payments (null, or an empty
                // array where All returns true) or only account payments, cash and EFTPOS are
                // hidden.
                if (View.CustomerAccount.Visible && (_saleManager.Sale.Payments?.All(p => p.Type == PaymentType.Account) ?? true))
				{
					View.Eftpos.Visible = View.Cash.Visible = false;
				}

				// The buttons are already wired when this runs, so the error is shown and the
				// screen popped without undoing them.
				if (Items != null
					&& Items.Any(i => i.Product.HasSetting(ProductSettings.GiftVoucher)))
				{
					await MessageBox.ShowMessage("Error", "Refunding gift cards is not supported.");
					PopViewController();
				}
			}
			catch
			{
                // ignored
			}
		}

		/// <summary>
		/// Steps run in this order: payment limit, cash in drawer, confirmation, then the refund.
		/// Any step can stop the refund.
		/// </summary>
		private async void Cash_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (await LimitAmount(PaymentType.Cash, PaymentType.Account, PaymentType.CreditCard, PaymentType.GiftVoucher, PaymentType.Eftpos))
				{
					return;
				}

				// The drawer check uses the rounded amount, because that is the cash that leaves
				// the drawer.
				var showWarning = _cashDrawerBalancer.CanFinish && _cashDrawerBalancer.ExpectedCash < RoundedRefundAmount;
				if (showWarning)
				{
					// Button2 is "Cancel", so a true result here means the user backed out.
					showWarning = await MessageBox.ShowQuestion("Error", "Cash drawer doesn't contain enough cash, continue anyway?", "Continue", "Cancel") == MessageBoxButton.Button2;
				}

				if (showWarning)
				{
					return;
				}

				// Here Button1 is "Cancel" and "Refund To Cash" is Button2.
				if (await MessageBox.ShowQuestion("Refund", "Are you sure you want to refund to cash?", "Cancel", "Refund To Cash", MessageBoxButtonStyle.Secondary) == MessageBoxButton.Button1)
				{
					return;
				}

				await RunAsyncUiTaskAsync(() => ProcessRefund(PaymentType.Cash), "Processing Refund", "Failed To Process Refund");
			}
			catch
			{
                // ignored
			}
		}

		/// <summary>
		/// Returns true when the caller should stop. With no recorded payments there is no limit.
		/// Otherwise the payments of the requested type are summed and compared with the unrounded
		/// RefundAmount. Example: a sale paid 20 in cash and 30 by EFTPOS, refunding 40 to cash,
		/// gives 20 &lt; 40, so the user sees the EFTPOS 30 and cash 20 lines.
		/// </summary>
		private async Task<bool> LimitAmount(PaymentType paymentType, params PaymentType[] disabledPaymentTypes)
		{
			// only check for payments through the api (we can't verify payments here that have not been completed yet)
			if (_saleManager.Sale.Payments == null || _saleManager.Sale.Payments.Length == 0)
			{
				return false;
			}

			var cardPayments = _saleManager.Sale.Payments.Where(p => PaymentTypeMatches(paymentType, p.Type)).Sum(p => p.Amount);

			var maximumAmount = cardPayments;

			var refundAmount = RefundAmount;
			if (refundAmount > maximumAmount)
			{
				var message = "Cannot Refund " + Finance.Format(refundAmount) + " To " + PaymentDisplay.TypeToString(paymentType, _syncService.BusinessProfile);
				var extraPaymentDetails = "Sale was paid with:";
				foreach (var paymentType2 in disabledPaymentTypes)
				{
					// The per-type breakdown is summed from Finance.ShrinkCash of the payments,
					// not from the raw list that the limit uses. Types with a zero total are left
					// out.
					var paymentAmount = Finance.ShrinkCash(_saleManager.Sale.Payments).Where(p => PaymentTypeMatches(p.Type, paymentType2)).Sum(p => p.Amount);

					if (paymentAmount != 0)
					{
						extraPaymentDetails += Environment.NewLine + PaymentDisplay.TypeToString(paymentType2, _syncService.BusinessProfile) + " - " + Finance.Format(paymentAmount);
					}
				}

				// The requested type's own total is added last, and only when it is positive.
				if (cardPayments > 0)
				{
					extraPaymentDetails += Environment.NewLine + PaymentDisplay.TypeToString(paymentType, _syncService.BusinessProfile) + " - " + Finance.Format(cardPayments);
				}

				// Admins may pick "Ignore" (Button1), which returns false and lets the refund go
				// ahead. Other users only see the message and are stopped.
				if (PermissionsHelper.IsAdmin(_userSession))
				{
					return await MessageBox.ShowQuestion(message, extraPaymentDetails, "Ignore", "Cancel", MessageBoxButtonStyle.Secondary) == MessageBoxButton.Button2;
				}
				await MessageBox.ShowMessage(message, extraPaymentDetails);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the first argument decides the rule: for Cash, any payment that
		/// Finance.IsCashPayment accepts counts, and any other type needs an exact match.
		/// </summary>
		private bool PaymentTypeMatches(PaymentType type, PaymentType item)
		{
			return type == PaymentType.Cash ? Finance.IsCashPayment(item) : type == item;
		}

		/// <summary>
		/// The terminal is asked to refund the unrounded amount. The sale is recorded only from the
		/// callback passed to the EFTPOS service, which View.UpdateUi runs on the UI.
		/// </summary>
		private async void Eftpos_Clicked(object sender, EventArgs e)
		{
			try
			{
				if (await LimitAmount(PaymentType.Eftpos, PaymentType.Account, PaymentType.CreditCard, PaymentType.GiftVoucher, PaymentType.Cash))
				{
					return;
				}

				DoSafe(() => _eftposService.Refund(RefundAmount, () => View.UpdateUi(async () =>
				{
					await RunAsyncUiTaskAsync(() => ProcessRefund(PaymentType.Eftpos), "Processing Refund",
						"Failed To Process Refund");
				})), "Error");
			}
			catch
			{
                // ignored
			}
		}

		/// <summary>
		/// In overpaid mode a single negative payment is recorded and the screen closes. Otherwise
		/// card refunds are handled first and may shrink Items.
		/// </summary>
		public async Task ProcessRefund(PaymentType paymentType, Customer customer = null)
		{
			if (OverpaidMode)
			{
				var amount = (paymentType == PaymentType.Cash) ? RoundedRefundAmount : RefundAmount;
				var payment = new Model.Payment { Amount = -amount, Type = paymentType };
				_saleManager.RefundOverpaid(payment);
				PopViewController();
			}
			else
			{
				// HandleCardRefunds returns false when no items remain after card processing. The
				// method then ends without a message.
				if (!await HandleCardRefunds())
				{
					return;
				}

				if (Items.Count(i => i.Refund) == 0)
				{
					await MessageBox.ShowMessage("Error", "There are no items to refund.");
					return;
				}

				// Read after the card refunds so that it covers only the remaining items.
				var saleAmount = RefundAmount;
				var paymentAmount = (paymentType == PaymentType.Cash) ? RoundedRefundAmount : RefundAmount;

				if (Items != null)
				{
					// Every remaining item is flagged refunded before the sale manager call is
					// made.
					foreach (var item in Items)
					{
						item.Item.SetSetting(SaleItemSettings.Refunded, true);
					}
				}
				else if (!_saleManager.Sale.IsRefunded)
				{
					_saleManager.Sale.IsRefunded = true;
				}

				if (paymentType == PaymentType.Cash)
				{
					// Example: RefundAmount 12.34 rounded to 12.30 gives roundAmount -0.04. The
					// payments are then -12.30 cash and -0.04 CashRounding, which add up to
					// -12.34, the sale amount.
					var roundAmount = paymentAmount - saleAmount;

					if (roundAmount != 0)
					{
						var paymentItem1 = new Model.Payment() { Amount = -paymentAmount, Type = paymentType };
						var paymentItem2 = Model.Payment.Create(PaymentType.CashRounding, roundAmount);
						await _saleManager.RefundWithPayments(Items.Select(i => i.GetRefundModel()).ToArray(), new[] { paymentItem1, paymentItem2 }, customer);
					}
					else
					{
						var refundPayment = new Model.Payment() { Amount = -saleAmount, Type = paymentType };
						await _saleManager.Refund(Items.Select(i => i.GetRefundModel()).ToArray(), refundPayment, customer);
					}
				}
				else
				{
					// Non-cash refunds always use the unrounded amount.
					var refundPayment = new Model.Payment() { Amount = -saleAmount, Type = paymentType };
					await _saleManager.Refund(Items.Select(i => i.GetRefundModel()).ToArray(), refundPayment, customer);
				}
				
				// Shows the amount actually paid out, which for cash is the rounded value.
				var displayPayment = new Model.Payment { Amount = -paymentAmount, Type = paymentType };

				RefundAction?.Invoke(displayPayment);
				UpdateUi(() => PushViewController<RefundCompleteController>(vc => vc.Payment = displayPayment));
			}
		}
		
		/// <summary>
		/// Always shows the rounded amount, even though non-cash refunds pay the unrounded amount.
		/// </summary>
		private void UpdateAmount()
		{
			View.Amount.Text = Finance.Format(RoundedRefundAmount);
		}
		
		/// <summary>
		/// Returns true to continue. If the card controller picks out nothing from the
		/// refund-flagged items, Items is left as it is. Otherwise, after card processing Items is
		/// narrowed to refund-flagged items and the amount label is refreshed.
		/// </summary>
		private async Task<bool> HandleCardRefunds()
		{
			var cardRefunds = _cardRefundController.GetRefundItems(_lookupService, Items.Where(i => i.Refund)).ToArray();

			if (cardRefunds.Length == 0)
			{
				return true; // if we don't have any card refund items, just continue
			}

			await _cardRefundController.ProcessRefund(cardRefunds);

			Items = Items.Where(i => i.Refund).ToArray();
			UpdateUi(UpdateAmount);

			return Items.Length != 0;
		}

		/// <summary>
		/// The Centrapay refund is started first. The sale is recorded only if that call returns
		/// without an exception, and any error is shown as a message.
		/// </summary>
		public async Task ProcessCentraPayRefund(PaymentType paymentType, Customer customer = null)
		{
			try
			{
				await _centrapayRefund.InitiateRefund(RefundAmount, Id);
				var payment = new Model.Payment {Amount = -RefundAmount, Type = paymentType, Reference = Id};
				await ProcessRefundTypeBased(payment, paymentType, customer);
			}
			catch (Exception ex)
			{
				await MessageBox.ShowMessage("Error", ex.Message);
				return;
			}
		}

		/// <summary>
		/// Unlike ProcessRefund, this does no card handling or cash rounding. Items are marked only
		/// after the sale manager call succeeds, so a failure leaves them unmarked.
		/// </summary>
		public async Task ProcessRefundTypeBased(Model.Payment payment, PaymentType paymentType, Customer customer = null)
		{
			try
			{
				await ProcessRefundThroughAPI(payment, paymentType, customer);
				MarkItemsAsRefunded();
				ShowCompletedAction(payment);
			}
			catch (Exception ex)
			{
				await MessageBox.ShowMessage("Error", ex.Message);
				return;
			}
		}

		/// <summary>
		/// When Items is null, the whole sale is flagged as refunded instead.
		/// </summary>
		private void MarkItemsAsRefunded()
		{
			if (Items != null)
			{
				foreach (var item in Items)
				{
					item.Item.SetSetting(SaleItemSettings.Refunded, true);
				}
			}
			else if (!_saleManager.Sale.IsRefunded)
			{
				_saleManager.Sale.IsRefunded = true;
			}
		}

		/// <summary>
		/// The given payment is passed on unchanged, with whatever amount and reference the caller
		/// set.
		/// </summary>
		private async Task ProcessRefundThroughAPI(Model.Payment payment, PaymentType paymentType, Customer customer = null)
		{
			await _saleManager.Refund(
				Items.Select(i => i.GetRefundModel()).ToArray(),
				payment,
				customer);
		}

		private void ShowCompletedAction(Model.Payment payment)
		{
			RefundAction?.Invoke(payment);
			UpdateUi(() => PushViewController<RefundCompleteController>(vc => vc.Payment = payment));
		}
		
		/// <summary>
		/// If the sale has no customer, AddCustomerToSaleController is pushed in refund mode and
		/// its Done callback continues here. Otherwise the customer is looked up, and a null result
		/// is handled by CustomerAccountAccepted.
		/// </summary>
		private void CustomerAccount_Clicked()
		{
			if (!_saleManager.Sale.CustomerId.HasValue)
			{
				PushViewController<AddCustomerToSaleController>(vc =>
				{
					vc.RefundMode = true;
					vc.Done = CustomerAccountAccepted;
				});
			}
			else
			{
				CustomerAccountAccepted(_syncService.GetCustomer(_saleManager.Sale.CustomerId.Value));
			}
		}

		private async void CustomerAccountAccepted(Customer customer)
		{
			try
			{
				if (customer == null)
				{
					await MessageBox.ShowMessage("Error", "Customer not found.");
					return;
				}

				// Button1 is "Cancel", so only "Refund To Account" goes on to the refund.
				if (await MessageBox.ShowQuestion("Refund", "Are you sure you want to refund to customer account?", "Cancel", "Refund To Account", MessageBoxButtonStyle.Secondary) == MessageBoxButton.Button1)
				{
					return;
				}
				
				await RunAsyncUiTaskAsync(() => ProcessRefund(PaymentType.Account, customer), "Processing Refund", "Failed To Process Refund");
			}
			catch
			{
                // ignored
			}
		}

        protected override void OnIsBusyChanged()
		{
			base.OnIsBusyChanged();
			// EFTPOS, cash, account and cancel are locked while busy; the other buttons stay enabled.
			View.Eftpos.Enabled = View.Cash.Enabled = View.CustomerAccount.Enabled = View.Cancel.Enabled = !IsBusy;
		}

		private async void CentraPay_Clicked()
		{
			try
			{
				if (await LimitAmount(PaymentType.Centrapay, PaymentType.Account, PaymentType.CreditCard, PaymentType.GiftVoucher, PaymentType.Eftpos))
				{
					return;
				}

				// The limit check uses the Centrapay payments on the sale. Cash is not listed in
				// the breakdown.
				await RunAsyncUiTaskAsync(() =>  ProcessCentraPayRefund(PaymentType.Centrapay), "Processing Refund", "Failed To Process Refund");
			}
			catch
			{
            	// ignored
			}
		}

        private async void CustomPay_Clicked(PaymentType paymentType)
        {
            try
            {
                // The check and the processing use PayType, while the recorded payment uses the
                // button's type. These match because a custom button is visible only when PayType
                // equals its type.
                if (await LimitAmount(PayType, PaymentType.Eftpos, PaymentType.Cash, PaymentType.CreditCard, PaymentType.GiftVoucher))
                {
                    return;
                }

                // Built before the busy task starts, with the unrounded amount and Id as its
                // reference.
                var payment = new Model.Payment { Amount = -RefundAmount, Type = paymentType, Reference = Id };
                await RunAsyncUiTaskAsync(() => ProcessRefundTypeBased(payment, PayType), "Processing Refund", "Failed To Process Refund");
            }
            catch
            {
                // ignored
            }
        }
		
		private readonly ISaleManager _saleManager;
		private readonly IEftposService _eftposService;
		private readonly ISyncService _syncService;
		private readonly ICashDrawerBalancer _cashDrawerBalancer;
		private readonly IUserSession _userSession;
		private readonly ILookupService _lookupService;
        private readonly CentrapayRefund _centrapayRefund;
        /// <summary>
        /// Created in the constructor and used only by HandleCardRefunds.
        /// </summary>
        private readonly CardRefundController _cardRefundController;
    }
}

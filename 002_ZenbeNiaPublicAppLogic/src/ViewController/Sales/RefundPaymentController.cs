/*
 * Runs the refund-payment screen, which refunds either a sale's overpaid amount or a set of
 * selected items. It works out the refund amount when the view loads and shows the Cash, EFTPOS
 * and Account buttons according to the business profile and the sale's earlier payments. The Cash
 * and EFTPOS paths first check the refund against what the sale was paid with in that type. Every
 * path then calls ProcessRefund, which records a negative payment and marks the items refunded.
 * After that it shows the card-refund screen if it is needed, and then the refund-complete screen.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using ZenbeNia.Public.Model.Settings;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
	public class RefundPaymentController : ViewControllerBase<IRefundPaymentView>
	{
		private readonly ISaleManager _saleManager;
		private readonly IEftposService _eftposService;
		private readonly ISyncService _syncService;
		private readonly ICashDrawerBalancer _cashDrawerBalancer;
		private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
		
		/// <summary>
		/// Positive value set once in ViewLoaded; ProcessRefund records it negated, so a 20.00
		/// refund becomes a payment of -20.00.
		/// </summary>
		private decimal _refundAmount;

		public RefundItemViewModel[] Items { get; set; }
		public Action<Payment> RefundAction { get; set; }
		/// <summary>
		/// When true, the overpaid amount is refunded instead of items, the Account option is
		/// hidden, and no completion screen is pushed.
		/// </summary>
		public bool OverpaidMode { get; internal set; }

		public RefundPaymentController(ISaleManager saleManager, IViewService viewService, IMessageBox messageBox,
			IEftposService eftposService, ISyncService syncService, ICashDrawerBalancer cashDrawerBalancer, IUserSession userSession, ILookupService lookupService)
			: base(viewService, messageBox)
		{
			_saleManager = saleManager;
			_eftposService = eftposService;
			_syncService = syncService;
			_cashDrawerBalancer = cashDrawerBalancer;
			_userSession = userSession;
            _lookupService = lookupService;
		}

		protected override async void ViewLoaded()
		{
			if (OverpaidMode)
			{
				_refundAmount = _saleManager.OverpaidAmount;
			}
			else
			{
				// Outside OverpaidMode, Items must already be set before the view loads, because
				// Items.Select is called on it here.
				_refundAmount = SaleCalculator.TotalAmount(Items.Select(i => i.GetRefundModel()),
					_saleManager.Sale);
			}

			View.Title = "Refund Payment";
			View.Cancel.Clicked += (s, e) => { PopViewController(); };
			View.Cash.Text = "Cash";
			View.Cash.Clicked += Cash_Clicked;
			View.Cash.Visible = _syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash);
			View.Eftpos.Text = "EFTPOS";
			View.Eftpos.Clicked += Eftpos_Clicked;
			View.Eftpos.Visible = _syncService.BusinessProfile
				.HasPaymentMethod(PaymentMethods.Card);
			View.CustomerAccount.Text = "Account";
			View.CustomerAccount.Clicked += (s, e) => { CustomerAccount_Clicked(); };
			View.CustomerAccount.Visible = _syncService.BusinessProfile
				.HasSetting(BusinessSettings.PostpayFunctionality) && !OverpaidMode;

			if (View.CustomerAccount.Visible)
			{
				// Null or empty Payments gives true, as does a sale paid only to customer account;
				// in those cases cash and EFTPOS are hidden so the refund can only go to the
				// account.
				var restrictPayment =
					_saleManager.Sale.Payments?.All(p => p.Type == PaymentType.CustomerAccount) ?? true;

				if (restrictPayment)
				{
					View.Eftpos.Visible = View.Cash.Visible = false;
				}
			}

			View.Amount.Text = Finance.Format(_refundAmount);

			// The gift-card check runs after the buttons are wired; it shows an error and closes
			// the screen.
			if (Items != null &&
			    Items.Any(i => i.Product.HasSetting(Model.Product.ProductSettings.GiftCard)))
			{
				await MessageBox.ShowMessage("Error", "Refunding gift cards is not supported.");
				PopViewController();
			}
		}

		private async void Cash_Clicked(object sender, EventArgs e)
		{
			// A true result means the refund must stop here; the listed types are shown in the
			// breakdown message.
			if (await LimitAmount(PaymentType.Cash, PaymentType.CustomerAccount, PaymentType.ExternalCard,
				    PaymentType.Giftcard, PaymentType.Card))
			{
				return;
			}

			// Button2 is "Cancel" here; the check runs only when the drawer balancer can finish.
			if (_cashDrawerBalancer.CanFinish && _cashDrawerBalancer.ExpectedCash < _refundAmount)
			{
				if (await MessageBox.ShowQuestion("Error", "Cash drawer doesn't contain enough cash, continue anyway?",
					    "Continue", "Cancel") == MessageBoxButton.Button2)
				{
					return;
				}
			}

			// In this question the buttons are reversed, so Button1 is "Cancel".
			if (await MessageBox.ShowQuestion("Refund", "Are you sure you want to refund to cash?", "Cancel", "Refund To Cash",
				    MessageBoxButtonStyle.Secondary) == MessageBoxButton.Button1)
			{
				return;
			}

			await RunAsyncTask(() => ProcessRefund(PaymentType.Cash), "Processing Refund",
				"Failed To Process Refund");
		}

		/// <summary>
		/// Returns true when the caller should abort. With no recorded payments there is no limit.
		/// Example: a 50.00 refund to cash on a sale with 30.00 cash paid exceeds the limit. The
		/// message then lists each other type with a non-zero total, then "Cash - 30.00". An admin
		/// can choose Ignore, which returns false, while any other user gets only a message and
		/// true.
		/// </summary>
		private async Task<bool> LimitAmount(PaymentType paymentType,
			params PaymentType[] disabledPaymentTypes)
		{
			if (_saleManager.Sale.Payments == null || _saleManager.Sale.Payments.Length == 0)
			{
				return false;
			}

			var paid = _saleManager.Sale.Payments
				.Where(p => PaymentTypeMatches(paymentType, p.Type))
				.Sum(p => p.Amount);

			if (_refundAmount > paid)
			{
				var title =
					$"Cannot Refund {Finance.Format(_refundAmount)} To {PaymentDisplay.TypeToString(paymentType, _syncService.BusinessProfile)}";

				var message = "Sale was paid with:";

				foreach (var item in disabledPaymentTypes)
				{
					// Payments are passed through Finance.ShrinkCash before the totals for each
					// type are summed.
					var paidAmount = Finance.ShrinkCash(_saleManager.Sale.Payments).Where(p => PaymentTypeMatches(p.Type, item))
						.Sum(p => p.Amount);

					if (paidAmount == 0)
					{
						continue;
					}

					message += Environment.NewLine + PaymentDisplay.TypeToString(item, _syncService.BusinessProfile) + " - " +
					           Finance.Format(paidAmount);
				}

				if (paid > 0)
				{
					message += Environment.NewLine + PaymentDisplay.TypeToString(paymentType, _syncService.BusinessProfile) + " - " +
					           Finance.Format(paid);
				}

				if (PermissionsHelper.IsAdmin(_userSession))
				{
					return await MessageBox.ShowQuestion(title, message, "Ignore", "Cancel",
						       MessageBoxButtonStyle.Secondary) == MessageBoxButton.Button2;
				}

				else
				{
					await MessageBox.ShowMessage(title, message);
					return true;
				}
			}

			return false;
		}

		private bool PaymentTypeMatches(PaymentType type, PaymentType item)
		{
			// For a Cash request, every payment type that Finance.IsCashPayment accepts counts as
			// cash; other types need an exact match.
			if (type == PaymentType.Cash)
			{
				return Finance.IsCashPayment(item);
			}

			return type == item;
		}

		private async void Eftpos_Clicked(object sender, EventArgs e)
		{
			if (await LimitAmount(PaymentType.Card, PaymentType.CustomerAccount, PaymentType.ExternalCard, PaymentType.Giftcard, PaymentType.Cash))
			{
				return;
			}

			// The refund is recorded only after the EFTPOS service calls back. The callback is
			// passed through View.UpdateUi before RunAsyncTask runs.
			DoSafe(() => {
				_eftposService.Refund(_refundAmount, () => {
					View.UpdateUi(async () => {
						await RunAsyncTask(() => ProcessRefund(PaymentType.Card), "Processing Refund",
							"Failed To Process Refund");
					});
				});
			}, true);
		}

		public async Task ProcessRefund(PaymentType paymentType, Customer customer = null)
		{
			var payment = new Payment()
			{
				Amount = -_refundAmount,
				Type = paymentType
			};

			// The overpaid path closes this screen directly, without marking any items or invoking
			// RefundAction.
			if (OverpaidMode)
			{
				_saleManager.RefundOverpaid(payment);
				PopViewController();
			}

			else
			{
				// The sale manager refund is awaited before any item is flagged, so an exception
				// here leaves the items unflagged.
				await _saleManager.Refund(Items.Select(i => i.GetRefundModel()).ToArray(), payment, customer);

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
					
				// RefundAction gets the negative payment after the refund has been recorded.
				RefundAction?.Invoke(payment);

				// Deferred so it runs either at once or as the card-refund screen's completion
				// callback.
				Action done = () => {
					PushViewController<RefundCompleteController>((vc) => {
						vc.Payment = payment;
					}, true);
				};
                // Only items whose Refund flag is set are checked for card refunds; a non-empty
                // result puts the card-refund screen before the completion screen.
                var cardRefundItems = CardRefundController.GetRefundItems(_lookupService, Items
                    .Where(i => i.Refund)
                    .Select(i => i.Item)).ToArray();
                if (cardRefundItems.Length != 0)
				{
					PushViewController<CardRefundController>((vc) => {
						vc.Complete = done;
						vc.RefundItems = cardRefundItems;
					}, true);
				}
                else
                {
                    done();
                }
			}
		}

		private void CustomerAccount_Clicked()
		{
			// A sale without a customer pushes the add-customer screen in refund mode, with
			// CustomerAccountAccepted as its callback.
			if (!_saleManager.Sale.CustomerId.HasValue)
			{
				PushViewController<AddCustomerToSaleController>((vc) => {
					vc.RefundMode = true;
					vc.Done = CustomerAccountAccepted;
				}, true);
			}
			else
			{
				// GetCustomer may return null, and CustomerAccountAccepted handles that with a
				// "Customer not found" message.
				CustomerAccountAccepted(_syncService.GetCustomer(_saleManager.Sale.CustomerId.Value));
			}
		}

		private async void CustomerAccountAccepted(Customer customer)
		{
			if (customer == null)
			{
				await MessageBox.ShowMessage("Error", "Customer not found.");
				return;
			}

			// Button1 is "Cancel", matching the cash confirmation.
			if (await MessageBox.ShowQuestion("Refund", "Are you sure you want to refund to customer account?", "Cancel", "Refund To Account",
				    MessageBoxButtonStyle.Secondary) == MessageBoxButton.Button1)
			{
				return;
			}

			await RunAsyncTask(() => ProcessRefund(PaymentType.CustomerAccount, customer),
				"Processing Refund", "Failed To Process Refund");
		}

		protected override void OnIsBusyChanged()
		{
			base.OnIsBusyChanged();
			// All refund buttons are disabled while a refund is processing.
			View.Cash.Enabled = View.Eftpos.Enabled = View.CustomerAccount.Enabled =
				View.Cancel.Enabled = !IsBusy;
		}
	}
}

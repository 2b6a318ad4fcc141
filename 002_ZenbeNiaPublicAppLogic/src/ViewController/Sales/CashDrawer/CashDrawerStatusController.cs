/*
 * Fills a sales summary screen from the figures held by an ICashDrawerBalancer, formatting each
 * amount and deciding whether its row is visible. The payment methods the business profile allows
 * and whether the session may see totals are read once in the constructor, and ViewLoaded reads
 * those flags for every row. Rows for optional amounts also stay hidden while their value is zero.
 * The non-cash, non-Eftpos payment types are collected by GetOtherPayments, which drops any type
 * with a zero total before the view lists them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.CashDrawer
{
	public class CashDrawerStatusController : ViewControllerBase<ICashDrawerStatusView>
	{
		private readonly ICashDrawerBalancer _cashDrawerBalancer;
		private readonly ISyncService _syncService;
		/// <summary>
		/// Computed once at construction, so a later change to the business profile or the user's
		/// permissions does not show up until a new controller is created.
		/// </summary>
		private readonly bool _allowsCash;
		private readonly bool _allowsEftpos;
		/// <summary>
		/// Hides every amount row when false; the other-payment and refund detail lists are not
		/// sent to the view at all in that case.
		/// </summary>
		private readonly bool _canShowTotals;

		public CashDrawerStatusController(ICashDrawerBalancer cashDrawerBalancer, IViewService viewService, IMessageBox messageBox, ISyncService syncService, IUserSession userSession) 
			: base(viewService, messageBox)
		{
			_cashDrawerBalancer = cashDrawerBalancer;
			_syncService = syncService;

			_allowsCash = syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Cash);
			_allowsEftpos = syncService.BusinessProfile.HasPaymentMethod(PaymentMethods.Eftpos);
			_canShowTotals = PermissionsHelper.CanShowTotals(syncService, userSession);
		}
		
		protected override void ViewLoaded()
		{
			View.Title = "Sales Summary";

			View.StartingBalance.Text = _cashDrawerBalancer.StartingBalance.Format();
			// Starting balance and expected cash show whenever cash is allowed, even at zero;
			// Eftpos intake, Eftpos cash-out and cash sales also need a positive value.
			View.StartingBalance.Visible = _allowsCash && _canShowTotals;

			View.EftposIntake.Text = _cashDrawerBalancer.EftposIntake.Format();
			View.EftposIntake.Visible = _allowsEftpos && _canShowTotals && _cashDrawerBalancer.EftposIntake > 0;

			View.EftposSales.Text = _cashDrawerBalancer.EftposSales.Format();
			View.EftposSales.Visible = _allowsEftpos && _canShowTotals;

			View.EftposCashOut.Text = _cashDrawerBalancer.EftposCashOut.Format();
			View.EftposCashOut.Visible = _allowsEftpos && _cashDrawerBalancer.EftposCashOut > 0 && _canShowTotals;

			View.CashSales.Text = _cashDrawerBalancer.CashSales.Format();
			View.CashSales.Visible = _allowsCash && _canShowTotals && _cashDrawerBalancer.CashSales > 0;

			View.ExpectedCash.Text = _cashDrawerBalancer.ExpectedCash.Format();
			View.ExpectedCash.Visible = _allowsCash && _canShowTotals;

			View.CashWithdrawals.Text = _cashDrawerBalancer.PettyCashOut.Format();
			// Petty cash rows depend only on a positive amount and the totals permission, not on
			// whether cash is an allowed payment method.
			View.CashWithdrawals.Visible = _cashDrawerBalancer.PettyCashOut > 0 && _canShowTotals;

			View.CashDeposits.Text = _cashDrawerBalancer.PettyCashIn.Format();
			View.CashDeposits.Visible = _cashDrawerBalancer.PettyCashIn > 0 && _canShowTotals;

			View.SalesTotal.Text = _cashDrawerBalancer.TotalSales.Format();
			View.SalesTotal.Visible = _canShowTotals;

			View.SalesTotalLessRefunds.Text = _cashDrawerBalancer.TotalSalesLessRefunds.Format();
			// Shown only when the two totals differ, so the same figure does not appear twice.
			View.SalesTotalLessRefunds.Visible = _cashDrawerBalancer.TotalSalesLessRefunds != _cashDrawerBalancer.TotalSales && _canShowTotals;
			if (_canShowTotals)
			{
				View.ShowOtherPaymentDetails(GetOtherPayments(_cashDrawerBalancer, _syncService));
				// Each refund pair becomes a label of the type's display name followed by "
				// Refunds", plus its formatted amount.
				View.ShowRefundDetails(_cashDrawerBalancer.Refunds.Select(i => new Tuple<string, string>(PaymentDisplay.TypeToString(i.Item1) + " Refunds", i.Item2.Format())));
			}

			View.RefundsTotal.Text = _cashDrawerBalancer.RefundsTotal.Format();
			View.RefundsTotal.Visible = _cashDrawerBalancer.RefundsTotal > 0 && _canShowTotals;

			// The handler is added each time ViewLoaded runs; pressing Done leaves this screen
			// through PopViewController.
			View.Done.Clicked += (s, e) => PopViewController();
			View.Done.Text = "Done";
		}

		
		/// <summary>
		/// The array is built at once, so every listed type's total is read when this is called,
		/// and the Where then skips the null entries for zero totals. The listed order is the order
		/// the view receives.
		/// </summary>
		internal static IEnumerable<Tuple<string, string>> GetOtherPayments(ICashDrawerBalancer cashDrawerBalancer, ISyncService syncService)
		{
			return new[]
			{
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.CreditCard),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Cheque),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.MoneyOrder),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.GiftVoucher),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Promotion),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Barter),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Chit),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Manual),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.EziPay),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Store),
				AddOtherPayment(cashDrawerBalancer, syncService, PaymentType.Bank),
			}.Where(i => i != null);
		}

		private static Tuple<string, string> AddOtherPayment(ICashDrawerBalancer cashDrawerBalancer, ISyncService syncService, PaymentType paymentType)
		{
			var total = cashDrawerBalancer.GetPaymentTotal(paymentType);
			// Returning null here is what lets GetOtherPayments leave a zero-total type out of the
			// list entirely.
			if (total == 0)
				return null;

			// This display-name lookup receives the business profile, unlike the refund labels in
			// ViewLoaded.
			return new Tuple<string, string>(PaymentDisplay.TypeToString(paymentType, syncService.BusinessProfile), total.Format());
		}
	}
}

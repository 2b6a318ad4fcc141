/*
 * Contract for one cash drawer session, from a starting float to a counted close. Start records
 * the opening amount, AddPayment and AddWithdrawal take in payments and cash withdrawals, and the
 * read-only totals break these down by payment kind. Finish takes the counted balance and
 * asynchronously yields a ClosingBalance paired with its ClosingBalanceResult, the same pair type
 * that LastCloseRegisterResult exposes.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CashWithdrawal = ZenbeNia.Public.Model.CashDrawer.CashWithdrawal;

namespace ZenbeNia.Public.AppLogic.CashDrawerBalance
{
	public interface ICashDrawerBalancer : IForgets
	{
		bool CanStart { get; }
		bool CanFinish { get; }

		decimal StartingBalance { get; }

		decimal EftposSales { get; }
		decimal EftposCashOut { get; }
		decimal EftposIntake { get; }

		decimal CashSales { get; }
		decimal ExpectedCash { get; }
		decimal PettyCashIn { get; }
		decimal PettyCashOut { get; }

		decimal CustomerAccountSales { get; }

		decimal Custom1Sales { get; }
		decimal Custom2Sales { get; }
		decimal Custom3Sales { get; }

		/// <summary>
		/// Refunds pair each PaymentType with an amount, and RefundsTotal gives them as one figure.
		/// </summary>
		IEnumerable<Tuple<PaymentType, decimal>> Refunds { get; }
		decimal RefundsTotal { get; }

		decimal TotalSales { get; }
		decimal TotalSalesLessRefunds { get; }

		void Start(decimal amount);
		Task<Tuple<ClosingBalance, ClosingBalanceResult>> Finish(decimal actualBalance);

		Tuple<ClosingBalance, ClosingBalanceResult> LastCloseRegisterResult { get; }

		void AddWithdrawal(CashWithdrawal withdrawal);
		void AddPayment(Payment payment);
		decimal GetPaymentTotal(PaymentType paymentType);
	}
}

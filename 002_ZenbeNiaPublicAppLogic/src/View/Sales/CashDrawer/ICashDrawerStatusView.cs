/*
 * Declares the read-only cash drawer summary: text blocks for the starting balance, EFTPOS and
 * cash figures, deposits, withdrawals, sales and refund totals, and a Done button.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View.Sales.CashDrawer
{
    public interface ICashDrawerStatusView : IView
    {
        ITextBlock StartingBalance { get; }

        ITextBlock EftposIntake { get; }
        ITextBlock EftposSales { get; }
        ITextBlock EftposCashOut { get; }
        ITextBlock CashSales { get; }
        ITextBlock ExpectedCash { get; }
        ITextBlock SalesTotal { get; }
        ITextBlock CashDeposits { get; }
        ITextBlock CashWithdrawals { get; }
        ITextBlock SalesTotalLessRefunds { get; }
        IButton Done { get; }
        ITextBlock RefundsTotal { get; }

        /// <summary>
        /// Each tuple is a pair of display strings, so callers format labels and amounts before
        /// passing them in; refunds and other payments are filled by separate calls.
        /// </summary>
        void ShowRefundDetails(IEnumerable<Tuple<string, string>> refunds);
        void ShowOtherPaymentDetails(IEnumerable<Tuple<string, string>> otherPayments);
    }
}

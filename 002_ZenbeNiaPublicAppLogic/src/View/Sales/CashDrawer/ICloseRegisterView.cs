/*
 * Declares the close-register screen. It shows the same drawer figures as the status summary and
 * adds an editable actual-cash count, a settlement check box, and buttons to open the drawer,
 * calculate the count, cancel or complete.
 */
using ZenbeNia.Public.AppLogic.Controls;
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.View.Sales.CashDrawer
{
    public interface ICloseRegisterView : IView
    {
        ITextBox ActualCash { get; }
        IButton Cancel { get; }
        IButton Complete { get; }
        IButton OpenCashDrawer { get; }
        IButton CalculateActualCash { get; }
        ITextBlock StartingBalance { get; }
        ITextBlock EftposIntake { get; }
        ITextBlock EftposSales { get; }
        ITextBlock EftposCashOut { get; }
        ITextBlock CashSales { get; }
        ITextBlock CashDeposits { get; }
        ITextBlock CashWithdrawals { get; }
        ITextBlock SalesTotal { get; }
        ITextBlock SalesTotalLessRefunds { get; }
        ITextBlock ExpectedCash { get; }
        ITextBlock RefundsTotal { get; }
        ICheckBox Settlement { get; }
        /// <summary>
        /// This flag is write-only, so the caller sets the warning state on the actual cash entry
        /// but cannot read it back from the view.
        /// </summary>
        bool ActualCashWarning { set; }
        /// <summary>
        /// Both detail methods take pairs of preformatted strings, the same as the status summary's
        /// methods.
        /// </summary>
        void ShowRefundDetails(IEnumerable<Tuple<string, string>> refunds);
        void ShowOtherPaymentDetails(IEnumerable<Tuple<string, string>> otherPayments);
    }
}

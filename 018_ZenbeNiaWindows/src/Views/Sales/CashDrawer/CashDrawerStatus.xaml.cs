/*
 * Cash drawer summary dialog. It gives shared logic its close button and its text blocks for the
 * starting balance, EFTPOS and cash figures, expected cash, refunds and sales totals through
 * ICashDrawerStatusView. Two list methods fill item controls with label-value pairs, and each list
 * shows only when it has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;

namespace ZenbeNia.Windows.Views.Sales.CashDrawer;

public partial class CashDrawerStatus : DialogView, ICashDrawerStatusView
{
    public CashDrawerStatus()
    {
        InitializeComponent();
    }

    public ITextBlock StartingBalance
        => txtStartingCash;

    public ITextBlock EftposSales
        => txtEftposSales;

    public ITextBlock EftposCashOut
        => txtEftposCashOut;

    public ITextBlock EftposIntake
        => txtEftposIntake;

    public ITextBlock CashSales
        => txtCashSales;

    public ITextBlock CashDeposits
        => txtCashDeposits;

    public ITextBlock CashWithdrawals
        => txtCashWithdrawals;

    public ITextBlock ExpectedCash
        => txtExpectedCash;

    public ITextBlock RefundsTotal
        => txtRefunds;

    public ITextBlock SalesTotalLessRefunds
        => txtSalesTotalLessRefunds;

    public ITextBlock SalesTotal
        => txtSalesTotal;

    public IButton Done
        => btnClose;

    public void ShowRefundDetails(IEnumerable<Tuple<string, string>> refunds)
    {
        // The sequence is turned into an array once, so the same data serves as the item source
        // and as the count check without being enumerated twice.
        var r = refunds.ToArray();

        icRefunds.ItemsSource = r;
        // An empty input still sets an empty array as the source and hides the list. One refund
        // shows it.
        icRefunds.SetVisibility(r.Length > 0);
    }

    public void ShowOtherPaymentDetails(IEnumerable<Tuple<string, string>> otherPayments)
    {
        var p = otherPayments.ToArray();

        icOtherPayments.ItemsSource = p;
        // The same rule holds here: a list with no other payments stays hidden.
        icOtherPayments.SetVisibility(p.Length > 0);
    }
}

/*
 * Backs the close-register screen by handing out existing controls through ICloseRegisterView: an
 * entry box for the actual cash, text blocks for the balance, Eftpos, cash and sales totals, and
 * buttons plus a settlement checkbox. The two Show methods fill item lists from string pairs and
 * hide each list when it gets no pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;

namespace ZenbeNia.Windows.Views.Sales
{
    public partial class CloseRegisterView : ICloseRegisterView
    {
        public CloseRegisterView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false for the base view's FocusFirstTextBox setting, so that behaviour is off
        /// for this screen.
        /// </summary>
        protected override bool FocusFirstTextBox => false;
        public ITextBox ActualCash => txtAcutalCash;
        public IButton Complete => btnComplete;
        public IButton Cancel => btnCancel;
        public ITextBlock StartingBalance => txtStartingBalance;
        public ITextBlock EftposIntake => txtEftposIntake;
        public ITextBlock EftposSales => txtEftposSales;
        public ITextBlock EftposCashOut => txtEftposCashOut;
        public ITextBlock CashDeposits => txtCashDeposits;
        public ITextBlock CashWithdrawals => txtCashWithdrawals;
        public ITextBlock CashSales => txtCashSales;
        public ITextBlock ExpectedCash => txtExpectedCash;
        /// <summary>
        /// Unlike the other members, this is a plain stored flag with no control behind it, and
        /// nothing in this class reads it.
        /// </summary>
        public bool ActualCashWarning { get; set; }

        public ITextBlock SalesTotal => txtTotalSales;
        public ITextBlock RefundsTotal => txtRefunds;
        public ITextBlock SalesTotalLessRefunds => txtSalesTotalLessRefunds;

        public IButton OpenCashDrawer => btnOpenCashDrawer;
        public IButton CalculateActualCash => btnCalculate;
        public ICheckBox Settlement => cbSettlement;

        public void ShowRefundDetails(IEnumerable<Tuple<string, string>> refunds)
        {
            // The sequence is read once into an array, so ItemsSource and the Any check see the
            // same items.
            var refundsList = refunds.ToArray();

            icRefunds.ItemsSource = refundsList;
            // This needs to be set so that the items control isn't shown when no refund's by payment was returned,
            // otherwise it causes the total refund area to be spaced awkwardly.
            icRefunds.SetVisibility(refundsList.Any());
        }

        public void ShowOtherPaymentDetails(IEnumerable<Tuple<string, string>> otherPayments)
        {
            var otherPaymentsList = otherPayments.ToArray();

            icOtherPayments.ItemsSource = otherPaymentsList;
            // As with refunds, an empty array hides the list and a non-empty one shows it.
            icOtherPayments.SetVisibility(otherPaymentsList.Any());
        }
    }
}

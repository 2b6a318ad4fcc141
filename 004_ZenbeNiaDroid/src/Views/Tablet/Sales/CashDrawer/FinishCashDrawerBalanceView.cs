/*
 * Backs the dialog that closes a cash drawer session. SetupViewInterface creates the toolbar
 * accept button and binds the summary figures in the CashDrawer_Finish layout to their headings.
 * It also wires the actual cash entry box, the drawer buttons and the settlement checkbox to the
 * ICloseRegisterView properties. Extra payment and refund rows are appended with
 * CashDrawerStatusView.CreateSummaryItem, so both dialogs share one row layout.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.Logic;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using Android.Widget;

namespace ZenbeNia.Droid.Views.Tablet.Sales.CashDrawer
{
    public class FinishCashDrawerBalanceView : DialogViewBase<ICloseRegisterView>, ICloseRegisterView
    {
        public ITextBox ActualCash { get; private set; }
        public IButton Complete { get; private set; }
        public ITextBlock StartingBalance { get; private set; }
        public ITextBlock EftposIntake { get; private set; }
        public ITextBlock EftposSales { get; private set; }
        public ITextBlock EftposCashOut { get; private set; }
        public ITextBlock CashSales { get; private set; }
        public ITextBlock SalesTotal { get; private set; }
        public ITextBlock SalesTotalLessRefunds { get; private set; }
        /// <summary>
        /// Cancel is the dialog's back button, exposed under the interface name.
        /// </summary>
        public IButton Cancel => BackButton;
        private LinearLayout _otherPaymentContainer;

        public ITextBlock RefundsTotal { get; private set; }
        private LinearLayout _refundDetailsContainer;
        public override int LayoutId => Resource.Layout.CashDrawer_Finish;
        /// <summary>
        /// Gives initial focus to the actual cash entry box.
        /// </summary>
        public override int? FocusId => Resource.Id.actual_cash_textbox;

        /// <summary>
        /// This is a plain stored flag; nothing in this view reads it or changes a control from it.
        /// </summary>
        public bool ActualCashWarning
        {
            get;
            set;
        }
        /// <summary>
        /// The layout has no expected cash control, so each read returns a new TextBlockPlaceholder
        /// instead of a bound block. A value written to one instance is therefore not present on
        /// the next read.
        /// </summary>
        public ITextBlock ExpectedCash => new TextBlockPlaceholder();
        public ITextBlock CashDeposits { get; private set; }
        public ITextBlock CashWithdrawals { get; private set; }
        public IButton OpenCashDrawer { get; private set; }
        public IButton CalculateActualCash { get; private set; }
        public ICheckBox Settlement { get; private set; }

        public override void SetupViewInterface(View view)
        {
            // Complete is created first because LinkDoneTo below needs it; moving this later would
            // pass LinkDoneTo a null button.
            Complete = CreateToolbarGenericAccept();
            StartingBalance = (view.FindViewById<ExtendedTextBlock>(Resource.Id.starting_balance)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.starting_balance_heading)));

            // Some headings are fetched as LinearLayout and others as a plain View;
            // BindVisibilityTo is given either.
            EftposIntake = (view.FindViewById<ExtendedTextBlock>(Resource.Id.eftpos_intake)
                .BindVisibilityTo(view.FindViewById(Resource.Id.eftpos_intake_heading)));

            EftposSales = (view.FindViewById<ExtendedTextBlock>(Resource.Id.eftpos_sales)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.eftpos_sales_heading)));

            EftposCashOut = (view.FindViewById<ExtendedTextBlock>(Resource.Id.eftpos_cash_out)
                .BindVisibilityTo(view.FindViewById(Resource.Id.eftpos_cash_out_heading)));

            CashSales = (view.FindViewById<ExtendedTextBlock>(Resource.Id.cash_sales)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.cash_sales_heading)));

            CashDeposits = (view.FindViewById<ExtendedTextBlock>(Resource.Id.cash_deposits)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.cash_deposits_heading)));

            CashWithdrawals  = (view.FindViewById<ExtendedTextBlock>(Resource.Id.cash_withdrawals)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.cash_withdrawals_heading)));

            SalesTotal = (view.FindViewById<ExtendedTextBlock>(Resource.Id.sales_total)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.sales_total_heading)));

            RefundsTotal = (view.FindViewById<ExtendedTextBlock>(Resource.Id.refunds_total)
                .BindVisibilityTo(view.FindViewById(Resource.Id.refunds_total_heading)));

            SalesTotalLessRefunds = (view.FindViewById<ExtendedTextBlock>(Resource.Id.sales_less_refunds)
                .BindVisibilityTo(view.FindViewById<LinearLayout>(Resource.Id.sales_less_refunds_heading)));

            // The box shows the currency symbol as a prefix and centres its text. It selects all
            // on focus, so a new figure replaces the old one, and links its done action to
            // Complete.
            ActualCash = (view.FindViewById<ExtendedTextBox2>(Resource.Id.actual_cash_textbox)
                .SetPrefixText(Finance.CurrencySymbol)
                .TrySetGravity(GravityFlags.Center)
                .SetSelectAllOnFocus(true))
                .LinkDoneTo(Complete);

            // The two buttons are fetched as different concrete types, but both are exposed as
            // IButton.
            OpenCashDrawer = view.FindViewById<ExtendedButton>(Resource.Id.bOpenCashDrawer);
            CalculateActualCash = view.FindViewById<ExtendedButtonOutlined>(Resource.Id.calculate_actual_cash);
            Settlement = view.FindViewById<ExtendedCheckBox>(Resource.Id.checkbox);

            _otherPaymentContainer = view.FindViewById<LinearLayout>(Resource.Id.other_payment_details_container);
            _refundDetailsContainer = view.FindViewById<LinearLayout>(Resource.Id.refund_details_container);
        }

        /// <summary>
        /// Appends one row per tuple in the foreground colour. Earlier rows remain, and an empty
        /// sequence adds nothing.
        /// </summary>
        public void ShowOtherPaymentDetails(IEnumerable<System.Tuple<string, string>> otherPayments)
        {
            foreach (var payment in otherPayments)
            {
                _otherPaymentContainer.AddView(CashDrawerStatusView.CreateSummaryItem(Context, payment.Item1, payment.Item2,
                    Resources.GetDimension(Resource.Dimension.spacing_small),
                    Context.GetColor(Resource.Color.foreground), Resources.GetDimension(Resource.Dimension.spacing_tiny)));
            }
        }

        /// <summary>
        /// Appends refund rows in orange, using the same row builder and spacing as the payment
        /// rows.
        /// </summary>
        public void ShowRefundDetails(IEnumerable<System.Tuple<string, string>> refunds)
        {
            foreach (var payment in refunds)
            {
                _refundDetailsContainer.AddView(CashDrawerStatusView.CreateSummaryItem(Context, payment.Item1, payment.Item2,
                    Resources.GetDimension(Resource.Dimension.spacing_small),
                    Context.GetColor(Resource.Color.orange), Resources.GetDimension(Resource.Dimension.spacing_tiny)));
            }
        }
    }
}

/*
 * Fills a cash drawer status dialog. SetupViewInterface looks up each figure's text block in the
 * CashDrawer_Status layout and pairs it with its heading view, and callers then set values through
 * the ICashDrawerStatusView properties. Extra payment and refund lines are added at run time by
 * ShowOtherPaymentDetails and ShowRefundDetails, which both build rows with CreateSummaryItem;
 * that helper is internal static so FinishCashDrawerBalanceView can reuse it. SetupViewInterface
 * must run before either Show method, since it sets the two containers they append to.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;

namespace ZenbeNia.Droid.Views.Tablet.Sales.CashDrawer
{
    public class CashDrawerStatusView : DialogViewBase<ICashDrawerStatusView>, ICashDrawerStatusView
    {
        public ITextBlock StartingBalance { get; private set; }
        public ITextBlock EftposIntake { get; private set; }
        public ITextBlock EftposSales { get; private set; }
        public ITextBlock EftposCashOut { get; private set; }
        public ITextBlock CashSales { get; private set; }
        public ITextBlock CashDeposits { get; private set; }
        public ITextBlock CashWithdrawals { get; private set; }
        public ITextBlock SalesTotal { get; private set; }
        public ITextBlock SalesTotalLessRefunds { get; private set; }
        public ITextBlock ExpectedCash { get; private set; }
        /// <summary>
        /// Done is the dialog's back button exposed under the interface name, so it needs no
        /// lookup.
        /// </summary>
        public IButton Done => BackButton;
        private LinearLayout _otherPaymentContainer;

        public ITextBlock RefundsTotal { get; private set; }
        private LinearLayout _refundDetailsContainer;
        public override int LayoutId => Resource.Layout.CashDrawer_Status;

        public override void SetupViewInterface(View view)
        {
            // Each figure is bound with BindVisibilityTo to its heading view, and the value that
            // call returns is what the property exposes.
            StartingBalance = (view.FindViewById<ExtendedTextBlock>(Resource.Id.starting_balance)
                .BindVisibilityTo(view.FindViewById(Resource.Id.starting_balance_heading)));

            EftposIntake = (view.FindViewById<ExtendedTextBlock>(Resource.Id.eftpos_intake)
                .BindVisibilityTo(view.FindViewById(Resource.Id.eftpos_intake_heading)));

            EftposSales = (view.FindViewById<ExtendedTextBlock>(Resource.Id.eftpos_sales)
                .BindVisibilityTo(view.FindViewById(Resource.Id.eftpos_sales_heading)));

            EftposCashOut = (view.FindViewById<ExtendedTextBlock>(Resource.Id.eftpos_cash_out)
                .BindVisibilityTo(view.FindViewById(Resource.Id.eftpos_cash_out_heading)));

            CashSales = (view.FindViewById<ExtendedTextBlock>(Resource.Id.cash_sales)
                .BindVisibilityTo(view.FindViewById(Resource.Id.cash_sales_heading)));

            CashDeposits = (view.FindViewById<ExtendedTextBlock>(Resource.Id.cash_deposits)
                .BindVisibilityTo(view.FindViewById(Resource.Id.cash_deposits_heading)));

            CashWithdrawals = (view.FindViewById<ExtendedTextBlock>(Resource.Id.cash_withdrawals)
                .BindVisibilityTo(view.FindViewById(Resource.Id.cash_withdrawals_heading)));

            SalesTotal = (view.FindViewById<ExtendedTextBlock>(Resource.Id.sales_total)
                .BindVisibilityTo(view.FindViewById(Resource.Id.sales_total_heading)));

            RefundsTotal = (view.FindViewById<ExtendedTextBlock>(Resource.Id.refunds_total)
                .BindVisibilityTo(view.FindViewById(Resource.Id.refunds_total_heading)));

            SalesTotalLessRefunds = (view.FindViewById<ExtendedTextBlock>(Resource.Id.sales_less_refunds)
                .BindVisibilityTo(view.FindViewById(Resource.Id.sales_less_refunds_heading)));

            ExpectedCash = (view.FindViewById<ExtendedTextBlock>(Resource.Id.expected_cash)
                .BindVisibilityTo(view.FindViewById(Resource.Id.expected_cash_heading)));

            // These containers hold only what the layout declares until the Show methods append
            // rows.
            _otherPaymentContainer = view.FindViewById<LinearLayout>(Resource.Id.other_payment_details_container);
            _refundDetailsContainer = view.FindViewById<LinearLayout>(Resource.Id.refund_details_container);
        }

        /// <summary>
        /// Adds one row per tuple, with Item1 in the left column and Item2 in the right, in the
        /// foreground colour. Existing rows are not removed, so a second call appends another set;
        /// an empty sequence adds nothing.
        /// </summary>
        public void ShowOtherPaymentDetails(IEnumerable<System.Tuple<string, string>> otherPayments)
        {
            foreach (var payment in otherPayments)
            {
                _otherPaymentContainer.AddView(CreateSummaryItem(Context, payment.Item1, payment.Item2,
                    Resources.GetDimension(Resource.Dimension.spacing_small),
                    Context.GetColor(Resource.Color.foreground), Resources.GetDimension(Resource.Dimension.spacing_tiny)));
            }
        }

        /// <summary>
        /// Works like ShowOtherPaymentDetails but writes into the refund container in orange, which
        /// sets refund lines apart from payment lines.
        /// </summary>
        public void ShowRefundDetails(IEnumerable<System.Tuple<string, string>> refunds)
        {
            foreach (var payment in refunds)
            {
                _refundDetailsContainer.AddView(CreateSummaryItem(Context, payment.Item1, payment.Item2,
                    Resources.GetDimension(Resource.Dimension.spacing_small),
                    Context.GetColor(Resource.Color.orange), Resources.GetDimension(Resource.Dimension.spacing_tiny)));
            }
        }

        /// <summary>
        /// Builds one horizontal row of two text views. Both have width MatchParent and weight 1,
        /// so they split the row evenly. The first aligns to its end and the second to its start,
        /// so the two texts meet at the centre with a gap of twice margin. Float dimensions are
        /// truncated to whole pixels: a margin of 8.75 becomes 8 on each side, giving a 16 pixel
        /// gap.
        /// </summary>
        internal static LinearLayout CreateSummaryItem(Context context, string item1, string item2, float margin,
            int textColor, float bottomMargin)
        {
            var linearLayout = new LinearLayout(context)
            {
                Orientation = Android.Widget.Orientation.Horizontal
            };
            // BottomMargin spaces consecutive rows apart within the container.
            linearLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent) { BottomMargin = (int)bottomMargin };

            var textView1 = new TextView(context);
            textView1.LayoutParameters =
                new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                { Weight = 1, MarginEnd = (int)margin };
            textView1.Text = item1;
            textView1.TextAlignment = TextAlignment.ViewEnd;
            textView1.SetTextAppearance(Resource.Style.TextAppearance_AppCompat_Body1);
            // textColor is a packed colour int, as returned by Context.GetColor, and is wrapped in
            // a Color for SetTextColor.
            textView1.SetTextColor(new Android.Graphics.Color(textColor));
            var textView2 = new TextView(context);
            textView2.LayoutParameters =
                new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
                { Weight = 1, MarginStart = (int)margin };
            textView2.Text =item2;
            textView2.TextAlignment = TextAlignment.ViewStart;
            textView2.SetTextAppearance(Resource.Style.TextAppearance_AppCompat_Body1);
            textView2.SetTextColor(new Android.Graphics.Color(textColor));
            linearLayout.AddView(textView1);
            linearLayout.AddView(textView2);
            return linearLayout;
        }
    }
}

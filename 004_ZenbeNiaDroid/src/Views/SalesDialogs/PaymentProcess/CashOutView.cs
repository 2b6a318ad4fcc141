/*
 * Builds the cash-out dialog: a currency-prefixed amount box, an accept button, and a row to which
 * callers can add extra cash buttons at run time. SetupViewInterface colours the box, toolbar,
 * accept button and scroll edge with cashOutAccentFaded and stores the row that AddCashButton
 * later fills.
 */
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using AView = Android.Views.View;


namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    [Register("com.velvovio.droid.views.CashOutView")]
    class CashOutView : DialogViewBase<ICashOutView>, ICashOutView
    {
        private LinearLayout _cashOutLayout;

        public ITextBox CashOut { get; set; }

        public IButton Accept { get; set; }

        public IButton Cancel => BackButton;

        public override int LayoutId => Resource.Layout.view_cash_out;


        /// <summary>
        /// Each call appends one more outlined button to the row and returns it as an IButton. The
        /// button matches the row's width and has a 10 dp end margin.
        /// </summary>
        public IButton AddCashButton()
        {
            // The row is null before SetupViewInterface has run, or if the layout has no
            // cashOutButtons row. A ButtonPlaceholder is then returned, so callers never get null.
            if (_cashOutLayout == null)
                return new ButtonPlaceholder();

            var button = new ExtendedButtonOutlined(Context);
            button.SetColor(ContextCompat.GetColor(Context, Resource.Color.cashOutAccentFaded).ToAndroidColor());
            var ll = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
            {
                MarginEnd = DpToPx(10)
            };
            button.LayoutParameters = ll;
            _cashOutLayout.AddView(button);
            return button;
        }

        public override void SetupViewInterface(AView view)
        {
            // The amount box centres its text and selects everything on focus, so typing replaces
            // the current value. It shows the currency symbol as a prefix.
            var edit = view.FindViewById<ExtendedTextBox2>(Resource.Id.cashOutText)
                    .TrySetGravity(GravityFlags.Center)
                    .SetSelectAllOnFocus(true)
                    .SetPrefixText(Finance.CurrencySymbol);

            edit.SetStyleColor(new global::Android.Graphics.Color(ContextCompat.GetColor(Context, Resource.Color.cashOutAccentFaded)));

            _cashOutLayout = view.FindViewById<LinearLayout>(Resource.Id.cashOutButtons);

            Toolbar.SetBackgroundResource(Resource.Color.cashOutAccentFaded);

            var accept = view.FindViewById<ExtendedButtonOutlined>(Resource.Id.addPaymentOk);

            accept.SetColor(ContextCompat.GetColor(Context, Resource.Color.cashOutAccentFaded).ToAndroidColor());

            edit.LinkDoneTo(accept);

            CashOut = edit;

            view.FindViewById<ExtendedScrollView>(Resource.Id.scrollView).SetEdgeEffectColor(ContextCompat.GetColor(Context, Resource.Color.cashOutAccentFaded).ToAndroidColor());

            Accept = accept;
        }
    }
}

/*
 * Binds the dialog shown after a payment: complete, continue, new payment and back buttons, email
 * and print receipt checkboxes, an email address box, and labelled paid, total, remaining and
 * cash-out amounts. ShowHtmlReceipt creates a WebView inside the receipt card on first use, on
 * tablets only, and loads the receipt HTML into it. HideHtmlReceipt collapses the card. OnDestroy
 * tears the WebView down before the base cleanup runs. The card field is set in
 * SetupViewInterface, which must run before either show or hide.
 */
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Droid.Platform;
using WebBrowserView = ZenbeNia.Droid.Views.WebBrowserView;

using View = Android.Views.View;
using Color = Android.Graphics.Color;
using ContextThemeWrapper = AndroidX.AppCompat.View.ContextThemeWrapper;
using LinearLayout = Android.Widget.LinearLayout;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    public class PaymentReceivedView : DialogViewBase<IPaymentReceivedView>, IPaymentReceivedView
    {
        private ExtendedCardView _receiptContainer;
        private WebView _receiptWebView;

        public override int LayoutId => Resource.Layout.dialog_paymentreceived;

        public IButton Complete { get; private set; }

        public IButton Continue { get; private set; }

        public IButton Back => BackButton;

        public ICheckBox EnableEmailReceipt { get; private set; }

        public ITextBox EmailReceiptAddress { get; private set; }

        public ILabelTextBlock Paid { get; private set; }

        public ILabelTextBlock Total { get; private set; }

        public ILabelTextBlock Remaining { get; private set; }

        public ILabelTextBlock CashOut { get; private set; }

        public ICheckBox PrintReceipt { get; private set; }

        public IButton NewPayment { get; private set; }

        public void ShowHtmlReceipt(string html)
        {
            // On phones the receipt is never rendered. The card is collapsed instead, so it takes
            // no space.
            if (!DeviceInfo.Tablet)
            {
                HideHtmlReceipt();
                return;
            }

            // Prepended to the markup so the receipt body gets top and bottom padding inside the
            // card.
            const string style = "<style>body { padding-top: 10px; padding-bottom: 10px; }</style>";

            // The WebView is created only once. Later calls reuse it and just reload the HTML.
            if (_receiptWebView == null)
            {
                // -1, -1 are MATCH_PARENT for width and height, so the WebView fills the card.
                _receiptWebView = new WebView(Context)
                {
                    LayoutParameters = new LinearLayout.LayoutParams(-1, -1)
                };

                _receiptWebView.SetWebViewClient(new WebBrowserView.WebBrowserViewClient(s => true, null));
                _receiptContainer.AddView(_receiptWebView);
            }

            // The style block is concatenated ahead of the HTML, not inserted into a head element,
            // so it comes first in the loaded document.
            _receiptWebView.LoadHtml(style + html);
            _receiptContainer.Visibility = ViewStates.Visible;
        }

        public override void OnDestroy()
        {
            // Cleanup is needed only when ShowHtmlReceipt has created a WebView.
            if (_receiptWebView != null)
            {
                // Any exception during teardown is swallowed. The finally block still clears the
                // field, so a later ShowHtmlReceipt builds a fresh WebView instead of reusing the
                // destroyed one.
                try
                {
                    _receiptWebView.RemoveAllViews();
                    _receiptWebView.Destroy();
                    _receiptContainer.RemoveView(_receiptWebView);
                }
                catch
                {
                }
                finally
                {
                    _receiptWebView = null;
                }
            }

            base.OnDestroy();
        }

        public void HideHtmlReceipt()
        {
            // Gone, not Invisible, so the card gives up its layout space.
            _receiptContainer.Visibility = ViewStates.Gone;
        }

        public override void SetupViewInterface(View view)
        {
            _receiptContainer = view.FindViewById<ExtendedCardView>(Resource.Id.ReceiptContainer);
            // The continue, new payment and complete buttons draw at 70% opacity when disabled.
            Continue = view.FindViewById<ExtendedButton>(Resource.Id.BtnFrmContinue).SetDisabledAlpha(0.7f);
            NewPayment = view.FindViewById<ExtendedButton>(Resource.Id.NewPayment).SetDisabledAlpha(0.7f);
            Complete = this.View.FindViewById<ExtendedButton>(Resource.Id.BtnFrmComplete).SetDisabledAlpha(0.7f);
            EmailReceiptAddress = this.View.FindViewById<ExtendedTextBoxBasic>(Resource.Id.EmailAddress);
            EnableEmailReceipt = this.View.FindViewById<ExtendedCheckBox>(Resource.Id.EmailReceipt).SetTintColor(Color.White);
            PrintReceipt = this.View.FindViewById<ExtendedCheckBox>(Resource.Id.PrintReceipt).SetTintColor(Color.White);
            // Each amount block is paired with its label TextView through SetLabel, and the pair
            // is exposed as one ILabelTextBlock.
            Paid = this.View.FindViewById<ExtendedTextBlock>(Resource.Id.PaymentAmount).SetLabel(view.FindViewById<TextView>(Resource.Id.LblFrmPaymentAmount));
            Total = this.View.FindViewById<ExtendedTextBlock>(Resource.Id.TotalAmount).SetLabel(view.FindViewById<TextView>(Resource.Id.LblFrmTotalAmount));
            Remaining = this.View.FindViewById<ExtendedTextBlock>(Resource.Id.AmountLeftPay).SetLabel(view.FindViewById<TextView>(Resource.Id.LblFrmAmountLeftPay));
            CashOut = this.View.FindViewById<ExtendedTextBlock>(Resource.Id.CashAmount).SetLabel(view.FindViewById<TextView>(Resource.Id.LblFrmCashAmount));

            // On phones the scroll view and the first line stretch to full width. The scroll edge
            // glow is white to match the primary toolbar.
            view.FindViewById<ExtendedScrollView>(Resource.Id.ScrollView).WidthMatchParentOnPhone().SetEdgeEffectColor(Color.White);
            view.FindViewById<LinearLayout>(Resource.Id.FirstLine).WidthMatchParentOnPhone();
            Toolbar.SetBackgroundResource(Resource.Color.Primary);
            OnlySetTitleControl = true;
        }
    }
}

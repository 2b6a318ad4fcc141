/*
 * Shows the parked-sale dialog with a new-sale button, a back button, email and print receipt
 * options, and an HTML receipt preview on tablets. The preview WebView is created on the first
 * ShowHtmlReceipt call and added to the receipt container found in SetupViewInterface. Later calls
 * reuse it, and OnDestroy tears it down. SetupViewInterface must run before either receipt method,
 * because both touch the container without a null check.
 */
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;
using AView = Android.Views.View;


namespace ZenbeNia.Droid.Views.SalesDialogs
{
    [Register("com.velvovio.droid.views.SaleParkedView")]
    class SaleParkedView : DialogViewBase<ISaleParkedView>, ISaleParkedView
    {
        private ExtendedCardView _receiptContainer;
        private WebView _receiptWebView;

        public override int LayoutId => Resource.Layout.view_sale_parked;

        public IButton NewSale { get; private set; }

        public IButton Back => BackButton;

        public ICheckBox EmailReceipt { get; private set; }

        public ITextBox EmailReceiptAddress { get; private set; }

        public ICheckBox PrintReceipt { get; private set; }

        /// <summary>
        /// On phones the preview is never built: the container is hidden and the method returns. On
        /// tablets a padding style is put in front of the given HTML, so "&lt;p&gt;Total&lt;/p&gt;"
        /// is loaded as the style block followed by "&lt;p&gt;Total&lt;/p&gt;".
        /// </summary>
        public void ShowHtmlReceipt(string html)
        {
            if (!DeviceInfo.Tablet)
            {
                HideHtmlReceipt();
                return;
            }

            var scale = "<style>body { padding-top: 10px; padding-bottom: 10px; }</style>";

            if (_receiptWebView == null)
            {
                _receiptWebView = new WebView(Context);
                _receiptWebView.LayoutParameters = new global::Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                _receiptWebView.SetWebViewClient(new WebBrowserView.WebBrowserViewClient(s => true, null));
                _receiptContainer.AddView(_receiptWebView);
            }
            _receiptWebView.LoadHtml(scale + html);
            _receiptContainer.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Removes the WebView's children, destroys it and detaches it from the container. Any
        /// exception along the way is swallowed, and the finally block clears the field either way,
        /// so a second OnDestroy skips this block. The base teardown runs last.
        /// </summary>
        public override void OnDestroy()
        {
            if (_receiptWebView != null)
            {
                try
                {
                    _receiptWebView.RemoveAllViews();
                    _receiptWebView.Destroy();
                    _receiptContainer.RemoveView(_receiptWebView);
                }
                catch
                {
                    // no-op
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
            _receiptContainer.Visibility = ViewStates.Gone;
        }

        public override void SetupViewInterface(AView view)
        {
            _receiptContainer = view.FindViewById<ExtendedCardView>(Resource.Id.receipt_container);

            // The new-sale button is drawn at 70% opacity while it is disabled.
            NewSale = View.FindViewById<ExtendedButton>(Resource.Id.newSale).SetDisabledAlpha(0.7f);
            EmailReceiptAddress = View.FindViewById<ExtendedTextBoxBasic>(Resource.Id.emailReceiptTextbox);
            EmailReceipt = View.FindViewById<ExtendedCheckBox>(Resource.Id.send_receipt_checkbox).SetTintColor(global::Android.Graphics.Color.White);
            PrintReceipt = View.FindViewById<ExtendedCheckBox>(Resource.Id.emailReceiptTextBoxXCheckbox).SetTintColor(global::Android.Graphics.Color.White);

            view.FindViewById<ExtendedScrollView>(Resource.Id.scrollView).WidthMatchParentOnPhone().SetEdgeEffectColor(global::Android.Graphics.Color.White);
            view.FindViewById<global::Android.Widget.LinearLayout>(Resource.Id.parkedLayout).WidthMatchParentOnPhone();

            Toolbar.SetBackgroundResource(Resource.Color.colorAccent);
            
            OnlySetTitleControl = true;
        }
    }
}

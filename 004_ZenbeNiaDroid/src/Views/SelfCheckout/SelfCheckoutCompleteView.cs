/*
 * Shows the dialog that closes a self-checkout, using the dialog_selfcheckout_complete layout.
 * SetupViewInterface looks up the two buttons and the subtitle in that layout, and OnStart makes
 * the window background transparent.
 */
using Android.Graphics.Drawables;
using Android.Views;
using AndroidX.CardView.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.SelfCheckout;
using ZenbeNia.Public.AppLogic.ViewModel.SelfCheckout;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using Android.Graphics;


namespace ZenbeNia.Droid.Views.SelfCheckout
{
    class SelfCheckoutCompleteView : DialogViewBase, ISelfCheckoutCompleteView
    {
        public override int LayoutId => Resource.Layout.dialog_selfcheckout_complete;
        /// <summary>
        /// The `as` cast gives null when the inherited title control is not an ITextBlock.
        /// </summary>
        public ITextBlock TitleTextBlock => TitleControl as ITextBlock;
        public ITextBlock SubTitleTextBlock { get; private set; }
        public IButton PrintReceipt { get; private set; }
        public IButton NewTransaction { get; private set; }

        public override void OnStart()
        {
            base.OnStart();
            // The null-conditional calls skip this step when the dialog or its window is absent.
            // The transparent background leaves only the layout's own views visible.
            this.Dialog?.Window?.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
        }

        public override void SetupViewInterface(View view)
        {
            PrintReceipt = view.FindViewById<ExtendedButton>(Resource.Id.btnPrintReceipt);
            NewTransaction = view.FindViewById<ExtendedButton>(Resource.Id.btnNewTransaction);
            SubTitleTextBlock = view.FindViewById<ExtendedTextBlock>(Resource.Id.txtSubTitle);
        }
    }
}

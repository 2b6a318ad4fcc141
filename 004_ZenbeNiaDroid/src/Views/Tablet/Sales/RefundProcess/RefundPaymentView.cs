/*
 * Shows the dialog for choosing how a refund is paid. It exposes the amount text and one button
 * per refund method, including six generic custom buttons, so the logic layer can label, show and
 * handle them. The base back button serves as Cancel. All widgets are found in the inflated layout
 * during SetupViewInterface, and then the toolbar is recoloured.
 */
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;

namespace ZenbeNia.Droid.Views.Tablet.Sales.RefundProcess
{
    public class RefundPaymentView : DialogViewBase<IRefundPaymentView>, IRefundPaymentView
    {
        public IButton Cancel { get { return BackButton; } }
        public IButton Cash { get; private set; }
        public IButton Eftpos { get; private set; }
        public ITextBlock Amount { get; private set; }
        public IButton CustomerAccount { get; private set; }
        public IButton Centrapay { get; private set; }
        public override int LayoutId { get { return Resource.Layout.RefundPaymentView; } }
        /// <summary>
        /// Custom through Custom6 are six interchangeable button slots, and each is bound to its
        /// own id in the layout.
        /// </summary>
        public IButton Custom { get; private set; }
        public IButton Custom2 { get; private set; }
        public IButton Custom3 { get; private set; }
        public IButton Custom4 { get; private set; }
        public IButton Custom5 { get; private set; }
        public IButton Custom6 { get; private set; }

        public override void SetupViewInterface(Android.Views.View view)
        {
            Cash = View.FindViewById<ExtendedButton>(Resource.Id.Cash);
            Eftpos = View.FindViewById<ExtendedButton>(Resource.Id.Eftpos);
            CustomerAccount = View.FindViewById<ExtendedButton>(Resource.Id.CustomerAccount);
            Amount = View.FindViewById<ExtendedTextBlock>(Resource.Id.Amount);
            Centrapay = View.FindViewById<ExtendedButton>(Resource.Id.Centrapay);
            Custom = View.FindViewById<ExtendedButton>(Resource.Id.Custom);
            Custom2 = View.FindViewById<ExtendedButton>(Resource.Id.Custom2);
            Custom3 = View.FindViewById<ExtendedButton>(Resource.Id.Custom3);
            Custom4 = View.FindViewById<ExtendedButton>(Resource.Id.Custom4);
            Custom5 = View.FindViewById<ExtendedButton>(Resource.Id.Custom5);
            Custom6 = View.FindViewById<ExtendedButton>(Resource.Id.Custom6);
            // The toolbar's background is set to a fixed color resource after the widgets are
            // found.
            Toolbar.SetBackgroundResource(Resource.Color.ZenbeNiaBlue);
        }

    }
}

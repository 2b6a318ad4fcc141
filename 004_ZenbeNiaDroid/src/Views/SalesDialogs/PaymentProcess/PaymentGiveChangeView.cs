/*
 * Binds the give-change dialog to its layout: labels and values for the amount being paid for and
 * the change due, and a Done button. The base BackButton is exposed as RemoveCashPayment, so the
 * back button is the control this interface calls RemoveCashPayment. The toolbar takes the same
 * cash-out accent colour as the cash-out dialog.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.AppLogic.ViewModel;
using AView = Android.Views.View;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    [Register("com.velvovio.droid.views.PaymentGiveChangeView")]
    public class PaymentGiveChangeView : DialogViewBase<IPaymentGiveChangeView>, IPaymentGiveChangeView
    {
        public override int LayoutId => Resource.Layout.view_payment_give_change;

        public ITextBlock ForPaymentOfLabel { get; private set; }

        public ITextBlock ForPaymentOf { get; private set; }

        public ITextBlock Change { get; private set; }

        public ITextBlock ChangeLabel { get; private set; }

        public IButton Done { get; private set; }

        public IButton RemoveCashPayment => BackButton;

        public override void SetupViewInterface(AView view)
        {
            Done = View.FindViewById<ExtendedButton>(Resource.Id.addPaymentOk);

            ForPaymentOfLabel = View.FindViewById<ExtendedTextBlock>(Resource.Id.singlePaymentType_forPaymentOfLabel);
            ForPaymentOf = View.FindViewById<ExtendedTextBlock>(Resource.Id.singlePaymentType_forPaymentOf);

            ChangeLabel = View.FindViewById<ExtendedTextBlock>(Resource.Id.giveChange_changeLabel);
            Change = View.FindViewById<ExtendedTextBlock>(Resource.Id.giveChange_change);

            // Toolbar is used without a null check, so the base must have created it before
            // SetupViewInterface is called.
            Toolbar.SetBackgroundResource(Resource.Color.cashOutAccentFaded);
            
            OnlySetTitleControl = true;
        }
    }
}

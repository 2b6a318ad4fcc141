/*
 * Maps the card activation dialog's layout onto ICardActivationView: a message text block, cancel,
 * primary and secondary action buttons, and a busy indicator. All five are looked up once in
 * SetupViewInterface and stay null until it runs.
 */
using Android.Runtime;
using Android.Views;
using Google.Android.Material.ProgressIndicator;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Wrapper;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using AView = Android.Views.View;

namespace ZenbeNia.Droid.Views.SalesDialogs.PaymentProcess
{
    [Register("com.velvovio.droid.views.CardActivationView")]
    class CardActivationView : DialogViewBase<ICardActivationView>, ICardActivationView
    {
        public override int LayoutId => Resource.Layout.view_card_activation;

        public ITextBlock Message { get; private set; }

        public IButton Cancel { get; private set; }

        public IButton Action { get; private set; }

        public IButton SecondaryAction { get; private set; }

        public IProgressBar Busy { get; private set; }

        public override void SetupViewInterface(AView view)
        {
            Message = view.FindViewById<ExtendedTextBlock>(Resource.Id.cardActivation_content);

            // Cancel comes from a button in this layout rather than from the base BackButton.
            Cancel = view.FindViewById<ExtendedButton>(Resource.Id.cardActivation_cancel);
            Action = view.FindViewById<ExtendedButton>(Resource.Id.cardActivation_ok);
            SecondaryAction = view.FindViewById<ExtendedButton>(Resource.Id.cardActivation_retry);
            // The Material linear indicator is wrapped so that it can be exposed as the shared
            // IProgressBar type.
            Busy = new LinearProgressIndicatorWrapper(view.FindViewById<LinearProgressIndicator>(Resource.Id.linearProgressIndicator));
        }
    }
}

/*
 * Shows the final refund dialog: it finds the amount, its label, a print-receipt checkbox and an
 * Ok button in the inflated layout. It exposes them through the view interface so the logic layer
 * can set the texts and handle Ok.
 */
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;

namespace ZenbeNia.Droid.Views.Tablet.Sales.RefundProcess
{
    public class RefundCompleteView : DialogViewBase<IRefundCompleteView>, IRefundCompleteView
    {
        public IButton Ok { get; private set; }
        public ITextBlock AmountRefunded { get; private set; }
        public ITextBlock AmountRefundedLabel { get; private set; }

        public override int LayoutId { get { return Resource.Layout.RefundCompleteView; } }

        public ICheckBox PrintReceipt { get; private set; }

        /// <summary>
        /// Looks the widgets up through the base class's View. A property stays null if its id is
        /// not found in the layout.
        /// </summary>
        public override void SetupViewInterface(Android.Views.View view)
        {
            AmountRefundedLabel = View.FindViewById<ExtendedTextBlock>(Resource.Id.AmountRefundedLabel);
            AmountRefunded = View.FindViewById<ExtendedTextBlock>(Resource.Id.AmountRefunded);
            PrintReceipt = View.FindViewById<ExtendedCheckBox>(Resource.Id.PrintReceipt);
            Ok = View.FindViewById<ExtendedButton>(Resource.Id.Ok);
        }
    }
}

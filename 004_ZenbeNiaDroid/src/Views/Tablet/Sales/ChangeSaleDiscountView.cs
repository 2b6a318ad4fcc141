/*
 * Dialog for a discount or surcharge on the whole sale. A radio group chooses between the two and
 * a percentage box holds the value. Remove and Accept are wrapped from the same toolbar menu
 * resource that the item discount dialog uses.
 */
using Android.Views;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class ChangeSaleDiscountView : DialogViewBase<IChangeSaleDiscountView>, IChangeSaleDiscountView
    {
        public IButton Cancel => BackButton;

        public IButton RemoveDiscount { get; private set; }

        public IButton Accept { get; private set; }

        public IRadioGroup DiscountSurcharge { get; private set; }

        public ITextBox Discount { get; private set; }

        public override int LayoutId => Resource.Layout.View_ChangeSaleDiscount;

        /// <summary>
        /// Uses the same amount id as the item discount dialog, and the Discount box is looked up
        /// by that id, so it gets focus when the dialog opens.
        /// </summary>
        public override int? FocusId { get { return Resource.Id.ChangeDiscountView_Amount; ; } }

        public override void SetupViewInterface(View view)
        {
            DiscountSurcharge = view.FindViewById<ExtendedRadioGroup>(Resource.Id.ChangeSaleDiscount_DiscountSurcharge);

            // Inflating the menu first makes both menu item ids available for the button wrappers
            // that follow.
            Toolbar.InflateMenu(Resource.Menu.InvoiceLineView);

            RemoveDiscount = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.ChangeDiscount_RemoveDiscount);
            Accept = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.Accept);

            // The suffix is always "%". Unlike the item discount dialog, it does not change with
            // the radio selection.
            Discount = view.FindViewById<ExtendedTextBox2>(Resource.Id.ChangeDiscountView_Amount)
                .LinkDoneTo(Accept)
                .TrySetGravity(GravityFlags.Center)
                .SetSuffixText("%");
        }
    }
}

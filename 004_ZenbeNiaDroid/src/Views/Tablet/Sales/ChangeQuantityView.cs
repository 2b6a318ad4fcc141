/*
 * Dialog for editing a quantity. It has a centered quantity box, increase and decrease buttons,
 * and a generic toolbar Accept, with Cancel as the base back button. Scales input is not offered,
 * so QuantityFromScales only returns a placeholder.
 */
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel.Sales;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class ChangeQuantityView : DialogViewBase<IChangeQuantityView>, IChangeQuantityView
    {
        public override int LayoutId => Resource.Layout.View_ChangeQuantity;

        public ITextBox Quantity { get; private set; }

        public IButton Accept { get; private set; }

        public IButton Cancel => BackButton;

        public IButton IncreaseQuantity { get; private set; }

        public IButton DecreaseQuantity { get; private set; }

        public override int? FocusId { get { return Resource.Id.ChangeQuantityView_Quantity; } }

        /// <summary>
        /// Each read returns a new placeholder instance, so anything set on it is lost by the next
        /// read.
        /// </summary>
        public ICheckBox QuantityFromScales
        {
            get { return new CheckBoxPlaceholder(); }
        }

        public override void SetupViewInterface(Android.Views.View view)
        {
            // The double-click guard is turned off on both step buttons, so quick repeated taps
            // are not filtered out.
            IncreaseQuantity = View.FindViewById<ExtendedButton>(Resource.Id.SetQuantity_IncreaseQuantity).SetPreventDoubleClick(false);
            DecreaseQuantity = View.FindViewById<ExtendedButton>(Resource.Id.SetQuantity_DecreaseQuantity).SetPreventDoubleClick(false);

            // Created before the quantity box so LinkDoneTo has a button to receive.
            Accept = CreateToolbarGenericAccept();

            Quantity = View.FindViewById<ExtendedTextBox2>(Resource.Id.ChangeQuantityView_Quantity)
                .TrySetGravity(GravityFlags.Center)
                .SetSelectAllOnFocus(true)
                .LinkDoneTo(Accept);
        }
    }
}

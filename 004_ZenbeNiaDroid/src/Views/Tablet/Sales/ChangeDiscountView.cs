/*
 * Dialog for changing an item's discount, with a radio group choosing the discount type and one
 * amount box. The box's prefix or suffix follows the chosen type. Remove and Accept are items on
 * the toolbar menu, and Cancel is the base back button.
 */
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Controls.Placeholder;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class ChangeDiscountView : DialogViewBase<IChangeItemDiscountView>, IChangeItemDiscountView
    {
        public IRadioGroup DiscountType { get; private set; }

        /// <summary>
        /// SaleDiscount starts as a placeholder object, and no layout control replaces it in this
        /// view.
        /// </summary>
        public ICheckBox SaleDiscount { get; private set; } = new CheckBoxPlaceholder();

        private ExtendedTextBox2 _discountAmount;

        public ITextBox DiscountAmount { get { return _discountAmount; } }

        public IButton Remove { get; private set; }

        public IButton Cancel => BackButton;

        public IButton Accept { get; private set; }

        public override int LayoutId => Resource.Layout.View_ChangeDiscount;

        public override int? FocusId { get { return Resource.Id.ChangeDiscountView_Amount; } }

        public override void SetupViewInterface(View view)
        {
            DiscountType = view.FindViewById<ExtendedRadioGroup>(Resource.Id.TabDiscount_DiscountTypeRadioGroup);
            // Every change of discount type re-runs the hint update, so the amount box's affixes
            // always match the current selection.
            DiscountType.SelectedItemChanged += (s, e) => UpdateTextBoxHint();

            // The menu is inflated before the two toolbar buttons are created, so the remove and
            // accept item ids exist in the toolbar when they are wrapped.
            Toolbar.InflateMenu(Resource.Menu.InvoiceLineView);
            Remove = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.ChangeDiscount_RemoveDiscount);
            Accept = new ToolbarMenuItemButton(Context, Toolbar, Resource.Id.Accept);
            // Accept is assigned before this lookup because LinkDoneTo receives it as an argument.
            _discountAmount = view.FindViewById<ExtendedTextBox2>(Resource.Id.ChangeDiscountView_Amount)
                .SetSelectAllOnFocus(true)
                .LinkDoneTo(Accept);

            // Runs once at setup so the initially selected type already shows the right affix
            // before any change event fires.
            UpdateTextBoxHint();
        }

        /// <summary>
        /// Compares the selected item's string form with the two type names. "Amount" clears the
        /// suffix and shows the currency symbol as the prefix. "Percentage" clears the prefix and
        /// adds a "%" suffix. Clearing the other affix keeps a switch from leaving both visible. A
        /// null selection or any other text leaves the affixes unchanged.
        /// </summary>
        private void UpdateTextBoxHint()
        {
            if (DiscountType.SelectedItem?.ToString() == "Amount")
            {
                _discountAmount.SetSuffixText(string.Empty)
                    .SetPrefixText(Finance.CurrencySymbol);
                return;
            }

            if (DiscountType.SelectedItem?.ToString() == "Percentage")
            {
                _discountAmount.SetPrefixText(string.Empty).SetSuffixText("%");
                return;
            }
        }
    }
}

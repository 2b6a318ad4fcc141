/*
 * Dialog for entering a new price. It holds a centered price box with the currency symbol as its
 * prefix, Standard, Cost and Wholesale price-level buttons, and a generic toolbar Accept. Cancel
 * is the base back button.
 */
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class ChangePriceView : DialogViewBase<IChangePriceView>, IChangePriceView
    {
        public override int LayoutId => Resource.Layout.View_ChangePrice;

        public ITextBox Price { get; private set; }

        public IButton Accept { get; private set; }

        public IButton Cancel => BackButton;

        public override int? FocusId { get { return Resource.Id.ChangePriceView_Price; } }

        /// <summary>
        /// Looked up on each read instead of being cached, so this relies on View already holding
        /// the inflated layout.
        /// </summary>
        public ITextBlock PlusOptions { get { return View.FindViewById<ExtendedTextBlock>(Resource.Id.ChangePriceView_PlusOptions); } }

        public IButton Standard { get; private set; }
        public IButton Cost { get; private set; }
        public IButton Wholesale { get; private set; }

        public override void SetupViewInterface(Android.Views.View view)
        {
            Standard = view.FindViewById<ExtendedButton>(Resource.Id.SetPriceLevel_Standard);
            Cost = view.FindViewById<ExtendedButton>(Resource.Id.SetPriceLevel_Cost);
            Wholesale = view.FindViewById<ExtendedButton>(Resource.Id.SetPriceLevel_Wholesale);

            // Accept has to exist before the price box is built, because LinkDoneTo receives it as
            // an argument.
            Accept = CreateToolbarGenericAccept();

            // Select-all on focus means typing replaces the whole current price instead of
            // appending digits to it.
            Price = view.FindViewById<ExtendedTextBox2>(Resource.Id.ChangePriceView_Price)
                .LinkDoneTo(Accept)
                .SetPrefixText(Finance.CurrencySymbol)
                .TrySetGravity(Android.Views.GravityFlags.Center)
                .SetSelectAllOnFocus(true);
        }
    }
}

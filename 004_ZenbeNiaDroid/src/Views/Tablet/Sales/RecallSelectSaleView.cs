/*
 * Shows a dialog for picking a sale to recall. It lists RecallSaleViewModel rows through a
 * RecallSaleAdapter on a background in the theme colour.
 */
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewModel;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace ZenbeNia.Droid.Views.Tablet.Sales
{
    public class RecallSelectSaleView : DialogViewBase<IRecallSelectSaleView>, IRecallSelectSaleView
    {
        public IButton Cancel { get; private set; }

        public override int LayoutId => Resource.Layout.recall_select_sale_view;

        public IListView Sales { get; private set; }

        public override void SetupViewInterface(View view)
        {
            Cancel = this.View.FindViewById<ExtendedImageButton>(Resource.Id.cancelBtn);
            // Assigning the cancel button to BackButton makes the base dialog's back handling use
            // this same control.
            BackButton = Cancel;

            Sales = view.FindViewById<ExtendedListView>(Resource.Id.details)
                .SetupWith<RecallSaleViewModel, RecallItemViewHolder>(new RecallSaleAdapter());
            // The background takes the current theme colour instead of a fixed colour from the
            // layout.
            view.FindViewById<RelativeLayout>(Resource.Id.recallBackground).SetBackgroundColor(UiExtensions.GetThemeColor());
        }
    }
}

/*
 * Fills transfer-sale item cards with their items text and, when present, their options text.
 */
using ZenbeNia.Public.AppLogic.ViewModel;
using Android.Views;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class TransferSaleItemAdapter : RecyclerAdaperBase<SaleItemViewModel, SaleItemViewHolder>
    {
        public override int LayoutId => Resource.Layout.TransferSaleItemView;

        protected override void Bind(SaleItemViewHolder vh, SaleItemViewModel item)
        {
            vh.Items.Text = item.ItemsText;
            vh.Options.Text = item.OptionsText;
            // Shown only when the model reports options text.
            vh.Options.SetVisibility(item.HasOptionsText);
        }

        protected override SaleItemViewHolder CreateViewHolder(View view)
        {
            return new SaleItemViewHolder(view);
        }
    }
}

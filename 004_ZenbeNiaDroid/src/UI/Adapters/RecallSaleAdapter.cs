/*
 * Fills recalled-sale cards from their view models, including one text line per sale item with
 * refunded items struck through.
 */
using ZenbeNia.Public.AppLogic.ViewModel;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class RecallSaleAdapter : RecyclerAdaperBase<RecallSaleViewModel, RecallItemViewHolder>
    {
        public override int LayoutId => Resource.Layout.RecallItemView;

        protected override void Bind(RecallItemViewHolder vh, RecallSaleViewModel item)
        {
            vh.IdText.Text = item.DisplayId;

            vh.CustomerContainer.SetVisibility(item.HasCustomer);
            vh.CustomerText.Text = item.CustomerName;

            vh.DateText.Text = item.Date;
            vh.TotalText.Text = item.SaleTotal;
            vh.Completed.SetVisibility(item.IsCompleted);
            vh.Parked.SetVisibility(item.IsParked);
            vh.Refunded.SetVisibility(item.IsRefunded);
            vh.PartialRefund.SetVisibility(item.IsPartiallyRefunded);

            // Recycled holders still carry the previous sale's lines, so they are cleared before
            // the new ones are added.
            vh.ItemsList.RemoveAllViews();
            foreach (var saleItem in item.ItemsList)
            {
                var textView = new TextView(vh.ItemsList.Context);
                textView.Text = saleItem.Text;
                if (saleItem.IsRefunded)
                {
                    // OR-ing keeps the view's other paint flags while adding the strike-through.
                    textView.PaintFlags = textView.PaintFlags | PaintFlags.StrikeThruText;
                }

                vh.ItemsList.AddView(textView);
            }
        }

        protected override RecallItemViewHolder CreateViewHolder(View view)
        {
            return new RecallItemViewHolder(view);
        }
    }
}

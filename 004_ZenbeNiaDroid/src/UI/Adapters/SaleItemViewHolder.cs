/*
 * Looks up the views of one transfer-sale item card and routes card clicks to the bound model's
 * ClickCommand.
 */
using ZenbeNia.Public.AppLogic.ViewModel;
using AndroidX.CardView.Widget;
using Android.Views;
using Android.Widget;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class SaleItemViewHolder : RecyclerViewHolderBase<SaleItemViewModel>
    {
        public CardView Card { get; private set; }
        public TextView Items { get; private set; }
        public TextView Options { get; private set; }

        public SaleItemViewHolder(View itemView) : base(itemView)
        {
            // The click handler reads Model when clicked, so it follows rebinding without
            // resubscribing.
            Card = itemView.FindViewById<CardView>(Resource.Id.TransferSaleItemCard);
            ((View)Card).Click += (s, e) => Model.ClickCommand.Execute(null);

            Items = itemView.FindViewById<TextView>(Resource.Id.TransferSaleItemItems);
            Options = itemView.FindViewById<TextView>(Resource.Id.TransferSaleItemOptions);
        }
    }
}

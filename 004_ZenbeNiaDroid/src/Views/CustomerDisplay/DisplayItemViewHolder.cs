/*
 * Row view holder and RecyclerView adapter for the customer display list. The holder looks up each
 * row's text views once, and Bind copies a CustomerDisplayItemViewModel's quantity, name, totals
 * and options into them. The total before discount is shown struck through, and only when the view
 * model asks for it.
 */
using Android.Views;
using Android.Widget;
using Google.Android.Material.Card;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Windows.Views.CustomerDisplay;
using System;
using Android.Graphics;

namespace ZenbeNia.Droid.Views.CustomerDisplay
{
    public class DisplayItemViewHolder : RecyclerViewHolderBase<CustomerDisplayItemViewModel>
    {
        public MaterialCardView Card { get; private set; }
        public CachedImageView ProductImage { get; }
        public TextView Quantity { get; private set; }
        public TextView Name { get; }
        public TextView Total { get; }

        public TextView Options { get; }
        public TextView TotalWithoutDiscount { get; }

        public Action<KitchenPrintItemViewModel> Click { get; set; }

        public DisplayItemViewHolder(View itemView) : base(itemView)
        {
            // These ids come from the customer_display_list_items layout named by the adapter's
            // LayoutId.
            Quantity = itemView.FindViewById<TextView>(Resource.Id.itemQuantity);
            Name = itemView.FindViewById<TextView>(Resource.Id.itemName);
            Total = itemView.FindViewById<TextView>(Resource.Id.itemTotal);
            Options = itemView.FindViewById<TextView>(Resource.Id.itemOption);
            TotalWithoutDiscount = itemView.FindViewById<TextView>(Resource.Id.itemTotalWithoutDiscount);
        }
    }

    public class DisplayItemAdapter : NotifyRecyclerAdaperBase<CustomerDisplayItemViewModel, DisplayItemViewHolder>
    {
        public override int LayoutId => Resource.Layout.customer_display_list_items;

        protected override void Bind(DisplayItemViewHolder vh, CustomerDisplayItemViewModel item)
        {
            // Appends "x" to the quantity, so 2 is shown as "2x".
            vh.Quantity.Text = item.Quantity + "x";
            vh.Name.Text = item.Name;
            vh.Total.Text = item.Total;
            vh.Options.Text = item.Options;
            // Visibility is set on every bind, so a recycled row that showed options hides that
            // line for an item without them.
            vh.Options.SetVisibility(!string.IsNullOrEmpty(item.Options));
            vh.TotalWithoutDiscount.Text = item.TotalWithoutDiscount;
            // ORing in the flag keeps the other paint flags and changes nothing when a recycled
            // view already has it.
            vh.TotalWithoutDiscount.PaintFlags |= PaintFlags.StrikeThruText;
            vh.TotalWithoutDiscount.SetVisibility(item.ShowTotalWithoutDiscount);
        }

        protected override DisplayItemViewHolder CreateViewHolder(View view)
        {
            return new DisplayItemViewHolder(view);
        }
    }
}

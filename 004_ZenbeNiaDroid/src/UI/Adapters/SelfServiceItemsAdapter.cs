/*
 * Lists the items of a self-checkout sale. Bind shows the product name and price, shows the
 * quantity only for items with more than one unit, and, when the model has an original amount,
 * shows that amount struck through beside the price. The holder finds its four text views once in
 * its constructor.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.ViewModel.SelfCheckout;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class SelfServiceItemsAdapter : RecyclerAdaperBase<SelfCheckoutSaleItemViewModel, SelfServiceItemViewHolder>
    {
        public override int LayoutId => Resource.Layout.self_service_sale_item;

        protected override void Bind(SelfServiceItemViewHolder vh, SelfCheckoutSaleItemViewModel item)
        {
	        vh.ItemName.Text = item.ProductName;
	        vh.ItemQuantity.Text = item.Quantity;
	        // Visibility follows HasMoreThanOne, so an item with a single unit shows no quantity.
	        vh.ItemQuantity.SetVisibility(item.HasMoreThanOne);
	        
	        vh.ItemPrice.Text = item.ProductPrice;
	        if (item.HasOriginalAmount)
	        {
		        vh.ItemDiscount.Text = item.OriginalAmount;
		        // The |= operator adds the strike-through bit and keeps the view's other paint
		        // flags.
		        vh.ItemDiscount.PaintFlags |= PaintFlags.StrikeThruText;
		        vh.ItemDiscount.Visibility = ViewStates.Visible;
	        }
	        else
	        {
		        // Without an original amount, the discount view is hidden rather than emptied.
		        vh.ItemDiscount.Visibility = ViewStates.Gone;
	        }
        }

        protected override SelfServiceItemViewHolder CreateViewHolder(View view)
        {
            return new SelfServiceItemViewHolder(view);
        }
    }

    public class SelfServiceItemViewHolder : RecyclerViewHolderBase<SelfCheckoutSaleItemViewModel>
    {
        public SelfServiceItemViewHolder(View itemView) : base(itemView)
        {
	        ItemName = itemView.FindViewById<TextView>(Resource.Id.item_name);
	        ItemPrice = itemView.FindViewById<TextView>(Resource.Id.item_price);
	        ItemQuantity = itemView.FindViewById<TextView>(Resource.Id.item_quantity);
	        ItemDiscount = itemView.FindViewById<TextView>(Resource.Id.item_discount);
        }
	    public TextView ItemName { get; }
	    public TextView ItemPrice { get; }
	    public TextView ItemQuantity { get; }
	    public TextView ItemDiscount { get; }
    }
}

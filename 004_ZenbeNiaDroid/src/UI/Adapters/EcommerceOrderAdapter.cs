/*
 * Shows e-commerce orders as card rows in a RecyclerView. Bind turns each EcommerceOrderViewModel
 * into row content: the date, a "#"-prefixed id, paid and unpaid badges, an item summary, the
 * customer name and phone, an optional pickup or delivery block and an optional table label.
 * EcommerceOrderItemViewHolder looks up its views once in its constructor and forwards card taps
 * to the Clicked command of the model it holds when tapped.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class EcommerceOrderAdapter : RecyclerAdaperBase<EcommerceOrderViewModel, EcommerceOrderItemViewHolder>
    {
        public override int LayoutId => Resource.Layout.ecommerce_order_item;
        protected override void Bind(EcommerceOrderItemViewHolder vh, EcommerceOrderViewModel item)
        {
            vh.ItemDate.Text = item.DateUtc.ToString();
            // Example: a DisplayId of 1042 is shown as "#1042".
            vh.ItemId.Text = $"#{item.DisplayId}";
            // Each badge follows its own flag; neither is derived from the other here.
            vh.Paid.SetVisibility(item.IsPaid);
            vh.Unpaid.SetVisibility(item.IsUnpaid);
            vh.ItemsText.Text = item.ItemsText;
            vh.CustomerDetails.Text = $"{item.DeliveryName} - {item.Phone}";
            // Pickup is checked first, so an order flagged as both pickup and delivery shows only
            // "Pickup"; with neither flag the block is hidden.
            if (item.IsPickup)
            {
                vh.PickupDelivery.SetVisibility(true);
                vh.PickupDelivery.Text = $"Pickup";
            }
            else if(item.IsDelivery)
            {
                vh.PickupDelivery.SetVisibility(true);
                // Three lines joined with CRLF: the word "Delivery:", then the address, then the
                // delivery method.
                vh.PickupDelivery.Text = $"Delivery:\r\n{item.DeliveryAddress}\r\n{item.DeliveryMethod}";
            }
            else
            {
                vh.PickupDelivery.SetVisibility(false);
            }

            // The icon and name are shown or hidden together; when hidden, the name view keeps its
            // old text but is not visible.
            if (item.HasTableName)
            {
                vh.TableIcon.SetVisibility(true);
                vh.TableName.SetVisibility(true);
                vh.TableName.Text = item.TableName;
            }
            else
            {
                vh.TableIcon.SetVisibility(false);
                vh.TableName.SetVisibility(false);
            }
        }

        protected override EcommerceOrderItemViewHolder CreateViewHolder(View view)
        {
            return new EcommerceOrderItemViewHolder(view);
        }
    }

    public class EcommerceOrderItemViewHolder : RecyclerViewHolderBase<EcommerceOrderViewModel>
    {
        public CardView Card { get; }
        public TextView ItemDate { get; }
        public TextView ItemId { get; }
        public TextView Paid { get; }
        public TextView Unpaid { get; }
        public TextView ItemsText { get; }
        public TextView CustomerDetails { get; }
        public TextView PickupDelivery { get; }
        public TextView TableName { get; }
        public ImageView TableIcon { get; }

        public EcommerceOrderItemViewHolder(View itemView) : base(itemView)
        {
            Card = itemView.FindViewById<CardView>(Resource.Id.card);
            Card.Click += (s, e) =>
            {
                // Model is read at tap time, so the command belongs to the order bound to this
                // holder at that moment.
                Model.Clicked.Execute(null);
            };
            ItemDate = itemView.FindViewById<TextView>(Resource.Id.item_date);
            ItemId = itemView.FindViewById<TextView>(Resource.Id.item_id);
            Paid = itemView.FindViewById<TextView>(Resource.Id.paid);
            Unpaid = itemView.FindViewById<TextView>(Resource.Id.unpaid);
            ItemsText = itemView.FindViewById<TextView>(Resource.Id.items_text);
            CustomerDetails = itemView.FindViewById<TextView>(Resource.Id.customer_details);
            PickupDelivery = itemView.FindViewById<TextView>(Resource.Id.pickup_delivery);
            TableName = itemView.FindViewById<TextView>(Resource.Id.ecommerce_table);
            TableIcon = itemView.FindViewById<ImageView>(Resource.Id.ecommerce_table_icon);
        }
    }
}

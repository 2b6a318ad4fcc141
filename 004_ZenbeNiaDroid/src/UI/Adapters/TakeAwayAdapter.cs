/*
 * Lists take-away orders as cards. Bind always fills the items, age and paid text. It also fills
 * the order number, name and phone, and shows or hides each of their container rows from the
 * model's Has flags. The holder finds every view in its constructor and sends card taps to the
 * current model's ClickCommand.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class TakeAwayAdapter : RecyclerAdaperBase<TakeAwayViewModel, TakeAwayViewHolder>
    {
        public override int LayoutId => Resource.Layout.take_away_item;
        protected override void Bind(TakeAwayViewHolder vh, TakeAwayViewModel item)
        {
            vh.ItemsText.Text = item.Items;
            // A null order number becomes an empty string, so a reused row does not keep the
            // previous order's number. The container is hidden separately through HasOrderNumber.
            vh.OrderNumberText.Text = item.OrderNumber?.ToString()??string.Empty;
            // Text and container are set independently: the text is always written, even when the
            // container ends up hidden.
            vh.OrderNumberContainer.SetVisibility(item.HasOrderNumber);
            vh.NameText.Text = item.Name;
            vh.NameContainer.SetVisibility(item.HasName);
            vh.PhoneText.Text = item.Phone;
            vh.PhoneContainer.SetVisibility(item.HasPhone);
            vh.AgeText.Text = item.Age;
            vh.PaidText.Text = item.PaidText;
        }

        protected override TakeAwayViewHolder CreateViewHolder(View view)
        {
            return new TakeAwayViewHolder(view);
        }
    }

    public class TakeAwayViewHolder : RecyclerViewHolderBase<TakeAwayViewModel>
    {
        public CardView Card { get; }
        public LinearLayout OrderNumberContainer { get; }
        public TextView OrderNumberText { get; }
        public LinearLayout NameContainer { get; }
        public TextView NameText { get; }
        public LinearLayout PhoneContainer { get; }
        public TextView PhoneText { get; }
        public TextView ItemsText { get; }
        public TextView AgeText { get; }
        public TextView PaidText { get; }

        public TakeAwayViewHolder(View itemView) : base(itemView)
        {
            Card = itemView.FindViewById<CardView>(Resource.Id.card);
            // The command gets a null parameter and comes from the model held at tap time.
            Card.Click += (s, e) => this.Model.ClickCommand.Execute(null); 
            OrderNumberContainer = itemView.FindViewById<LinearLayout>(Resource.Id.takeAwayOrderNumberContainer);
            OrderNumberText = itemView.FindViewById<TextView>(Resource.Id.takeAwayOrderNumberText);
            NameContainer = itemView.FindViewById<LinearLayout>(Resource.Id.takeAwayNameContainer);
            NameText = itemView.FindViewById<TextView>(Resource.Id.takeAwayNameText);
            PhoneContainer = itemView.FindViewById<LinearLayout>(Resource.Id.takeAwayPhoneContainer);
            PhoneText = itemView.FindViewById<TextView>(Resource.Id.takeAwayPhoneText);
            AgeText = itemView.FindViewById<TextView>(Resource.Id.takeAwayAgeText);
            PaidText = itemView.FindViewById<TextView>(Resource.Id.takeAwayPaidText);
            ItemsText = itemView.FindViewById<TextView>(Resource.Id.items_text);
        }
    }
}

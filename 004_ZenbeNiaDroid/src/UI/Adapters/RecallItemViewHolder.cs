/*
 * Holds the views of one recalled-sale card: id, date, customer and total text, four status icons,
 * and a container the adapter fills with one line per sale item. All lookups happen once in the
 * constructor, so rebinding only sets values.
 */
using ZenbeNia.Public.AppLogic.ViewModel;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.AppCompat.Widget;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class RecallItemViewHolder : RecyclerViewHolderBase<RecallSaleViewModel>
    {
        public CardView Card { get; }
        public TextView IdText { get; }
        public TextView DateText { get; }
        public TextView CustomerText { get; }
        public LinearLayout CustomerContainer { get; }
        public TextView TotalText { get; }

        /// <summary>
        /// Status icons; the adapter shows or hides each one from its own flag on the model.
        /// </summary>
        public AppCompatImageView Completed { get; }
        public AppCompatImageView Parked { get; }
        public AppCompatImageView Refunded { get; }
        public AppCompatImageView PartialRefund { get; }

        /// <summary>
        /// Its child lines are rebuilt on every bind by RecallSaleAdapter.
        /// </summary>
        public LinearLayout ItemsList { get; }

        public RecallItemViewHolder(View itemView)
            : base(itemView)
        {
            Card = itemView.FindViewById<CardView>(Resource.Id.RecallItemCardView);
            // Runs the ClickCommand of the model bound at click time, not of the one present at
            // construction.
            Card.Click += (s, e) => Model.ClickCommand.Execute(null);

            IdText = itemView.FindViewById<TextView>(Resource.Id.RecallItemId);
            DateText = itemView.FindViewById<TextView>(Resource.Id.RecallItemDate);
            CustomerText = itemView.FindViewById<TextView>(Resource.Id.RecallItemCustomerName);
            CustomerContainer = itemView.FindViewById<LinearLayout>(Resource.Id.RecallItemCustomerContainer);
            TotalText = itemView.FindViewById<TextView>(Resource.Id.RecallItemTotal);
            Completed = itemView.FindViewById<AppCompatImageView>(Resource.Id.RecallItemIsCompleted);
            Parked = itemView.FindViewById<AppCompatImageView>(Resource.Id.RecallItemIsParked);
            Refunded = itemView.FindViewById<AppCompatImageView>(Resource.Id.RecallItemIsRefunded);
            PartialRefund = itemView.FindViewById<AppCompatImageView>(Resource.Id.RecallItemIsPartialRefund);

            ItemsList = itemView.FindViewById<LinearLayout>(Resource.Id.RecallItemListView);
        }
    }
}

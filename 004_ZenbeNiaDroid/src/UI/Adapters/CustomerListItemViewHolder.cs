/*
 * Looks up the views of one customer row and wires its card and info button to the commands of
 * whichever model is currently bound.
 */
using AndroidX.CardView.Widget;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class CustomerListItemViewHolder : RecyclerViewHolderBase<CustomerListItemViewModel>
    {
        public CardView Card { get; private set; }
        public TextView Company { get; private set; }
        public TextView FullName { get; private set; }
        public ImageButton Info { get; private set; }


        public CustomerListItemViewHolder(View itemView)
            : base(itemView)
        {
            Card = itemView.FindViewById<CardView>(Resource.Id.CustomerItem);
            // The handler reads Model at click time, so after the adapter rebinds this holder to
            // another customer the same subscription runs that customer's command.
            Card.Click += (s, e) => Model.ClickCommand.Execute(null);
                

            Company = itemView.FindViewById<TextView>(Resource.Id.CustomerItemCompany);
            FullName = itemView.FindViewById<TextView>(Resource.Id.CustomerItemFullName);
            Info = itemView.FindViewById<ImageButton>(Resource.Id.CustomerItemInfo);
            Info.Click += (s, e) => Model.InfoClickCommand.Execute(null);
        }
    }
}

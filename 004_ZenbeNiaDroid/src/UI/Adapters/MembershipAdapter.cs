/*
 * Lists memberships as card rows. Bind fills the id and title as given and puts English labels
 * before the duration, start and end values, for example "Start Date: " before the formatted start
 * date. The view holder finds its text views once in its constructor.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
	public class MembershipAdapter : RecyclerAdaperBase<MembershipViewModel, MembershipViewHolder>
	{
		public override int LayoutId => Resource.Layout.membership_item;

		protected override void Bind (MembershipViewHolder vh, MembershipViewModel item)
		{
			vh.DisplayId.Text = item.DisplayId;
			vh.Title.Text = item.Title;
			vh.Duration.Text = $"Duration: {item.DurationText}";
			vh.Start.Text = $"Start Date: {item.StartDateFormatted}";
			vh.End.Text = $"End Date: {item.EndDateFormatted}";
		}

		protected override MembershipViewHolder CreateViewHolder (View view)
		{
			return new MembershipViewHolder(view);
		}
	}

	public class MembershipViewHolder : RecyclerViewHolderBase<MembershipViewModel>
	{
		public CardView Card { get; private set; }
		public TextView DisplayId { get; private set; }
		public TextView Title { get; private set; }
		public TextView Duration { get; private set; }
		public TextView Start { get; private set; }
		public TextView End { get; private set; }

		public MembershipViewHolder (View itemView) : base (itemView)
		{
			Card = itemView.FindViewById<CardView> (Resource.Id.card);
			// When the layout has a card, itemView is rebound to it, so the text view lookups
			// below search only inside the card, and the closing Click subscription attaches to
			// the card rather than to the row root.
			if (Card != null) {
				Card.Click += (s, e) => {
					return;
				};
				
				itemView = Card as View;
			}


			// If no card was found, these lookups run against the whole item view.
			DisplayId = itemView.FindViewById<TextView> (Resource.Id.display_id);
			Title = itemView.FindViewById<TextView> (Resource.Id.title);
			Duration = itemView.FindViewById<TextView> (Resource.Id.duration);
			Start = itemView.FindViewById<TextView> (Resource.Id.start);
			End = itemView.FindViewById<TextView> (Resource.Id.end);

			itemView.Click += (s, e) => {
				return;
			};
		}
	}
}

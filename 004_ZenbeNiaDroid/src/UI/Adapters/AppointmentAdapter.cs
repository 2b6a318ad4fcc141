/*
 * Binds appointment view models into reusable card rows for a RecyclerView list. The adapter gives
 * RecyclerAdaperBase the row layout, a factory that wraps an inflated view in an
 * AppointmentViewHolder, and Bind, which copies the model's display strings onto the holder's text
 * views and shows or hides the items line and notes block from the model's flags. A tap on a card
 * runs the command of whichever model the holder carries at that moment.
 */
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Public.AppLogic.ViewModel;

namespace ZenbeNia.Droid.UI.Adapters
{
    public class AppointmentAdapter : RecyclerAdaperBase<AppointmentViewModel, AppointmentViewHolder>
    {
	    public override int LayoutId => Resource.Layout.appointment_item;
	    protected override void Bind(AppointmentViewHolder vh, AppointmentViewModel item)
	    {
		    vh.Start.Text = item.Start;
		    vh.Length.Text = item.Length;
		    vh.Items.Text = item.ItemsText;
		    // Both visibility toggles are set on every bind, so a reused row follows the flags of
		    // the item now bound to it.
		    vh.Items.SetVisibility(item.HasItemsText);
		    vh.NotesContainer.SetVisibility(item.HasNotes);
		    vh.Notes.Text = item.Notes;
	    }

	    protected override AppointmentViewHolder CreateViewHolder(View view)
	    {
		    return new AppointmentViewHolder(view);
	    }
    }

    public class AppointmentViewHolder : RecyclerViewHolderBase<AppointmentViewModel>
    {
	    public CardView Card { get; private set; }
	    public TextView Start { get; private set; }
	    public TextView Length { get; private set; }
	    public TextView Items { get; private set; }
	    public LinearLayout NotesContainer { get; private set; }
	    public TextView Notes { get; private set; }

        public AppointmentViewHolder(View itemView) : base(itemView)
        {
	        Card = itemView.FindViewById<CardView>(Resource.Id.card);
	        // The lambda reads Model when the tap happens, not at construction, so the command
	        // comes from the appointment bound last; it is executed with a null parameter.
	        Card.Click += (s, e) => this.Model.ClickCommand.Execute(null);
	        Start = itemView.FindViewById<TextView>(Resource.Id.start);
	        Length = itemView.FindViewById<TextView>(Resource.Id.length);
	        Items = itemView.FindViewById<TextView>(Resource.Id.items);
	        NotesContainer = itemView.FindViewById<LinearLayout>(Resource.Id.notesContainer);
	        Notes = itemView.FindViewById<TextView>(Resource.Id.notes);
        }
    }
}

/*
 * View holder for one sale line. It finds the row's child views once in the constructor and
 * exposes them for SaleItemsAdapter.Bind. Taps on the whole row are forwarded through its own
 * Click event, which the adapter uses to open the edit menu.
 */
using System;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using ZenbeNia.Droid.UI.Adapters;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Droid.UI
{
	internal class SaleItemsViewHolder : RecyclerViewHolderBase<SaleItem>
	{
		public SaleItemsViewHolder(View view) : base(view)
		{
			Quantity = view.FindViewById<TextView>(Resource.Id.list_saleitem_quantity);
			ProductName = view.FindViewById<TextView>(Resource.Id.list_saleitem_product);
			Total = view.FindViewById<TextView>(Resource.Id.list_saleitem_total);
			Notes = view.FindViewById<TextView>(Resource.Id.list_saleitem_notes);
			NotesContainer = view.FindViewById<LinearLayout>(Resource.Id.list_saleitem_notes_container);
			Options = view.FindViewById<TextView>(Resource.Id.list_saleitem_options);
			CourseContainer = view.FindViewById<LinearLayout>(Resource.Id.list_saleitem_course_container);
			Course = view.FindViewById<TextView>(Resource.Id.list_saleitem_course);
			Discount = view.FindViewById<TextView>(Resource.Id.list_saleitem_discount);

			// The row view is kept so the adapter can pass it to ContextMenuPopup.Show when
			// building the menu.
			View = view;
			view.Clickable = true;
			view.Click += View_Click;
		}

		public event EventHandler Click;
		private void View_Click(object sender, EventArgs e)
		{
			// The sender passed on is the row view, not the holder, so handlers should capture the
			// holder itself.
			Click?.Invoke(sender, e);
		}

		public TextView Quantity { get; }
		public TextView ProductName { get; }
		public TextView Total { get; }
		public TextView Notes { get; }
		public LinearLayout NotesContainer { get; }
		public TextView Options { get; }
		public LinearLayout CourseContainer { get; }
		public TextView Course { get; }
		public TextView Discount { get; }

		public View View { get; }
	}
}

/*
 * Base class for the list's view holders. It stores the bound model and, on a long press, asks an
 * ExtendedListView parent to show its menu.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace ZenbeNia.Droid.UI.Adapters
{
	public abstract class RecyclerViewHolderBase<T> : RecyclerView.ViewHolder
	{
		protected RecyclerViewHolderBase(View view) : base(view)
		{
			view.LongClick += View_LongClick;
		}

		private void View_LongClick(object sender, View.LongClickEventArgs e)
		{
			try
			{
				// Only the direct parent is checked. Any other parent, or an exception from
				// ShowMenu, leaves the long press with no effect.
				var listView = (sender as View)?.Parent as ExtendedListView;
				listView?.ShowMenu();
			}
			catch
			{
				// ignored
			}
		}

		public T Model { get; set; }
	}
}

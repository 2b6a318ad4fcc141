/*
 * Item decoration that draws the given drawable as a line across the padded width, below each
 * visible row except the last, on top of the rows.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

namespace ZenbeNia.Droid.UI
{
	public class SaleItemsDivider : AndroidX.RecyclerView.Widget.RecyclerView.ItemDecoration
	{
		private Drawable _drawable;

		public SaleItemsDivider(Drawable drawable)
		{
			_drawable = drawable;
		}

		public override void OnDrawOver(Canvas c, AndroidX.RecyclerView.Widget.RecyclerView parent, AndroidX.RecyclerView.Widget.RecyclerView.State state)
		{
			var left = parent.PaddingLeft;
			var right = parent.Width - parent.PaddingRight;
			var childCount = parent.ChildCount;
			// The loop stops at childCount - 2, so no line is drawn under the last visible child.
			// With 5 children, lines go under children 0 to 3.
			for (var i = 0; i <= childCount - 2; i++)
			{
				var child = parent.GetChildAt(i);
				var rec = (AndroidX.RecyclerView.Widget.RecyclerView.LayoutParams)child.LayoutParameters;
				var top = child.Bottom + rec.BottomMargin;
				var bottom = top + _drawable.IntrinsicHeight;
				_drawable.SetBounds(left, top, right, bottom);
				_drawable.Draw(c);
			}
		}
	}
}

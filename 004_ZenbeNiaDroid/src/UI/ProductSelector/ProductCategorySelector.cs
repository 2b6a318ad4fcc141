/*
 * Stacks category buttons vertically and selects any button a finger drags across, so sliding
 * along the column switches categories without lifting the finger.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using System;

namespace ZenbeNia.Droid.UI.ProductSelector
{
	public class ProductCategorySelector : LinearLayout, ICategoryButtons
	{
		public ProductCategorySelector(Context context) : base(context)
		{
			Orientation = Orientation.Vertical;
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			var x = (int)Math.Round(ev.GetX());
			var y = (int)Math.Round(ev.GetY());
			if (ev.Action == MotionEventActions.Move)
			{
				for (var i = 0; i < ChildCount; i++)
				{
					// Every child must be a ProductCategoryButton, or this cast throws.
					var ctrl = (ProductCategoryButton)GetChildAt(i);
					// Only strictly interior points count, so a point exactly on an edge selects
					// nothing.
					if (x > ctrl.Left && x < ctrl.Right && y > ctrl.Top && y < ctrl.Bottom && !ctrl.IsCurrent)
					{
						ctrl.RaiseClick();
					}
				}
			}
			// The base result is returned, so the move is only observed and child touch handling
			// continues.
			return base.OnInterceptTouchEvent(ev);
		}

		public void AddButton(View button)
		{
			AddView(button);
		}
	}
}

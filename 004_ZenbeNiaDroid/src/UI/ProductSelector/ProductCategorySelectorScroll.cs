using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Droid.UI;

namespace ZenbeNia.Droid.UI.ProductSelector
{
	/// <summary>
	/// Vertical scrollable category selector for many categories
	/// that cannot all fit on screen. Wraps a vertical LinearLayout inside an
	/// ExtendedScrollView with full-width buttons of fixed height.
	/// </summary>
	internal class ProductCategorySelectorScroll : ExtendedScrollView, ICategoryButtons
	{
		private LinearLayout _layout;
		private int _heightPx;

		public ProductCategorySelectorScroll(Context context) : base(context)
		{
			_layout = new LinearLayout(context)
			{
				Orientation = Orientation.Vertical,
				LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent)
			};
			AddView(_layout);
			// Every button gets this fixed height so the list can grow past the screen and scroll.
			_heightPx = UiExtensions.DpToPx(context, ProductCategoryButton.MinHeightDp);
		}

		public void AddButton(View button)
		{
			button.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, _heightPx);
			_layout.AddView(button);
		}
	}
}

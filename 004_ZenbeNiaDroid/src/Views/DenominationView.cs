/*
 * Builds the denomination calculator screen as a dynamic view. Its footer shows a bold "Total"
 * label and a bold total value side by side, and denomination rows are added on request through
 * AddDenomination. The value block is exposed as Total for the calling logic to fill in. It exists
 * only once OnViewLoaded has run, so Total is null before loading.
 */
using Android.OS;
using ZenbeNia.Droid.UI;
using ZenbeNia.Droid.Views.Dynamic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using Android.Widget;


namespace ZenbeNia.Droid.Views
{
	class DenominationView : DynamicView, IDenomationCalculatorView
	{
		ExtendedTextBlock _total;
		public ITextBlock Total => _total;

		public DenominationView()
		{
		}

		protected override void OnViewLoaded()
		{
			base.OnViewLoaded();

			// This is a horizontal footer row. Each child has weight 1, so the row's width is
			// shared between the label and the value.
			var layout = new LinearLayout(Context)
			{
				LayoutParameters = UiExtensions.CreateMatchParentWrapContent(),
				Orientation = Orientation.Horizontal,
			};

			// The label text is right-aligned, so "Total" sits against the value to its right.
			var totalLabel = new ExtendedTextBlock(Context, null, Resource.Style.Sp_Normal)
			{
				LayoutParameters = UiExtensions.CreateMatchParentWrapContent(lp =>
				{
					lp.Weight = 1;
					lp.Gravity = Android.Views.GravityFlags.CenterVertical;
					lp.TopMargin = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingXSmall);
					lp.BottomMargin = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingXSmall);
					lp.MarginEnd = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingSmall);
					lp.MarginStart = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingSmall);
				}),
				Gravity = Android.Views.GravityFlags.Right,
				Text = "Total"
			};
			totalLabel.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

			// The value block has no initial text; its content comes through the Total property.
			_total = new ExtendedTextBlock(Context, null, Resource.Style.Sp_Normal)
			{
				LayoutParameters = UiExtensions.CreateMatchParentWrapContent(lp =>
				{
					lp.Weight = 1;
					lp.Gravity = Android.Views.GravityFlags.CenterVertical;
					lp.MarginEnd = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingXSmall);
					lp.TopMargin = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingSmall);
					lp.BottomMargin = UiExtensions.ResourceDimen(Context, Resource.Dimension.PaddingSmall);
				}),
			};
			_total.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
			

			layout.AddView(totalLabel);
			layout.AddView(_total);

			SetFooterView(layout);
		}

		/// <summary>
		/// This delegates to the base view's AddDenominationControl and returns that control as
		/// IDenominationControl for the calculator logic.
		/// </summary>
		public IDenominationControl AddDenomination()
		{
			return AddDenominationControl();
		}
	}
}

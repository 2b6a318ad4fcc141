/*
 * Draws one product category as a rounded button inflated from a layout. When selected it has a
 * background in the category's colour and white text; otherwise it has a white background and text
 * in the category's colour. A click on the inflated root calls the callback given to the
 * constructor, and RaiseClick lets a selector trigger the same callback. The button also holds
 * links that the selector grid fills in: its product panel, its parent button, its sub-category
 * buttons and the view listing them. Together these links form the tree the grid walks.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Logic;
using Android.Graphics.Drawables;

namespace ZenbeNia.Droid.UI.ProductSelector
{
	public class ProductCategoryButton : RelativeLayout
	{
		/// <summary>
		/// Selectors use this height, converted to pixels, to decide whether to switch to a
		/// scrolling list, and the scrolling selector uses it as each button's fixed height.
		/// </summary>
		public const int MinHeightDp = 46;

		private bool _isSelected;
		private TextView _productCategoryButtonText;
		private readonly Action<ProductCategoryButton> _click;
		public List<ProductCategoryButton> SubCategoryButtons { get; } = new List<ProductCategoryButton>();

		public ProductCategoryButton(Context context, ProductCategory category, Action<ProductCategoryButton> click) : base(context, null, Resource.Style.ProductButtonStyle)
		{
			_click = click;
			LayoutInflater layoutInflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
			layoutInflater.Inflate(Resource.Layout.ProductCategoryButton, this);

			// The click handler is attached to the inflated root view, which covers the button,
			// and not to this layout.
			FindViewById<RelativeLayout>(Resource.Id.productButtonRoot).Click += (s, e) => RaiseClick();

			_productCategoryButtonText = FindViewById<TextView>(Resource.Id.productCategoryButtonText);
			_productCategoryButtonText.Text = category.Name;

			// Weight 1 lets a LinearLayout parent share its space equally among the category
			// buttons; the scrolling selector replaces these params with a fixed height.
			LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.MatchParent) { Weight = 1f };

			Category = category;
			// Category must be assigned first, because ClearSelected reads its colour. _isSelected
			// is still false, so this call only applies the unselected look.
			ClearSelected();
		}

		/// <summary>
		/// ProductCategorySelector does not raise a click for a button marked current while a
		/// finger drags over it.
		/// </summary>
		public bool IsCurrent { get; internal set; }

		public bool IsSelected
		{
			get { return _isSelected; }
			set { SetSelected(value); }
		}

		public View ProductButtonsView { get; internal set; }

		public ProductCategoryButton ParentCategoryButton { get; internal set; }

		public View SubCategoryButtonsView { get; internal set; }

		public ProductCategory Category { get; }

		internal IProductButtons ButtonsContainer { get; set; }

		private void SetSelected(bool value)
		{
			// Setting the same value again does nothing, so the background drawable is not rebuilt
			// needlessly.
			if (_isSelected == value)
			{
				return;
			}
			_isSelected = value;
			if (value)
			{
				SetBackground(new Android.Graphics.Color(ColorCalculator.ColorR(Category), ColorCalculator.ColorG(Category), ColorCalculator.ColorB(Category)));
				SetTextColor(Android.Graphics.Color.White);
			}
			else
			{
				ClearSelected();
			}
		}

		private void ClearSelected()
		{
			SetBackground(Android.Graphics.Color.White);
			SetTextColor(new Android.Graphics.Color(ColorCalculator.ColorR(Category), ColorCalculator.ColorG(Category), ColorCalculator.ColorB(Category)));
		}

		private void SetTextColor(Android.Graphics.Color color)
		{
			_productCategoryButtonText.SetTextColor(color);
		}

		private void SetBackground(Android.Graphics.Color color)
		{
			var background = new GradientDrawable();
			background.SetColor(color);
			// The radius is 4 dp converted to pixels, e.g. a density of 2.0 gives 8 px.
			background.SetCornerRadius((int)(Context.Resources.DisplayMetrics.Density * 4));
			Background = background;
		}

		/// <summary>
		/// This is internal so ProductCategorySelector can select a category during a drag without
		/// a real click.
		/// </summary>
		internal void RaiseClick()
		{
			_click?.Invoke(this);
		}
	}
}

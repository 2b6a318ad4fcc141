/*
 * Builds a three-level product picker. It has a column of parent category buttons, an optional
 * column of sub-category buttons, and product panels stacked in one holder, where only the
 * selected category's panel is visible. ShowProducts rebuilds the whole tree from grouped
 * products. It chooses scrolling selectors wherever buttons would be shorter than the minimum
 * height, then selects the first parent. SelectCategory is the one place that changes what is
 * shown: it hides every panel and sub-category column, then reveals what belongs to the new
 * selection. RefreshButtons and UpdateButtonsTotal walk the same tree to update every product
 * button that has been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;

namespace ZenbeNia.Droid.UI.ProductSelector
{
	/// <summary>
	/// Registers the class under this Java name, so Android layout files can refer to it.
	/// </summary>
	[Android.Runtime.Register("zenbenia.controls.ProductSelector")]
	public class ProductSelectorGrid : LinearLayout
	{
		#region Views
		private FrameLayout _categorySelectorContainer;
		private FrameLayout _subCategorySelectorContainer;
		/// <summary>
		/// Every product panel is added here, stacked on the others; visibility alone decides which
		/// one shows.
		/// </summary>
		private RelativeLayout _productsHolder;
		#endregion

		/// <summary>
		/// Holds only top-level buttons; sub-category buttons are reached through each parent's
		/// SubCategoryButtons.
		/// </summary>
		private readonly List<ProductCategoryButton> _parentCategoryButtons = new List<ProductCategoryButton>();

		public ProductCategoryButton SelectedCategory { get; private set; }

		public event Action<ProductButton, Product> ProductClicked;

		#region Constructors
		public ProductSelectorGrid(Context context) : base(context)
		{
			Init(context);
		}

		public ProductSelectorGrid(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init(context);
		}

		public ProductSelectorGrid(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Init(context);
		}

		public ProductSelectorGrid(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			Init(context);
		}
		/// <summary>
		/// Used when the runtime wraps an existing Java instance. It does not call Init, so the
		/// container fields stay null on an instance made this way.
		/// </summary>
		protected ProductSelectorGrid(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		#endregion

		#region Init
		private void Init(Context context)
		{
			// Inflating with this as the root makes the three containers children of this layout.
			View view = LayoutInflater.From(context).Inflate(Resource.Layout.ProductSelectorGrid, this);
			_categorySelectorContainer = view.FindViewById<FrameLayout>(Resource.Id.categorySelectorContainer);
			_subCategorySelectorContainer = view.FindViewById<FrameLayout>(Resource.Id.subCategorySelectorContainer);
			_productsHolder = view.FindViewById<RelativeLayout>(Resource.Id.productsHolder);
		}

		#endregion

		#region Show Product Categories

		internal void ShowProducts(IPricingManager pricingManager, Product[] products,
			ProductCategory[] productCategories, ProductButtonContextMenuItem[] contextMenuItems)
		{
			var productGrouping = new ProductGrouping().GroupProductsWithSubgroup(products, productCategories, false);
			// An empty grouping returns before anything is cleared, so the previous views stay on
			// screen.
			if (productGrouping.Count <= 0)
			{
				return;
			}

			// Everything built by an earlier call is removed, so calling this again replaces the
			// whole tree.
			_parentCategoryButtons.Clear();
			_categorySelectorContainer.RemoveAllViews();
			_subCategorySelectorContainer.RemoveAllViews();
			_productsHolder.RemoveAllViews();

			var totalHeightPixels = Context.Resources.DisplayMetrics.HeightPixels;
			// The divisor is the number of categories passed in, not the number of groups.
			// Example: with 1920 px and a density of 2, the minimum is 92 px; 20 categories give
			// 96 px each (no scrolling), while 25 give 76 px (scrolling).
			var parentCategoriesButtonsHeight = totalHeightPixels / productCategories.Count();
			var minButtonHeightPx = UiExtensions.DpToPx(Context, ProductCategoryButton.MinHeightDp);

			// Use a scrollable category selector when the buttons
			// would be shorter than the minimum height
			var useScrollableCategories = parentCategoriesButtonsHeight < minButtonHeightPx;

			ICategoryButtons categoryButtons;

			if (useScrollableCategories)
			{
				var scrollSelector = new ProductCategorySelectorScroll(Context)
				{
					LayoutParameters = new LinearLayout.LayoutParams(
						ViewGroup.LayoutParams.MatchParent,
						ViewGroup.LayoutParams.MatchParent)
				};
				_categorySelectorContainer.AddView(scrollSelector);
				categoryButtons = scrollSelector;
			}
			else
			{
				var selector = new ProductCategorySelector(Context)
				{
					LayoutParameters = new LinearLayout.LayoutParams(
						ViewGroup.LayoutParams.MatchParent,
						ViewGroup.LayoutParams.MatchParent)
				};
				_categorySelectorContainer.AddView(selector);
				categoryButtons = selector;
			}

			foreach (ProductSubCategoryGrouping parentCategoryModel in productGrouping)
			{
				var parentCategoryButton = new ProductCategoryButton(Context, parentCategoryModel.Category, SelectCategory);
				categoryButtons.AddButton(parentCategoryButton);

				// A parent with children gets its own sub-category column, and the parent's panel
				// stays null because its products appear under sub-category buttons.
				if (parentCategoryModel.Children != null && parentCategoryModel.Children.Count > 0)
				{
					ICategoryButtons subCategoryButtons;
					// The same height test decides, for each parent separately, whether its
					// sub-category column scrolls.
					var subCategoriesButtonsHeight = totalHeightPixels / parentCategoryModel.Children.Count;
					var parentCatUseScroll = subCategoriesButtonsHeight < minButtonHeightPx;

					if (parentCatUseScroll)
					{
						var scrollSub = new ProductCategorySelectorScroll(Context)
						{
							LayoutParameters = new LinearLayout.LayoutParams(
								ViewGroup.LayoutParams.MatchParent,
								ViewGroup.LayoutParams.MatchParent)
						};
						// All sub-category columns are added to one shared container and overlap
						// there; SelectCategory shows only the one that applies.
						parentCategoryButton.SubCategoryButtonsView = scrollSub;
						_subCategorySelectorContainer.AddView(scrollSub);
						subCategoryButtons = scrollSub;
					}
					else
					{
						var selector = new ProductCategorySelector(Context)
						{
							LayoutParameters = new LinearLayout.LayoutParams(
								ViewGroup.LayoutParams.MatchParent,
								ViewGroup.LayoutParams.MatchParent)
						};
						parentCategoryButton.SubCategoryButtonsView = selector;
						_subCategorySelectorContainer.AddView(selector);
						subCategoryButtons = selector;
					}

					// The parent's own products become the first sub-category button, labelled
					// with the parent category and placed before the children.
					if (parentCategoryModel.Products != null && parentCategoryModel.Products.Count > 0)
					{
						AddSubcategory(pricingManager, parentCategoryButton, subCategoryButtons, parentCategoryModel.Category,
							parentCategoryModel.Products.ToArray(), contextMenuItems);
					}
					foreach (ProductSubCategoryGrouping childModel in parentCategoryModel.Children)
					{
						// Each child group must have a non-null Products list, since it is
						// converted to an array here without a check.
						AddSubcategory(pricingManager, parentCategoryButton, subCategoryButtons, childModel.Category,
							childModel.Products.ToArray(), contextMenuItems);
					}
				}
				else if (parentCategoryModel.Products != null && parentCategoryModel.Products.Count > 0)
				{
					// A parent without children shows its products in its own panel, and no
					// sub-category column is created for it.
					var buttons = ProductButtonsCreator.Create(Context, parentCategoryModel.Category,
						parentCategoryModel.Products.ToArray(), pricingManager, contextMenuItems);
					buttons.ButtonClicked += (b) => ProductClicked?.Invoke(b, b.Product);
					var view = (View)buttons;
					// Panels start Invisible. The ProductButtonsFill and ProductButtonsScroll
					// panels build their buttons only when first made Visible, so an unseen
					// category costs little.
					view.Visibility = ViewStates.Invisible;
					parentCategoryButton.ButtonsContainer = buttons;
					parentCategoryButton.ProductButtonsView = view;
					_productsHolder.AddView(view);
				}

				_parentCategoryButtons.Add(parentCategoryButton);
			}

			// The grouping was not empty, so the list holds at least one button here.
			SelectCategory(_parentCategoryButtons.First());
		}

		private void AddSubcategory(IPricingManager pricingManager, ProductCategoryButton categoryButton,
			ICategoryButtons subCategoryCategoryButtons, ProductCategory category, Product[] products,
			ProductButtonContextMenuItem[] contextMenuItems)
		{
			// Sub-category buttons select through the same method. The ParentCategoryButton link
			// lets SelectCategory keep the parent highlighted.
			var ccb = new ProductCategoryButton(Context, category, SelectCategory);
			ccb.ParentCategoryButton = categoryButton;
			categoryButton.SubCategoryButtons.Add(ccb);
			var buttons = ProductButtonsCreator.Create(Context, category, products, pricingManager, contextMenuItems);
			buttons.ButtonClicked += (b) => ProductClicked?.Invoke(b, b.Product);
			var view = (View)buttons;
			view.Visibility = ViewStates.Invisible;
			ccb.ButtonsContainer = buttons;
			ccb.ProductButtonsView = view;
			_productsHolder.AddView(view);
			subCategoryCategoryButtons.AddButton(ccb);
		}

		private void SelectCategory(ProductCategoryButton newSelectedCategory)
		{
			// Clicking the current selection again, or dragging over it repeatedly, changes
			// nothing.
			if (SelectedCategory == newSelectedCategory)
			{
				return;
			}

			// deselect and hide controls that are currently selected or visible
			foreach (ProductCategoryButton parentCategoryButton in _parentCategoryButtons)
			{
				parentCategoryButton.IsSelected = false;
				if (parentCategoryButton.ProductButtonsView != null)
				{
					parentCategoryButton.ProductButtonsView.Visibility = ViewStates.Invisible;
				}
				if (parentCategoryButton.SubCategoryButtonsView != null)
				{
					parentCategoryButton.SubCategoryButtonsView.Visibility = ViewStates.Invisible;
				}
				// Every sub-category button is given a panel in AddSubcategory, so no null check
				// is needed here.
				foreach (ProductCategoryButton subCategoryButton in parentCategoryButton.SubCategoryButtons)
				{
					subCategoryButton.ProductButtonsView.Visibility = ViewStates.Invisible;
				}
			}

			SelectedCategory = newSelectedCategory;
			SelectedCategory.IsSelected = true;

			if (SelectedCategory.ProductButtonsView != null)
			{
				SelectedCategory.ProductButtonsView.Visibility = ViewStates.Visible;
			}

			// When a sub-category is chosen, its siblings are deselected and its parent, cleared
			// in the loop above, is highlighted again.
			if (SelectedCategory.ParentCategoryButton != null)
			{
				foreach (ProductCategoryButton subCategoryButton in SelectedCategory.ParentCategoryButton.SubCategoryButtons)
				{
					if (subCategoryButton == newSelectedCategory)
					{
						continue;
					}
					subCategoryButton.IsSelected = false;
				}
				SelectedCategory.ParentCategoryButton.IsSelected = true;
			}


			// Sub-category buttons keep their IsSelected state when the hiding loop runs, so
			// returning to a parent shows the sub-category last chosen there. For example,
			// choosing A, then A2, then B, then A again shows A2. The first sub-category is used
			// only when none is selected.
			if (newSelectedCategory.SubCategoryButtons != null && newSelectedCategory.SubCategoryButtons.Count > 0)
			{
				if (newSelectedCategory.SubCategoryButtons.All(c => !c.IsSelected))
				{
					newSelectedCategory.SubCategoryButtons.First().IsSelected = true;
				}
				newSelectedCategory.SubCategoryButtons.First(c => c.IsSelected).ProductButtonsView.Visibility = ViewStates.Visible;
			}

			// The whole sub-category area is set to Gone, which frees its layout space, unless the
			// selection or its parent owns a sub-category column.
			_subCategorySelectorContainer.Visibility = newSelectedCategory.SubCategoryButtonsView == null &&
													   newSelectedCategory.ParentCategoryButton?.SubCategoryButtonsView == null
				? ViewStates.Gone
				: ViewStates.Visible;
			if (SelectedCategory.SubCategoryButtonsView != null)
			{
				SelectedCategory.SubCategoryButtonsView.Visibility = ViewStates.Visible;
			}
			// A selected sub-category keeps its parent's column on screen.
			if (SelectedCategory.ParentCategoryButton?.SubCategoryButtonsView != null)
			{
				SelectedCategory.ParentCategoryButton.SubCategoryButtonsView.Visibility = ViewStates.Visible;
			}
		}
		#endregion

		#region Products

		/// <summary>
		/// Walks both levels of the tree. A parent that has sub-categories has no ButtonsContainer,
		/// hence the null check. Panels not yet shown have no buttons, so only built buttons are
		/// updated.
		/// </summary>
		internal void RefreshButtons(IPricingManager pricingManager)
		{
			foreach (ProductCategoryButton parentCategoryButton in _parentCategoryButtons)
			{
				if (parentCategoryButton.ButtonsContainer != null)
				{
					foreach (var button in parentCategoryButton.ButtonsContainer.Buttons)
					{
						button.UpdateButtonText();
					}
				}
				foreach (ProductCategoryButton subCategoryButton in parentCategoryButton.SubCategoryButtons)
				{
					foreach (var button in subCategoryButton.ButtonsContainer.Buttons)
					{
						button.UpdateButtonText();
					}
				}
			}
		}

		/// <summary>
		/// Passes the same dictionary to every built product button in both levels, in the same
		/// walk as RefreshButtons.
		/// </summary>
		internal void UpdateButtonsTotal(Dictionary<int, decimal> totals)
		{
			foreach (ProductCategoryButton parentCategoryButton in _parentCategoryButtons)
			{
				if (parentCategoryButton.ButtonsContainer != null)
				{
					foreach (var button in parentCategoryButton.ButtonsContainer.Buttons)
					{
						button.UpdateButtonTotal(totals);
					}
				}
				foreach (ProductCategoryButton subCategoryButton in parentCategoryButton.SubCategoryButtons)
				{
					foreach (var button in subCategoryButton.ButtonsContainer.Buttons)
					{
						button.UpdateButtonTotal(totals);
					}
				}
			}
		}

		#endregion
	}
}

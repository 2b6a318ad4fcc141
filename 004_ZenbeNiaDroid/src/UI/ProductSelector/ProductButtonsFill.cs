/*
 * Shows products as a grid of buttons that stretches to fill its parent, with each button taking
 * an equal share of the width and height. AddItems only stores the inputs. The buttons are built
 * later, when OnVisibilityChanged first sees the view become Visible and calls LoadControls. If
 * any required input is still null at that point, loading is retried on the next Visible change.
 * Each button's click is raised again through ButtonClicked. A long press opens a popup built from
 * the context menu items, and each item's action receives that button's product.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Widget;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;
using Android.Graphics;

namespace ZenbeNia.Droid.UI.ProductSelector
{
	public class ProductButtonsFill : GridLayout, IProductButtons
	{
		/// <summary>
		/// Margin in pixels, applied to all four sides of every button.
		/// </summary>
		private int _twoDp;
		private readonly List<ProductButton> _buttons = new List<ProductButton>();
		/// <summary>
		/// Becomes true only after LoadControls has built the buttons, so later visibility changes
		/// never build them a second time.
		/// </summary>
		private bool _firstVisible;

		private Product[] _products;
		private ProductCategory _category;
		private IPricingManager _pricingManager;
		private int _columnCount;
		private ProductButtonContextMenuItem[] _contextMenuItems;

		public event Action<ProductButton> ButtonClicked;

		public IEnumerable<ProductButton> Buttons { get { return _buttons; } }

		public ProductButtonsFill(Context context, int twoDp) : base(context)
		{
			_twoDp = twoDp;
			LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			AlignmentMode = GridAlign.Bounds;
		}

		public ProductButtonsFill AddItems(
			Product[] products,
			ProductCategory category,
			int columnCount,
			IPricingManager pricingManager,
			ProductButtonContextMenuItem[] contextMenuItems)
		{
			_products = products;
			_category = category;
			_pricingManager = pricingManager;
			_columnCount = columnCount;
			_contextMenuItems = contextMenuItems;

			// Returns this so the caller can chain it onto the constructor.
			return this;
		}

		protected override void OnVisibilityChanged(View changedView, [GeneratedEnum] ViewStates visibility)
		{

			// If LoadControls returns false because inputs were missing, _firstVisible stays false
			// and the next Visible change tries again.
			if (visibility == ViewStates.Visible && !_firstVisible)
			{
				_firstVisible = LoadControls();
			}

			base.OnVisibilityChanged(changedView, visibility);
		}

		private bool LoadControls()
		{
			if (_products == null || _category == null || _pricingManager == null)
			{
				return false;
			}

			ColumnCount = _columnCount;
			// Rounds up so a partial last row still gets a row, e.g. 7 products in 3 columns gives
			// ceiling(2.33) = 3 rows.
			RowCount = (int)Math.Ceiling((double)_products.Length / _columnCount);

			var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);

			for (int i = 0; i < _products.Length; i++)
			{
				var product = _products[i];
				var ctrl = new ProductButton(Context, _pricingManager, _category, product, layoutInflater);
				// An undefined start index (int.MinValue) lets the grid place buttons in order.
				// Fill alignment with weight 1, plus the zero width and height set below, makes
				// every cell take an equal share of the grid.
				var layoutParams = new GridLayout.LayoutParams(
							GridLayout.InvokeSpec(int.MinValue, GridLayout.Fill, 1f),
							GridLayout.InvokeSpec(int.MinValue, GridLayout.Fill, 1f));
				layoutParams.MarginStart = _twoDp;
				layoutParams.MarginEnd = _twoDp;
				layoutParams.TopMargin = _twoDp;
				layoutParams.BottomMargin = _twoDp;
				layoutParams.Height = 0;
				layoutParams.Width = 0;
				ctrl.LayoutParameters = layoutParams;

				// The product argument is dropped; subscribers read it from the button.
				ctrl.Clicked += (pb, p) => ButtonClicked?.Invoke(pb);

				// Setup long-click context menu if items were provided
				if (_contextMenuItems != null && _contextMenuItems.Length > 0)
				{
					// The popup items are rebuilt on each long press. Each action captures ctrl
					// and reads ctrl.Product only when it is chosen.
					ctrl.SetupLongClick(() =>
						ContextMenuPopup.Show(Context, ctrl,
							System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(
								_contextMenuItems,
								cm => new ContextMenuItem(cm.Label, () => cm.Action(ctrl.Product))))));
				}

				// Passing i keeps the children in the same order as the products array.
				AddView(ctrl, i);
				_buttons.Add(ctrl);
			}
			return true;
		}
	}
}

/*
 * Shows products as a vertically scrolling grid of fixed-height buttons, for panels with more rows
 * than fit on screen. AddItems only stores the inputs. The grid is created by LoadControls the
 * first time OnVisibilityChanged sees the view become Visible with every required input set;
 * otherwise loading is retried on the next Visible change. Buttons go into an inner GridLayout,
 * which is this view's only child. Columns share the width equally, while each row keeps a fixed
 * height, so the grid grows downward and scrolls. Button clicks are raised again through
 * ButtonClicked, and a long press opens the context menu items for that button's product.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.Controls;
using Android.Util;

namespace ZenbeNia.Droid.UI.ProductSelector
{
	public class ProductButtonsScroll : ExtendedScrollView, IProductButtons
	{
		private readonly List<ProductButton> _buttons = new List<ProductButton>();
		private int _twoDp;
		/// <summary>
		/// Fixed height of every button in pixels. Because rows do not shrink to fit, a long list
		/// makes the grid taller than the view, and it scrolls.
		/// </summary>
		private int _heightPx;
		private GridLayout _root;
		/// <summary>
		/// Set true only after a successful load, so the inner grid and its buttons are created
		/// once.
		/// </summary>
		private bool _firstVisible;

		private Product[] _products;
		private ProductCategory _category;
		private int _columnCount;
		private IPricingManager _pricingManager;
		private ProductButtonContextMenuItem[] _contextMenuItems;

		public event Action<ProductButton> ButtonClicked;

		public IEnumerable<ProductButton> Buttons { get { return _buttons; } }

		public ProductButtonsScroll(Context context,
			int twoDp,
			int heightPx) : base(context)
		{
			_twoDp = twoDp;
			_heightPx = heightPx;
			LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
		}

		public ProductButtonsScroll AddItems(
			Product[] products,
			ProductCategory category,
			int columnCount,
			IPricingManager pricingManager,
			ProductButtonContextMenuItem[] contextMenuItems)
		{
			_products = products;
			_category = category;
			_columnCount = columnCount;
			_pricingManager = pricingManager;
			_contextMenuItems = contextMenuItems;

			return this;
		}

		protected override void OnVisibilityChanged(View changedView, [GeneratedEnum] ViewStates visibility)
		{

			// A false result from LoadControls (missing inputs) leaves this false so the next
			// Visible change retries.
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

			// The grid is created and attached here, not in the constructor, so an unloaded panel
			// holds no child at all.
			_root = new GridLayout(Context);
			_root.AlignmentMode = GridAlign.Bounds;
			_root.ColumnCount = _columnCount;
			// Example: 10 products in 4 columns gives ceiling(2.5) = 3 rows.
			_root.RowCount = (int)Math.Ceiling((double)_products.Length / _columnCount);

			AddView(_root);

			var layoutInflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);

			for (int i = 0; i < _products.Length; i++)
			{
				var product = _products[i];
				var ctrl = new ProductButton(Context, _pricingManager, _category, product, layoutInflater);

				// A column weight of 1 with zero width shares the width equally. The row spec also
				// has weight 1, but the fixed _heightPx height set below decides how tall each row
				// is.
				var layoutParams = new GridLayout.LayoutParams(
							GridLayout.InvokeSpec(int.MinValue, GridLayout.Fill, 1f),
							GridLayout.InvokeSpec(int.MinValue, GridLayout.Fill, 1f));
				layoutParams.MarginStart = _twoDp;
				layoutParams.MarginEnd = _twoDp;
				layoutParams.TopMargin = _twoDp;
				layoutParams.BottomMargin = _twoDp;
				layoutParams.Height = _heightPx;
				layoutParams.Width = 0;
				ctrl.LayoutParameters = layoutParams;

				// Only the button is passed on; subscribers get the product from it.
				ctrl.Clicked += (pb, p) => ButtonClicked?.Invoke(pb);

				// Setup long-click context menu if items were provided
				if (_contextMenuItems != null && _contextMenuItems.Length > 0)
				{
					// Popup items are rebuilt on every long press, and each action reads
					// ctrl.Product when it runs.
					ctrl.SetupLongClick(() =>
						ContextMenuPopup.Show(Context, ctrl,
							System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(
								_contextMenuItems,
								cm => new ContextMenuItem(cm.Label, () => cm.Action(ctrl.Product))))));
				}

				_buttons.Add(ctrl);
				// Index i places the buttons in product order inside the inner grid.
				_root.AddView(ctrl, i);
			}

			return true;
		}
	}
}

/*
 * Builds a scrollable grid of product buttons. The constructor sorts the products and creates one
 * fixed-size button per product in a WrapPanel. It then wraps the panel in a drag-scrollable
 * viewer that stretches to fill the control. The local grid style setting decides which button
 * kind is built. The same buttons are kept in a list that GetChildren returns, so callers reach
 * them without walking the visual tree.
 */
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia.Controls.SalesScreen.ProductSelector
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Automation.Provider;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Legacy.BusinessLogic;

    public class ProductGridScroll : ProductGrid
    {
		private readonly DragableScrollViewer _scrollViewer;
		private readonly WrapPanel _wrapPanel;
		private readonly List<ProductButtonBase> _controls = new List<ProductButtonBase>();

		public ProductGridScroll(List<Product> sortedItems)
		{
			// The grid is constructed hidden.
			Visibility = Visibility.Hidden;
			_wrapPanel = new WrapPanel();
			_wrapPanel.SizeChanged += (s, e) => AutoFillWidth();

			// The input is sorted again whatever its order, by SortOrder with ties broken by Name.
			foreach (var product in sortedItems.OrderBy(c => c.SortOrder).ThenBy(c => c.Name))
			{
				// Modern gets ProductButton, and every other style value gets ProductButtonLegacy.
				ProductButtonBase button = LocalSettings.Values.ProductGridButtonStyle == ProductGridButtonStyle.Modern
					? new ProductButton(product)
					: (ProductButtonBase) new ProductButtonLegacy(product); //legacy

				button.Margin = new Thickness(2);
				button.Width = 180;
				button.Height = 120;
				_wrapPanel.Children.Add(button);
				_controls.Add(button);
			}

			_scrollViewer = new DragableScrollViewer
			{
				VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
				HorizontalAlignment = HorizontalAlignment.Stretch,
				VerticalAlignment = VerticalAlignment.Stretch,
				HorizontalContentAlignment = HorizontalAlignment.Left,
				VerticalContentAlignment = VerticalAlignment.Top,
				Content = _wrapPanel
			};
			
			Children.Add(_scrollViewer);

			HorizontalAlignment = HorizontalAlignment.Stretch;
			VerticalAlignment = VerticalAlignment.Stretch;
			AutoFillWidth();
		}

		private void AutoFillWidth()
		{
		}

		public override List<ProductButtonBase> GetChildren()
		{
			return _controls;
		}
	}
}

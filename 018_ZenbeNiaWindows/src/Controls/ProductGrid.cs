/*
 * Builds one product button per product of a category inside a grid that scrolls only vertically,
 * then arranges the buttons into rows and columns sized to the space available. The constructor
 * creates the buttons once and starts collapsed. Each real size change calls LayoutChildren, which
 * recomputes the row and column counts in SetupColumnsAndRows and places the buttons row by row.
 * The UpdateButtons and UpdateButtonsTotal methods pass new pricing, context menus or totals to
 * every button.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;
using ZenbeNia.Windows.Controls.ProductSelector;
using ZenbeNia.Windows.Platform;
using Button = System.Windows.Controls.Button;
using UserControl=System.Windows.Controls.UserControl;

namespace ZenbeNia.Windows.Controls
{
    public class ProductGrid : UserControl
    {
        readonly Product[] _items;
        readonly ProductButtonContextMenuItem[] _contextMenuItems;
        public ProductCategory Category { get; internal set; }
        readonly ProductCategory _category;
        readonly List<IProductButton> _buttons = new List<IProductButton>();
        readonly ExtendedScrollViewer _scroller;
        readonly Grid _productGrid;
        readonly IPricingManager _pricingManager;

        public CategoryButton ParentCategoryButton { get; internal set; }

        public ProductGrid(IPricingManager pricingManager, ProductCategory category, Product[] items, ProductButtonContextMenuItem[] contextMenuItems)
        {
            Visibility = Visibility.Collapsed;
            _pricingManager = pricingManager;
            _items = items;
            _contextMenuItems = contextMenuItems;
            _category = category;
            _productGrid = new Grid();
            // Horizontal scrolling is disabled so the columns must fit the width; whether vertical
            // scrolling appears is decided in SetupColumnsAndRows.
            _scroller = new ExtendedScrollViewer
                        {
                            Content = _productGrid,
                            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled
                        };
            AddChild(_scroller);
            SizeChanged += ProductGrid_SizeChanged;
            LoadChildren();
        }

        double _lastActualWidth;
        double _lastActualHeight;

        void ProductGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Skips zero sizes (collapsed or not yet measured) and sizes that have not changed.
            // The last size is stored only after a layout has actually run.
            if (ActualWidth <= 0 || ActualHeight <= 0 || (_lastActualWidth == ActualWidth && _lastActualHeight == ActualHeight))
                return;
            LayoutChildren();
            _lastActualWidth = ActualWidth;
            _lastActualHeight = ActualHeight;
        }

        void LoadChildren()
        {
            foreach (var product in _items)
            {
                // The style setting is read while the buttons are built, so changing it later does
                // not rebuild the existing buttons.
                if (WindowsSettings.ProductButtonStyle == ProductButtonStyle.Light)
                {
                    var button = new ProductButtonLight { ContextMenuItems = _contextMenuItems };
                    button.SetInfo(product, _category, _pricingManager);
                    button.Margin = new Thickness(1);
                    _productGrid.Children.Add(button);
                    _buttons.Add(button);
                }
                else
                {
                    var button = new ProductButton { ContextMenuItems = _contextMenuItems };
                    button.SetInfo(product, _category, _pricingManager);
                    button.Margin = new Thickness(1);
                    _productGrid.Children.Add(button);
                    _buttons.Add(button);
                }
            }
        }

        const int MinPixelsHeightForButton = 60;

        const int MinPixelsWidthForButton = 160;

        public void LayoutChildren()
        {
            if (ActualWidth == 0)
                return;
            SetupColumnsAndRows();
            var column = 0;
            var row = 0;
            // Fills row by row: with 3 columns, buttons 0–2 go in row 0 and buttons 3–5 in row 1.
            foreach (FrameworkElement button in _buttons)
            {
                Grid.SetColumn(button, column);
                Grid.SetRow(button, row);
                column++;
                if (column >= _productGrid.ColumnDefinitions.Count)
                {
                    column = 0;
                    row++;
                }
            }
        }

        void SetupColumnsAndRows()
        {
            var itemCount = _productGrid.Children.Count;
            // Starts from about 1.3 times the square root of the count as rows. With 10 items,
            // sqrt(10)·1.3 ≈ 4.11, giving 5 rows and ceil(10/5) = 2 columns. With 0 items the
            // result is a 1×1 grid.
            var rows = System.Math.Max((int)System.Math.Ceiling(System.Math.Sqrt(itemCount) * 1.3), 1);
            var columns = System.Math.Max((int)System.Math.Ceiling(itemCount / (decimal)rows), 1);
            columns = System.Math.Max(1, columns);
            // True when the last row would be empty. With 4 items there are 3 rows and 2 columns,
            // and 3·2 = 4+2, so the grid drops to 2 rows.
            if ((rows * columns) == itemCount + columns && rows > 1)
                rows--;
            var buttonWidth = ActualWidth / (double)columns;
            // When columns would be narrower than 160 px, the column count is set to what the
            // width allows and rows grow to match. With 10 items, 2 columns and a width of 300,
            // 150 < 160, so the result is 1 column and 10 rows.
            if (buttonWidth < MinPixelsWidthForButton)
            {
                columns = System.Math.Max((int)(ActualWidth / MinPixelsWidthForButton), 1);
                rows = (int)System.Math.Ceiling(itemCount / (decimal)columns);
            }
            // Definitions are removed from the front or added at the end until the counts match,
            // so existing definitions are reused.
            while (_productGrid.RowDefinitions.Count > rows)
                _productGrid.RowDefinitions.RemoveAt(0);
            while (_productGrid.RowDefinitions.Count < rows)
                _productGrid.RowDefinitions.Add(new RowDefinition());
            while (_productGrid.ColumnDefinitions.Count > columns)
                _productGrid.ColumnDefinitions.RemoveAt(0);
            while (_productGrid.ColumnDefinitions.Count < columns)
                _productGrid.ColumnDefinitions.Add(new ColumnDefinition());
            var buttonMinHeight = MinPixelsHeightForButton;
            // Rows share the height equally but never go below 60 px. At 10 rows and a height of
            // 400, each row would get 40, so every row gets 60, the grid is 600 tall and the
            // vertical scrollbar turns on.
            var height = ActualHeight / (double)_productGrid.RowDefinitions.Count;
            _scroller.VerticalScrollBarVisibility = height < buttonMinHeight ? ScrollBarVisibility.Auto : ScrollBarVisibility.Disabled;
            foreach (RowDefinition row in _productGrid.RowDefinitions)
                row.Height = new GridLength(System.Math.Max(height, buttonMinHeight));
        }

        /// <summary>
        /// Passes the pricing manager to every button in creation order; each button applies the
        /// new prices itself.
        /// </summary>
        internal void UpdateButtons(IPricingManager pricingManager)
        {
            foreach (var button in _buttons)
                button.UpdatePricing(pricingManager);
        }

        internal void UpdateButtons(ProductButtonContextMenuItem[] contextMenu)
        {
            foreach (var button in _buttons)
                button.ContextMenuItems = contextMenu;
        }
        
        /// <summary>
        /// Gives every button the same totals dictionary; each button looks up its own value in it.
        /// </summary>
        internal void UpdateButtonsTotal(Dictionary<int, decimal> totals)
        {
            foreach (var button in _buttons)
                button.UpdateTotal(totals);
        }
    }
}

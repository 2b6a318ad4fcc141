/*
 * Builds a sales-screen picker from a Products snapshot: a strip of top-level category buttons,
 * optional strips of child-category buttons, and one product grid per category, of which only the
 * selected category's grid is visible. AddButtons groups products by category, links child
 * categories to their parents and creates buttons and grids through AddCategory. Checking a button
 * runs SelectCategory, which hides the other grids, sets the button styles and shows the matching
 * child strip. A dispatcher timer re-reads each category's availability every few seconds and
 * re-lays out the strip when that changes. Pressing on either strip when the category scroller
 * shows no scroll bar captures the mouse, so the user can slide across categories and release over
 * a product to click it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ZenbeNia.Controls.SalesScreen.ProductSelector;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;

namespace ZenbeNia
{
   
    public partial class ProductSelector
    {
        #region Properties and Variables

        /// <summary>
        /// LastEdit of the snapshot last processed by AddButtons; while it matches the incoming
        /// one, the grids are not rebuilt. Null until the first call.
        /// </summary>
        private DateTime? _lastEdit;
        /// <summary>
        /// Interval in seconds between dt_Tick availability checks.
        /// </summary>
        private const int ProductcategoryAvailabiltyCheckTimer = 5;
        /// <summary>
        /// Raised only from dt_Tick, and only after at least one category button changed visibility
        /// and the strip was re-laid out.
        /// </summary>
        public event EventHandler CategoryVisibilityChanged;
        /// <summary>
        /// True from a captured press on the category strip until its release; the move and up
        /// handlers do nothing while it is false. _childMouseDown does the same for the
        /// child-category strip.
        /// </summary>
        private bool _mouseDown;
        private bool _childMouseDown;
        /// <summary>
        /// Background for unselected buttons and for child buttons; read once from application
        /// resources.
        /// </summary>
        private SolidColorBrush _noBrush;
        #endregion 

        #region Control logic

        public ProductSelector()
        {
            // The constructor throws when the NoBrush resource is missing or is not a
            // SolidColorBrush. The timer is bound to this control's Dispatcher, so Tick runs on
            // the UI thread, where the buttons can be changed.
            InitializeComponent();
            _noBrush = Application.Current.Resources["NoBrush"] as SolidColorBrush;
            if (_noBrush == null)
                throw new NullReferenceException();
            var dt = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher)
            { Interval = TimeSpan.FromSeconds(ProductcategoryAvailabiltyCheckTimer) };
            dt.Tick += dt_Tick;
            dt.Start();
        }

        private void dt_Tick(object sender, EventArgs e)
        {
            var changed = false;
            // The foreach casts every child, so any child that is not a
            // ProductSelectorCategoryButton throws InvalidCastException here.
            foreach (ProductSelectorCategoryButton uc in CategoryContainer.Children)
            {
                if (VisualHelpers.BoolToVisible(uc.Category.IsAvailable) != uc.Visibility)
                {
                    uc.Visibility = VisualHelpers.BoolToVisible(uc.Category.IsAvailable);
                    changed = true;
                }
            }

            // With no change, nothing is re-laid out, the event is not raised and the current
            // selection stays as it is.
            if (!changed)
                return;
            DoCategoryContainerLogic();

            CategoryVisibilityChanged?.Invoke(this, new EventArgs());

            // After a change, the first visible button is checked; its Checked handler runs
            // SelectCategory. If it was already checked, no Checked event fires. If none is
            // visible, nothing is checked.
            foreach (ProductSelectorCategoryButton uc in CategoryContainer.Children)
                if (uc.Visibility == Visibility.Visible)
                {
                    uc.IsChecked = true;
                    break;
                }
        }
        #endregion

        #region Public methods

        public bool AddButtons(Products products)
        {
            // Same snapshot as last time: no rebuild, and the result only reports whether any
            // plain item is flagged for the sales screen. Vouchers and combos are not looked at on
            // this path.
            if (_lastEdit != null && _lastEdit.Value == products.LastEdit)
            {
                foreach (var product in products.Items)
                {
                    if (product.ShowOnSalesScreen)
                    {
                        return true;
                    }
                }

                return false;
            }

            // Position of the last checked category button, so the same slot can be checked again
            // after the rebuild. It is an index, not a category: if the categories change order,
            // another category can end up selected.
            var selected = 0;
            for (var i = 0; i < CategoryContainer.Children.Count; i++)
                if (CategoryContainer.Children[i] is ProductSelectorCategoryButton)
                    if ((CategoryContainer.Children[i] as ProductSelectorCategoryButton).IsChecked.Value)
                        selected = i;
            // Stored before the empty check, so an empty snapshot with this LastEdit takes the
            // shortcut above on later calls.
            _lastEdit = products.LastEdit;
            var all = products.Items.Where(p => p.ShowOnSalesScreen && p.IsAvailable(true)).ToList();
            var voucherItems = products.GiftVouchers.Where(p => p.ShowOnSalesScreen && !p.Deprecated).ToList();
            var comboItems = products.Combos.Where(p => p.ShowOnSalesScreen && !p.Deprecated).ToList();
            // Returning here leaves the existing buttons and grids untouched, because clearing
            // happens only below.
            if ((all.Count() + voucherItems.Count() + comboItems.Count()) == 0)
                return false;
            // Products without a category or in Other are kept apart and added last as a single
            // Other category; dc holds all the rest.
            var otherItems = all.Where(p => p.GetCategory() == null || p.GetCategory() == ProductCategory.Other).ToList();
            var dc = all.Where(p => !otherItems.Contains(p)).ToList();
            ButtonsContainer.Children.Clear();
            CategoryContainer.Children.Clear();
            // Maps each category to its products. ContainsKey and ContainsKey(parentCat) depend on
            // ProductCategory's equality, so a parent added below merges with the same key if it
            // is already there.
            var productCategoryMap = new Dictionary<ProductCategory, List<Product>>();
            foreach (var product in dc)
            {
                if (!productCategoryMap.ContainsKey(product.GetCategory()))
                    productCategoryMap.Add(product.GetCategory(), new List<Product>());
                productCategoryMap[product.GetCategory()].Add(product);
            }

            // Every combo in products.Combos is grouped under the Combo category.
            foreach (var combo in products.Combos)
            {
                if (!productCategoryMap.ContainsKey(ProductCategory.Combo))
                    productCategoryMap.Add(ProductCategory.Combo, new List<Product>());

                productCategoryMap[ProductCategory.Combo].Add(combo);
            }

            // Gift vouchers get a category only when the business profile enables them.
            if (BusinessProfile.GiftVouchers)
            {
                foreach (var giftVoucher in products.GiftVouchers)
                {
                    if (!productCategoryMap.ContainsKey(ProductCategory.GiftVouchers))
                        productCategoryMap.Add(ProductCategory.GiftVouchers, new List<Product>());
                    productCategoryMap[ProductCategory.GiftVouchers].Add(giftVoucher);
                    giftVoucher.GetCategory();
                }

            }

            // ToArray takes a snapshot, because the loop adds keys to the map. A parent is added
            // with an empty list, so a parent whose products all sit in child categories still
            // gets a top-level button. When the parent is not in products.Categories, the debugger
            // breaks if attached, and the child is handled by the loop below instead.
            foreach (var kv in productCategoryMap.ToArray())
            {
                if (kv.Key.ParentId != null)
                {
                    var parentCat = products.Categories.FirstOrDefault(c => c.ID == kv.Key.ParentId);
                    if (parentCat == null)
                    {
                        if (System.Diagnostics.Debugger.IsAttached)
                            System.Diagnostics.Debugger.Break();
                        continue;
                    }

                    if (!productCategoryMap.ContainsKey(parentCat))
                        productCategoryMap.Add(parentCat, new List<Product>());
                }
            }
            
            // Each category without a parent gets a button together with those of its children
            // that are present in the map.
            foreach (var mainCategory in productCategoryMap.Where(c => c.Key.ParentId == null))
            {
                var childrenCategories = productCategoryMap.Where(c => c.Key.ParentId == mainCategory.Key.ID).ToList();
                AddCategory(mainCategory.Key, mainCategory.Value, childrenCategories);
            }

            // Children whose parent is not a key in the map get a top-level button of their own
            // with no child strip.
            foreach (var childCategory in productCategoryMap.Where(i =>
                         i.Key.ParentId != null && !productCategoryMap.Any(m => m.Key.ID == i.Key.ParentId)))
            {
                AddCategory(childCategory.Key, childCategory.Value);
            }

            // Other is added after the rest, but AddCategory re-sorts the strip, so its final
            // place follows its SortOrder and Name.
            if (otherItems.Count > 0)
                AddCategory(ProductCategory.Other, otherItems);
            DoCategoryContainerLogic();


            // Falls back to the first button when there are now fewer buttons. For example, if
            // selected was 4 and only 3 buttons remain, it becomes 0. Setting IsChecked raises
            // Checked, which shows that category's grid.
            if (CategoryContainer.Children.Count < selected + 1)
                selected = 0;

            (CategoryContainer.Children[selected] as ProductSelectorCategoryButton).IsChecked = true;
            // Hides the loading overlay once a build has produced buttons.
            loadingContainer.Visibility = Visibility.Hidden;
            return true;
        }

        /// <summary>
        /// Errors from any button are logged and swallowed, so buttons after a failing one keep
        /// their old price. Only ProductGrid children are expected here.
        /// </summary>
        /// <summary>
        /// The grid that holds the button, or null (the admin screen's preview arranges buttons in it).
        /// </summary>
        public ProductGrid GetLayoutGrid(ProductButtonBase button)
        {
            // TryFindParent walks up from the button; null when no ProductGrid is above it or when
            // the button is null.
            return button == null ? null : VisualHelpers.TryFindParent<ProductGrid>(button);
        }

        /// <summary>
        /// Lays out again the grid that holds the button, once its product's size or place changed.
        /// </summary>
        public void LayoutGrid(ProductButtonBase button)
        {
            // No-op when the button is not inside a ProductGrid.
            GetLayoutGrid(button)?.LayoutChildren();
        }

        internal void UpdatePricing()
        {
            try
            {
                // Both loops cast their elements, so a child of another type throws
                // InvalidCastException, which the catch below logs like any other error.
                foreach (ProductGrid productGrid in ButtonsContainer.Children)
                {
                    foreach (ProductButtonBase button in productGrid.GetChildren())
                    {
                        button.UpdatePrice();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Exception("Update auto grid pricing error", ex);
            }
        }

        public bool HasVisibleButtons
        {
            get
            {
                // Unlike dt_Tick, OfType skips children of other types instead of throwing.
                return CategoryContainer.Children.OfType<ProductSelectorCategoryButton>().Any(child => child.Visibility == Visibility.Visible);
            }
        }

        #endregion

        #region Private methods

        private void DoCategoryContainerLogic()
        {
            // Sizes the category strip to its visible buttons. It is collapsed below two buttons,
            // since a single category needs no switcher. Rows gives each button its own row, with
            // 40 units per row. For example, 3 visible buttons give Rows 3 and MinHeight 120.
            var containerCount = CategoryContainer.Children.OfType<ProductSelectorCategoryButton>()
                .Count(child => child.Visibility == Visibility.Visible);
            CategoryContainer.Visibility = containerCount < 2 ? Visibility.Collapsed : Visibility.Visible;
            CategoryContainer.Rows = containerCount;
            CategoryContainer.MinHeight = containerCount * 40;
        }

        private void AddCategory(ProductCategory category, List<Product> categoryItems,
            List<KeyValuePair<ProductCategory,List<Product>>> childrenCategories = null)
        {
            // The category is skipped only when it has no products and no child category has any.
            // A parent with children but no products of its own still gets a button and an empty
            // grid, which SelectCategory uses to select its first child.
            if (categoryItems.Count == 0)
            {
                if (childrenCategories == null || childrenCategories.All(c => c.Value.Count == 0))
                {
                    return;
                }
            }

            // The whole strip is rebuilt on each call: existing buttons are taken out, the new one
            // is added, and all are put back ordered by SortOrder, then Name. For example, Food
            // (1) and Bakery (2) plus a new Drinks (2) give Food, Bakery, Drinks.
            var buttons = new List<ProductSelectorCategoryButton>();
            foreach (ProductSelectorCategoryButton item in CategoryContainer.Children)
                buttons.Add(item);
            CategoryContainer.Children.Clear();
            var cb = CreateCategorySelectorButton(category);
            buttons.Add(cb);
            foreach (var item in buttons.OrderBy(b=>b.Category.SortOrder).ThenBy(b=>b.Category.Name))
                CategoryContainer.Children.Add(item);
            var items = categoryItems.OrderBy(i => i.SortOrder).ThenBy(i => i.Name).ToList();

            // The local setting picks the scrolling or the plain grid; child grids below follow
            // the same setting.
            if (LocalSettings.Values.ProductGrid == ProductGridLayout.Scroll)
                cb.ChildrenContainer = new ProductGridScroll(items);
            else
                cb.ChildrenContainer = new ProductGrid(items);
            

            if (childrenCategories != null && childrenCategories.Count > 0)
            {
                // Child buttons go into their own hidden one-column grid in
                // ChildCategoryContainer, not into CategoryContainer, so dt_Tick, the re-sorting
                // above and the strip sizing never touch them. Children with no products are
                // skipped.
                var childCategoryGrid = new UniformGrid {Columns = 1, Visibility = Visibility.Hidden};

                foreach (var childCategory in childrenCategories.Where(cc=>cc.Value.Count > 0).OrderBy(i=>i.Key.SortOrder).ThenBy(i=>i.Key.Name))
                {
                    var cbChild = CreateCategorySelectorButton(childCategory.Key);
                    cbChild.IsChildCategory = true;
                    cbChild.MinHeight = 54;
                    childCategoryGrid.Children.Add(cbChild);
                    // The links run both ways: the child knows its parent, and the parent lists
                    // the child's button and grid. SelectCategory relies on both directions.
                    cbChild.ParentCategoryButton = cb;
                    var childItems = childCategory.Value.OrderBy(i => i.SortOrder).ThenBy(i => i.Name).ToList();
                    
                    if (LocalSettings.Values.ProductGrid == ProductGridLayout.Scroll)
                        cbChild.ChildrenContainer = new ProductGridScroll(childItems);
                    else
                        cbChild.ChildrenContainer = new ProductGrid(childItems);
                    
                    cb.ChildCategoryProductGrids.Add(cbChild.ChildrenContainer);
                    cb.ChildCategoryButtons.Add(cbChild);
                    // Child grids are added to ButtonsContainer before the parent's grid. Which
                    // one shows is decided only by SelectCategory.
                    ButtonsContainer.Children.Add(cbChild.ChildrenContainer);
                }
                ChildCategoryContainer.Children.Add(childCategoryGrid);
                cb.ChildCategoryContainer = childCategoryGrid;
            }

            // Added without setting Visibility; SelectCategory hides it while another category is
            // selected.
            ButtonsContainer.Children.Add(cb.ChildrenContainer);
        }

        private ProductSelectorCategoryButton CreateCategorySelectorButton(ProductCategory category)
        {
            // Checked drives selection and PreviewMouseDown stops unchecking. Initial visibility
            // comes from availability, which dt_Tick later keeps in sync for top-level buttons
            // only.
            var cb = new ProductSelectorCategoryButton(category);
            cb.CategoryName = category.Name;
            cb.Checked += Category_Checked;
            cb.PreviewMouseDown += cb_PreviewMouseDown;
            cb.Visibility = VisualHelpers.BoolToVisible(category.IsAvailable);
            cb.Click += Cb_Click;
            return cb;
        }

        private void Cb_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void cb_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            var cb = sender as ProductSelectorCategoryButton;
            if (cb == null)
                return;
            // Marking the press handled in the preview stops the toggle button from processing it,
            // so a checked category cannot be unchecked by clicking it. The selection changes only
            // when another button is checked.
            if (cb.IsChecked != null && cb.IsChecked.Value)
            {
                e.Handled = true;
            }
        }

        private void Category_Checked(object sender, RoutedEventArgs e)
        {
            var categoryButton = sender as ProductSelectorCategoryButton;
            // For a child button, the parent is then unchecked. Its selected look stays, because
            // SelectCategory has already styled it and unchecking raises no Checked event.
            SelectCategory(categoryButton);
            if (categoryButton.ParentCategoryButton != null && categoryButton.ParentCategoryButton.ChildCategoryButtons.Count > 0)
                categoryButton.ParentCategoryButton.IsChecked = false;
        }

        private void SelectCategory(ProductSelectorCategoryButton categoryButton)
        {
            // Every other top-level button except this button's parent is unchecked and restyled,
            // and its child grids are hidden. All top-level grids are hidden, including the
            // parent's own, and the chosen grid is then shown.
            foreach (ProductSelectorCategoryButton item in CategoryContainer.Children)
            {
                if (item == categoryButton)
                    continue;
                if (item != categoryButton && item != categoryButton.ParentCategoryButton)
                {
                    item.IsChecked = false;
                    DeselectCategoryStyle(item);
                    foreach (var childCategoryChildrenContainers in item.ChildCategoryProductGrids)
                        childCategoryChildrenContainers.Visibility = Visibility.Hidden;
                }

                item.ChildrenContainer.Visibility = Visibility.Hidden;
            }

            categoryButton.ChildrenContainer.Visibility = Visibility.Visible;
            SelectCategoryStyle(categoryButton);
            // Hides all child strips and their scroll viewer; the end of the method shows the one
            // that belongs to this button's family again.
            foreach (var childCategoryContainer in ChildCategoryContainer.Children)
                (childCategoryContainer as UIElement).Visibility = Visibility.Hidden;

            ChildCategoryScrollViewer.Visibility = Visibility.Hidden;
            // Child selected: when it has products, its siblings are unchecked and restyled. The
            // parent keeps the selected style, all sibling grids are hidden and this child's grid
            // is shown.
            if (categoryButton.ParentCategoryButton != null)
            {
                if (categoryButton.ChildrenContainer.GetChildren().Count > 0)
                {
                    foreach (var parentCategoryButton in categoryButton.ParentCategoryButton.ChildCategoryButtons)
                    {
                        if (parentCategoryButton == categoryButton)
                            continue;
                        parentCategoryButton.IsChecked = false;
                        DeselectCategoryStyle(parentCategoryButton);
                    }
                }

                SelectCategoryStyle(categoryButton.ParentCategoryButton);
                foreach (var cbParentCategoryChild in categoryButton.ParentCategoryButton.ChildCategoryProductGrids)
                    cbParentCategoryChild.Visibility = Visibility.Hidden;
                categoryButton.ChildrenContainer.Visibility = Visibility.Visible;
            }
            else if (categoryButton.ChildCategoryButtons.Count > 0)
            {
                var firstChildSelected = false;
                // Parent with no products of its own and no checked child: checking the first
                // child already raises Checked, which selects it and unchecks this parent; the
                // direct call then repeats that selection.
                if (categoryButton.ChildrenContainer.GetChildren().Count == 0)
                {
                    if (categoryButton.ChildCategoryButtons.All(cs => cs.IsChecked != true))
                    {
                        categoryButton.ChildCategoryButtons[0].IsChecked = true;
                        SelectCategoryStyle(categoryButton.ChildCategoryButtons[0]);
                        SelectCategory(categoryButton.ChildCategoryButtons[0]);
                        firstChildSelected = true;
                    }
                }

                if (!firstChildSelected)
                {
                    // Empty parent with a checked child: that child is selected again. Otherwise
                    // the parent has its own products, so all children are unchecked and hidden,
                    // and only the parent's grid stays visible.
                    var childCategory =
                        categoryButton.ChildCategoryButtons.FirstOrDefault(c => c.IsChecked == true);
                    if (categoryButton.ChildrenContainer.GetChildren().Count == 0 && childCategory != null)
                        SelectCategory(childCategory);
                    else
                    {
                        foreach (var childBtn in categoryButton.ChildCategoryButtons)
                        {
                            childBtn.IsChecked = false;
                            childBtn.ChildrenContainer.Visibility = Visibility.Hidden;
                            DeselectCategoryStyle(childBtn);
                        }
                    }
                }
            }

            // Shows the child strip for a parent, or for a child the strip of its parent.
            if (categoryButton.ChildCategoryContainer != null)
            {
                categoryButton.ChildCategoryContainer.Visibility = Visibility.Visible;
                ChildCategoryScrollViewer.Visibility = Visibility.Visible;
            }
            else if (categoryButton.ParentCategoryButton != null)
            {
                categoryButton.ParentCategoryButton.ChildCategoryContainer.Visibility = Visibility.Visible;
                ChildCategoryScrollViewer.Visibility = Visibility.Visible;
            }
        }

        private void SelectCategoryStyle(ProductSelectorCategoryButton item)
        {
            // Selected child: no background, and text in the category color. Selected top-level
            // button: background in the category color with white text. A null or Other category
            // uses the AccentColor resource instead of its own color.
            if (item.IsChildCategory)
            {
                item.Background = _noBrush;
                if (item.Category == null || item.Category == ProductCategory.Other)
                    item.Foreground = (SolidColorBrush) Application.Current.Resources["AccentColor"];
                else
                    item.Foreground = VisualHelpers.IntToBrush(item.Category.Color);
            }
            else
            {
                if (item.Category == null || item.Category == ProductCategory.Other)
                    item.Background = (SolidColorBrush) Application.Current.Resources["AccentColor"];
                else
                    item.Background = VisualHelpers.IntToBrush(item.Category.Color);

                item.Foreground = Brushes.White;
            }
        }

        private void DeselectCategoryStyle(ProductSelectorCategoryButton item)
        {
            // Deselected child: black text. Deselected top-level button: text in the category
            // color, or AccentColor for a null or Other category, on the no-brush background.
            if (item.IsChildCategory)
            {
                item.Background = _noBrush;
                item.Foreground = Brushes.Black;
            }
            else
            {
                item.Background = _noBrush;
                if (item.Category == null || item.Category == ProductCategory.Other)
                    item.Foreground = (SolidColorBrush) Application.Current.Resources["AccentColor"];
                else
                    item.Foreground = VisualHelpers.IntToBrush(item.Category.Color);
            }
        }


        #endregion

        #region Drag ScrollViewer

        private void CategoryContainer_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Capture applies only when the category scroller shows no scroll bar; otherwise
            // presses reach the buttons and scrolling as usual. Capture sends later move and up
            // events here even when the pointer leaves the strip, and Handled keeps the press from
            // reaching the button.
            if (CategoryScroller.ComputedVerticalScrollBarVisibility != Visibility.Visible)
            {
                _mouseDown = true;
                CategoryContainer.CaptureMouse();
                e.Handled = true;
            }
        }

        private void CategoryContainer_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_mouseDown)
                return;
            // While the press is held, sliding over an unchecked category button checks it, so the
            // selection follows the finger. When the point is not over the strip, the product
            // under the pointer is highlighted instead.
            if (CategoryContainer.InputHitTest(e.GetPosition(CategoryContainer)) is DependencyObject dPointer)
            {
                var cb = VisualHelpers.TryFindParent<ProductSelectorCategoryButton>(dPointer);
                if (cb != null)
                {
                    ClearAllParentHighlights(null);
                    if (cb.IsChecked == false)
                        cb.IsChecked = true;
                }
            }
            else
                TryHighlightParentCategory(e);
        }

        private void TryHighlightParentCategory(MouseEventArgs mouseEventArgs)
        {
            // Hit-tests the whole selector, clears the other highlights in the checked category's
            // grid and highlights the product button under the pointer, if there is one.
            if (InputHitTest(mouseEventArgs.GetPosition(this)) is DependencyObject dMouse)
            {
                var productButton = VisualHelpers.TryFindParent<ProductButtonBase>(dMouse);
                ClearAllParentHighlights(productButton);
                if (productButton != null)
                    productButton.Highlighted = true;
            }
            else
                ClearAllParentHighlights(null);
        }

        private void ClearAllParentHighlights(ProductButtonBase productButton)
        {
            // Only the first checked top-level button's grid is cleared. The given button is
            // skipped so it is not switched off and on again.
            foreach (ProductSelectorCategoryButton categoryButton in CategoryContainer.Children)
            {
                if (categoryButton == null)
                    continue;
                if (categoryButton.IsChecked == true)
                {
                    foreach (ProductButtonBase pb in categoryButton.ChildrenContainer.GetChildren())
                    {
                        if (pb == null)
                            continue;
                        if (pb != productButton)
                        {
                            if (pb.Highlighted)
                            {
                                pb.Highlighted = false;
                            }
                        }
                    }

                    break;
                }
            }
        }
        /// <summary>
        /// This only applies to the category buttons, NOT to child category buttons
        /// </summary>
        private void CategoryContainer_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!_mouseDown) return;
            // The hit test comes before capture is released. Releasing over a product raises its
            // click, so a press on the strip followed by a drag onto a product picks that product.
            var d = InputHitTest(e.GetPosition(this)) as DependencyObject;
            _mouseDown = false;
            CategoryContainer.ReleaseMouseCapture();
            e.Handled = true;
            ClearAllParentHighlights(null);
            if (d != null)
            {
                var pb = VisualHelpers.TryFindParent<ProductButtonBase>(d);
                pb?.RaiseClick();
            }
        }

        private void ChildCategoryContainer_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Same as the top-level strip, but it sets _childMouseDown and captures
            // ChildCategoryContainer. The scroll bar test reads CategoryScroller.
            if (CategoryScroller.ComputedVerticalScrollBarVisibility != Visibility.Visible)
            {
                _childMouseDown = true;
                ChildCategoryContainer.CaptureMouse();
                e.Handled = true;
            }
        }

        private void ChildCategoryContainer_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_childMouseDown)
                return;
            // Sliding over an unchecked child button checks it; away from the child strip, the
            // product under the pointer is highlighted.
            if (ChildCategoryContainer.InputHitTest(e.GetPosition(ChildCategoryContainer)) is DependencyObject dPointer)
            {
                var cb = VisualHelpers.TryFindParent<ProductSelectorCategoryButton>(dPointer);
                if (cb != null)
                {
                    ClearAllChildHighlights(null);
                    if (cb.IsChecked == false)
                        cb.IsChecked = true;
                }
            }
            else
                TryHighlightChildCategory(e);
        }

        private void TryHighlightChildCategory(MouseEventArgs mouseEventArgs)
        {
            // Same as TryHighlightParentCategory, but it clears highlights through the child
            // strips.
            if (InputHitTest(mouseEventArgs.GetPosition(this)) is DependencyObject dMouse)
            {
                var productButton = VisualHelpers.TryFindParent<ProductButtonBase>(dMouse);
                ClearAllChildHighlights(productButton);
                if (productButton != null)
                    productButton.Highlighted = true;
            }
            else
                ClearAllChildHighlights(null);
        }

        private void ClearAllChildHighlights(ProductButtonBase productButton)
        {
            // In each child strip it looks at, only the first checked child's grid is cleared,
            // sparing the given button. The walk stops at the first strip whose Visibility is
            // Collapsed.
            foreach (UniformGrid childCategoryContainer in ChildCategoryContainer.Children)
            {
                if (childCategoryContainer.Visibility == Visibility.Collapsed)
                    return;
                foreach (ProductSelectorCategoryButton childCategoryButton in childCategoryContainer.Children)
                {
                    if (childCategoryButton.IsChecked == true)
                    {
                        foreach (ProductButtonBase pb in childCategoryButton.ChildrenContainer.GetChildren())
                        {
                            if (pb == null)
                                continue;
                            if (pb != productButton)
                                if (pb.Highlighted)
                                    pb.Highlighted = false;
                        }

                        break;
                    }
                }
            }
        }
        /// <summary>
        /// This only applies to the child category buttons, NOT to category buttons
        /// </summary>
        private void ChildCategoryContainer_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (!_childMouseDown) return;
            // Same release order as the top-level strip: hit test, release capture, clear
            // highlights, then click the product under the pointer.
            var d = InputHitTest(e.GetPosition(this)) as DependencyObject;
            _childMouseDown = false;
            ChildCategoryContainer.ReleaseMouseCapture();
            e.Handled = true;
            ClearAllChildHighlights(null);
            if (d != null)
            {
                var pb = VisualHelpers.TryFindParent<ProductButtonBase>(d);
                pb?.RaiseClick();
            }
        }

        #endregion

    }
}

/*
 * Builds category buttons, sub-category rows and product grids from the product list, then keeps
 * one category shown and, for each parent, one child. ShowProducts rebuilds everything.
 * _lastCategory tracks the checked button and _lastCategoryId survives rebuilds. Every grid sits
 * in ProductButtons, and only visibility decides which one shows. Selection arrives through the
 * containers' TrySelect or through a PreviewMouseUp hit test that runs even for handled events.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Windows.Controls.ProductSelector;

/// <summary>
/// The sales screen's product buttons: a column of categories (a finger dragged over them
/// switches category), a row of sub-categories for a category that has them, and one product grid
/// per category. The category column sits on the outer side: left when Left is set.
/// </summary>
public partial class SalesButtons : UserControl
{
    /// <summary>
    /// ShowProducts resets this to null before building, so the first selection afterwards does not
    /// touch buttons from the old set.
    /// </summary>
    private CategoryButton _lastCategory;
    /// <summary>
    /// Kept over reloads, so the same category is shown again when the products are reloaded.
    /// </summary>
    private int? _lastCategoryId;

    public SalesButtons()
    {
        InitializeComponent();
        // A non-category button becomes null, which SelectCategory ignores.
        CategoryButtons.TrySelect += b => SelectCategory(b as CategoryButton);
        // A tap with no move gives no TrySelect; the release selects the button under it.
        CategoryButtons.AddHandler(PreviewMouseUpEvent, new MouseButtonEventHandler((s, e) => SelectUnder(CategoryButtons, e)), true);
    }

    public bool Left
    {
        // Any column other than 0 reads as false.
        get => Grid.GetColumn(CategoryButtons) == 0;
        set => Grid.SetColumn(CategoryButtons, value ? 0 : 2);
    }

    private IEnumerable<ProductGrid> Grids => ProductButtons.Children.OfType<ProductGrid>();

    /// <summary>
    /// Builds the buttons (grouping runs off the UI thread) and returns whether there is any
    /// category to show.
    /// </summary>
    public async Task<bool> ShowProducts(IPricingManager pricingManager, Product[] products, ProductCategory[] productCategories, ProductButtonContextMenuItem[] contextMenuItems)
    {
        if (products == null || productCategories == null)
            return false;

        // When called from the UI thread, the await returns to it before the panels are cleared
        // and filled.
        var groupings = await Task.Run(() => new ProductGrouping().GroupProductsWithSubgroup(products, productCategories));

        CategoryButtons.Children.Clear();
        SubCategoryButtons.Children.Clear();
        ProductButtons.Children.Clear();
        _lastCategory = null;

        foreach (var grouping in groupings)
        {
            var categoryButton = new CategoryButton();
            categoryButton.SetInfo(grouping.Category);

            // Example: a parent with its own products and two children, one of them empty, gets
            // two child buttons: its own products first, then the non-empty child.
            if (grouping.Children != null && grouping.Children.Count > 0)
            {
                // One row of child buttons, collapsed until the parent is selected.
                categoryButton.ChildCategoryButtonContainer = new DraggableUniformGrid { Rows = 1, Visibility = Visibility.Collapsed };
                categoryButton.ChildCategoryButtonContainer.TrySelect += b => SelectChildCategory(b as ChildCategoryButton);
                categoryButton.ChildCategoryButtonContainer.AddHandler(PreviewMouseUpEvent,
                    new MouseButtonEventHandler((s, e) => SelectUnder((UIElement)s, e)), true);
                SubCategoryButtons.Children.Add(categoryButton.ChildCategoryButtonContainer);

                // The category's own products come first, as a child of their own.
                if (grouping.Products != null && grouping.Products.Count > 0)
                    AddChildCategory(pricingManager, categoryButton, grouping.Category, grouping.Products, contextMenuItems);
                foreach (var child in grouping.Children)
                    AddChildCategory(pricingManager, categoryButton, child.Category, child.Products, contextMenuItems);
                // A parent with no own products and only empty children gets no button. Its
                // collapsed container stays in SubCategoryButtons.
                if (categoryButton.Children.Count == 0)
                    continue;
            }
            else
            {
                if (grouping.Products == null || grouping.Products.Count == 0)
                    continue;
                // A childless category owns the grid directly, so it is its own
                // ParentCategoryButton.
                categoryButton.ProductGrid = AddGrid(pricingManager, grouping.Category, grouping.Products, contextMenuItems, categoryButton);
            }

            CategoryButtons.Children.Add(categoryButton);
        }

        var buttons = CategoryButtons.Children.OfType<CategoryButton>().ToList();
        // Reselects the category with the remembered id if it still exists, otherwise the first
        // one. With no buttons this passes null and nothing is selected.
        SelectCategory(buttons.FirstOrDefault(b => b.Category.Id == _lastCategoryId) ?? buttons.FirstOrDefault());
        return buttons.Count > 0;
    }

    private ProductGrid AddGrid(IPricingManager pricingManager, ProductCategory category, List<Product> products, ProductButtonContextMenuItem[] contextMenuItems, CategoryButton parent)
    {
        // Products are copied to an array for the grid.
        var grid = new ProductGrid(pricingManager, category, products.ToArray(), contextMenuItems) { Category = category, ParentCategoryButton = parent };
        ProductButtons.Children.Add(grid);
        return grid;
    }

    private void AddChildCategory(IPricingManager pricingManager, CategoryButton parent, ProductCategory category, List<Product> products, ProductButtonContextMenuItem[] contextMenuItems)
    {
        if (products == null || products.Count == 0)
            return;
        var childButton = new ChildCategoryButton { ParentCategoryButton = parent };
        childButton.SetInfo(category);
        // The grid's ParentCategoryButton is the top-level category, not the child button.
        childButton.ProductGrid = AddGrid(pricingManager, category, products, contextMenuItems, parent);
        parent.ChildCategoryButtonContainer.Children.Add(childButton);
        parent.Children.Add(childButton);
    }

    private void SelectUnder(UIElement container, MouseButtonEventArgs e)
    {
        // Walks up from the element under the pointer to the enclosing ToggleButton. Child buttons
        // are tested first so their parent's selection is kept.
        var button = (container.InputHitTest(e.GetPosition(container)) as DependencyObject).GetParentOfType<ToggleButton>();
        if (button is ChildCategoryButton child)
            SelectChildCategory(child);
        else
            SelectCategory(button as CategoryButton);
    }

    private void SelectCategory(CategoryButton category)
    {
        // A repeat tap on the current category changes nothing and keeps its child choice.
        if (category == null || category == _lastCategory)
            return;

        if (_lastCategory != null)
        {
            _lastCategory.IsChecked = false;
            _lastCategory.ProductGrid?.SetVisibility(false);
            _lastCategory.ChildCategoryButtonContainer?.SetVisibility(false);
            // The previous child's grid is hidden separately from its container. The child stays
            // checked, so returning to the parent shows it again.
            _lastCategory.LastChildSelected?.ProductGrid.SetVisibility(false);
        }

        category.IsChecked = true;
        _lastCategory = category;
        _lastCategoryId = category.Category.Id;

        SubCategoryButtons.SetVisibility(category.Children.Count > 0);
        if (category.Children.Count > 0)
        {
            category.ChildCategoryButtonContainer.SetVisibility(true);
            // Goes back to the child chosen last or else the first, which is the parent's own
            // products when it has any.
            SelectChildCategory(category.LastChildSelected ?? category.Children.First());
        }
        else
        {
            // Every childless button added in ShowProducts has a grid, because empty ones were
            // skipped.
            category.ProductGrid.SetVisibility(true);
        }
    }

    private void SelectChildCategory(ChildCategoryButton child)
    {
        if (child == null)
            return;
        var parent = child.ParentCategoryButton;
        // Only the same parent's previous child is unchecked; children of other parents keep their
        // state.
        if (parent.LastChildSelected != null && parent.LastChildSelected != child)
        {
            parent.LastChildSelected.IsChecked = false;
            parent.LastChildSelected.ProductGrid.SetVisibility(false);
        }
        child.IsChecked = true;
        child.ProductGrid.SetVisibility(true);
        parent.LastChildSelected = child;
    }

    public void RefreshButtons(IPricingManager pricingManager)
    {
        // Hidden grids are updated too, so a grid shown later already has current prices.
        foreach (var grid in Grids)
            grid.UpdateButtons(pricingManager);
    }

    public void UpdateButtonsTotal(Dictionary<int, decimal> totals)
    {
        foreach (var grid in Grids)
            grid.UpdateButtonsTotal(totals);
    }
}

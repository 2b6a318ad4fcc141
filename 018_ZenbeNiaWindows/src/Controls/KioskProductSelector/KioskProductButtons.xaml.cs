/*
 * Builds a two-level kiosk menu of top-row category buttons, an optional row of child-category
 * buttons under each parent, and one collapsed product grid per leaf category. ShowProducts clears
 * the three containers, groups the products, creates buttons and grids, then reselects what was
 * selected before. Selection state lives in _lastCategory, _lastChildCategory and each parent
 * button's LastChildSelected. The two SelectCategory overloads and SelectChildCategory keep one
 * leaf grid visible at a time by hiding the previous selection's grids before showing the new one.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZenbeNia.Windows.Controls.KioskProductSelector;

public partial class KioskProductButtons : UserControl
{
    /// <summary>
    /// Stored as a dependency property so it can be set or bound from XAML; nothing in this class
    /// reads it.
    /// </summary>
    public static readonly DependencyProperty FooterProperty = DependencyProperty.Register("Footer",
        typeof(object), typeof(KioskProductButtons), new PropertyMetadata(default(object)));

    /// <summary>
    /// Currently checked top-row button. After a rebuild it still points at an old button and is
    /// used only for its Category, to find the matching new button.
    /// </summary>
    private KioskCategoryButton? _lastCategory;
    /// <summary>
    /// Last child button selected. It is cleared when a childless category is chosen, so a rebuild
    /// then restores through _lastCategory instead.
    /// </summary>
    private KioskChildCategoryButton? _lastChildCategory;

    private int _buttonMinWidth;

    public KioskProductButtons()
    {
        InitializeComponent();
    }

    public object Footer
    {
        get => GetValue(FooterProperty);
        set => SetValue(FooterProperty, value);
    }

    public int ButtonMinWidth
    {
        get => _buttonMinWidth;
        set
        {
            // Existing grids are updated here, and grids created later copy the value when they
            // are built.
            foreach (KioskProductGrid child in ButtonsContainer.Children) child.ButtonMinWidth = value;
            _buttonMinWidth = value;
        }
    }

    public void ShowProducts(IPricingManager? pricingManager, Product[]? products, ProductCategory[]? productCategories, Action<Product> productClicked)
    {
        // Missing input collapses the control and returns without clearing the previous buttons.
        if (products == null || productCategories == null)
        {
            Visibility = Visibility.Collapsed;
            return;
        }

        CategoryButtonsContainer.Clear();
        SubCategoryButtonsContainer.Children.Clear();
        ButtonsContainer.Children.Clear();

        foreach (ProductSubCategoryGrouping grouping in new ProductGrouping().GroupProductsWithSubgroup(products, productCategories, false))
        {
            // A grouping with subgroups becomes a parent button. Products filed directly on the
            // parent category get their own child tab, added before the subgroup tabs.
            if (grouping.Children != null && grouping.Children.Count > 0)
            {
                KioskCategoryButton categoryButton = AddParentCategory(grouping.Category);

                if (grouping.Products != null && grouping.Products.Count > 0)
                {
                    AddChildCategory(pricingManager, categoryButton, grouping.Category, grouping.Products, productClicked);
                }

                foreach (ProductSubCategoryGrouping child in grouping.Children)
                {
                    AddChildCategory(pricingManager, categoryButton, child.Category, child.Products, productClicked);
                }
            }
            else
            {
                AddChildlessCategory(pricingManager, grouping.Category, grouping.Products, productClicked);
            }
        }

        // If every category was empty, no button exists and Visibility is left unchanged. Restore
        // order is the last child category, then the last top-level category, then the first
        // button.
        if (CategoryButtonsContainer.ButtonCount > 0)
        {
            if (!SelectCategory(_lastChildCategory?.Category))
                if (!SelectCategory(_lastCategory?.Category))
                    SelectCategory(CategoryButtonsContainer.Buttons.First());

            Visibility = Visibility.Visible;
        }
    }

    private bool SelectCategory(ProductCategory? category)
    {
        if (category == null) return false;

        foreach (KioskCategoryButton button in CategoryButtonsContainer.Buttons)
        {
            // Casting to object forces a reference comparison. A category is only found again if
            // the same ProductCategory instance is passed to ShowProducts.
            if ((object)button.Category == category)
            {
                return SelectCategory(button);
            }
        }

        foreach (KioskCategoryButtonsContainer container in SubCategoryButtonsContainer.Children)
            foreach (KioskCategoryButton categoryButton in container.Buttons)
                if (categoryButton is KioskChildCategoryButton button && (object)button.Category == category)
                {
                    // The parent is selected first, which hides the previous category and may
                    // auto-check its first child. SelectChildCategory then replaces that with the
                    // wanted child.
                    SelectCategory(button.ParentCategoryButton);
                    SelectChildCategory(button);
                    return true;
                }

        return false;
    }

    internal void RefreshButtons(IPricingManager? pricingManager)
    {
        // Only children that are ProductGrid instances are refreshed; other elements are skipped.
        foreach (UIElement container in ButtonsContainer.Children)
            if (container is ProductGrid grid)
                grid.UpdateButtons(pricingManager);
    }

    private KioskCategoryButton AddParentCategory(ProductCategory category)
    {
        KioskCategoryButton parentCategoryButton = new();
        parentCategoryButton.SetInfo(category);
        parentCategoryButton.Click += (s, e) => SelectCategory(parentCategoryButton);
        CategoryButtonsContainer.Add(parentCategoryButton);

        KioskChildCategoryButtonsContainer childButtonsContainer = new();
        // Starts hidden; SelectCategory shows it when this parent is chosen.
        childButtonsContainer.SetVisibility(false);
        SubCategoryButtonsContainer.Children.Add(childButtonsContainer);

        parentCategoryButton.ChildCategoryButtonContainer = childButtonsContainer;

        return parentCategoryButton;
    }

    private void AddChildCategory(IPricingManager? pricingManager, KioskCategoryButton parentCategoryButton, ProductCategory childCategory, List<Product> products, Action<Product> productClicked)
    {
        // An empty list adds neither a tab nor a grid.
        if (products.Count == 0) return;

        KioskProductGrid productGrid = new(pricingManager, productClicked) { ButtonMinWidth = ButtonMinWidth, Visibility = Visibility.Collapsed, Category = childCategory, ParentCategoryButton = parentCategoryButton };
        productGrid.LoadProducts(childCategory, products.ToArray());
        ButtonsContainer.Children.Add(productGrid);

        KioskChildCategoryButton childCategoryButton = new();
        childCategoryButton.ProductGrid = productGrid;
        childCategoryButton.ParentCategoryButton = parentCategoryButton;
        childCategoryButton.SetInfo(childCategory);
        childCategoryButton.Click += (s, e) => SelectChildCategory(childCategoryButton);

        parentCategoryButton.ChildCategoryButtonContainer.Add(childCategoryButton);
        // Children drives the selection logic, while the container only displays the buttons.
        parentCategoryButton.Children.Add(childCategoryButton);
    }

    private void SelectChildCategory(KioskChildCategoryButton childCategory)
    {
        // Only the previous sibling under the same parent is hidden here. Grids of other parents
        // are hidden by SelectCategory before it calls this method.
        if (childCategory.ParentCategoryButton.LastChildSelected != null)
        {
            childCategory.ParentCategoryButton.LastChildSelected.IsChecked = false;
            childCategory.ParentCategoryButton.LastChildSelected.ProductGrid.SetVisibility(false);
        }

        childCategory.ParentCategoryButton.IsChecked = true;
        childCategory.IsChecked = true;
        childCategory.ProductGrid.SetVisibility(true);
        childCategory.ParentCategoryButton.ChildCategoryButtonContainer.SetVisibility(true);
        SubCategoryButtonsContainer.SetVisibility(true);

        childCategory.ParentCategoryButton.LastChildSelected = childCategory;
        _lastChildCategory = childCategory;
    }

    private bool SelectCategory(KioskCategoryButton? category)
    {
        if (category == null) return false;

        // The previous category's own grid, its child row and its last child's grid are all
        // hidden. This works whether it had children or not.
        if (_lastCategory != null)
        {
            _lastCategory.IsChecked = false;
            _lastCategory.ProductGrid?.SetVisibility(false);
            _lastCategory.ChildCategoryButtonContainer?.SetVisibility(false);
            _lastCategory.LastChildSelected?.ProductGrid.SetVisibility(false);
        }

        category.IsChecked = true;
        if (category.Children.Count > 0)
        {
            SubCategoryButtonsContainer.SetVisibility(true);
            category.ChildCategoryButtonContainer.SetVisibility(true);

            // Selecting parent A with child A2, then B, then A again shows A2 again, because A2 is
            // still checked. The first child is only used when no child is checked.
            if (category.Children.All(c => c.IsChecked != true))
                SelectChildCategory(category.Children.First());
            else
                category.LastChildSelected?.ProductGrid.SetVisibility(true);
        }
        else
        {
            category.ProductGrid?.SetVisibility(true);
            SubCategoryButtonsContainer.SetVisibility(false);
            // Clearing this makes the next rebuild restore this childless category rather than an
            // older child.
            _lastChildCategory = null;
        }

        _lastCategory = category;
        return true;
    }

    private void AddChildlessCategory(IPricingManager? pricingManager, ProductCategory productCategory, List<Product> products, Action<Product> productClicked)
    {
        if (products.Count == 0) return;

        // Unlike child grids, no Category or ParentCategoryButton is set; the button holds the
        // grid instead.
        KioskProductGrid productGrid = new(pricingManager, productClicked) { ButtonMinWidth = ButtonMinWidth, Visibility = Visibility.Collapsed };
        productGrid.LoadProducts(productCategory, products.ToArray());
        ButtonsContainer.Children.Add(productGrid);

        KioskCategoryButton categoryButton = new();
        categoryButton.ProductGrid = productGrid;
        categoryButton.SetInfo(productCategory);
        categoryButton.Click += (s, e) => SelectCategory(categoryButton);
        
        CategoryButtonsContainer.Add(categoryButton);
    }

    internal void UpdateButtonsTotal(Dictionary<int, decimal> totals)
    {
        foreach (KioskProductGrid containerGrid in ButtonsContainer.Children)
        {
            // The same dictionary is handed to every grid, and each grid applies it to its own
            // buttons.
            containerGrid.UpdateButtons(totals);
        }
    }
}

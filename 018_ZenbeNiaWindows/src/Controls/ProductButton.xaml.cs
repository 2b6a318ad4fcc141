/*
 * Shows one product as a clickable tile and reports clicks through a static Clicked event that
 * every instance shares. SetInfo stores the product that the click handler, pricing, counter and
 * right-click menu all read, and it also sets the colours, name, picture and price. UpdatePricing
 * and UpdateTotal can refresh the tile later without calling SetInfo again.
 */
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Media;
using Product = ZenbeNia.Public.Model.Product;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// Interaction logic for ProductButton.xaml
/// </summary>
public partial class ProductButton : ZenbeNia.Windows.Controls.ProductSelector.IProductButton
{
    /// <summary>
    /// Assigned only in SetInfo, which the other members expect to have run first.
    /// </summary>
    private Product _product = null!;
    public ProductButtonContextMenuItem[]? ContextMenuItems { get; set; }

    /// <summary>
    /// Static, so one subscriber hears clicks from every product tile.
    /// </summary>
    public static event Action<Product>? Clicked;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProductButton" /> class.
    /// </summary>
    public ProductButton()
    {
        InitializeComponent();

        MouseRightButtonUp += (_, _) =>
        {
            if (ContextMenuItems == null || ContextMenuItems.Length == 0) return;
            // Each item's action reads _product when the item is chosen, so it gets the product
            // set at that moment.
            var contextMenu = ExtendedButton.CreateContextMenu(ContextMenuItems.Select(i => new ContextMenuItem(i.Label, () => i.Action?.Invoke(_product))),
                this);
            contextMenu.IsOpen = true;
        };
    }

    public void SetInfo(Product product, ProductCategory category, IPricingManager pricingManager)
    {
        _product = product;
        // A product colour overrides its category colour, and the border uses the same colour.
        Background = (product.Color ?? category.Color).IntToBrush();
        BorderBrush = (product.Color ?? category.Color).IntToBrush();
        ProductDetailsContainer.Background = (Application.Current.Resources[string.IsNullOrEmpty(product.Picture) ? "NoColour" : "DarkenColour"] as SolidColorBrush)!;
        ProductName.Text = product.Name;

        ProductImage.SetVisibility(!string.IsNullOrEmpty(product.GetPicturePath()));
        ProductImage.Url = product.GetPicturePath();

        // Ingredient tiles fill the space with the image. Hidden hides the details panel but keeps
        // its layout space.
        if (product.ProductType == ProductType.Ingredient)
        {
            ProductImage.Stretch = Stretch.UniformToFill;
            ProductDetailsContainer.Visibility = Visibility.Hidden;
        }

        SetValue(AutomationProperties.AutomationIdProperty, $"ProductButton-{product.Name}");

        UpdatePricing(pricingManager);
    }

    protected override void OnClick()
    {
        base.OnClick();

        // A click on a product with a prompt is dropped, before Clicked fires, whenever
        // DoubleClickPrevention.Prevent returns true.
        if (_product.HasPrompt() && DoubleClickPrevention.Prevent()) return;

        Clicked?.Invoke(_product);
    }

    public void UpdatePricing(IPricingManager pricingManager)
    {
        var pricing = pricingManager.GetPrice(_product);

        // With a price of 4.50 and a retail price of 5.00, both prices show. With 5.00 for both,
        // only one shows. With zero for both, both are blank.
        if (pricing != _product.Retail)
        {
            ProductPrice.Text = Finance.Format(pricing) + " ";
            ProductPrice2.Text = Finance.FormatWithoutCurrency(_product.Retail);
        }
        else if (pricing > 0)
        {
            ProductPrice.Text = Finance.Format(pricing);
            ProductPrice2.Text = "";
        }
        else
        {
            ProductPrice.Text = "";
            ProductPrice2.Text = "";
        }
    }

    /// <summary>
    /// The totals are keyed by product id; a product missing from them keeps its last count.
    /// </summary>
    public void UpdateTotal(System.Collections.Generic.Dictionary<int, decimal> totals)
    {
        if (totals.TryGetValue(_product.Id, out var total))
            ProductCounterControl.Count = total;
    }
}

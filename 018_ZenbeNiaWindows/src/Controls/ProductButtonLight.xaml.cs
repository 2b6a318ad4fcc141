/*
 * Shows one product as a button, sends taps through a static Clicked event, and on right-click
 * builds a menu from ContextMenuItems. SetInfo must run first, because clicks, menu actions,
 * UpdatePricing and UpdateTotal all read _product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Automation;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Windows.Controls.ProductSelector;

namespace ZenbeNia.Windows.Controls;

/// <summary>
/// The light product button style: the theme's background with the product (or category) colour
/// as a bar along the bottom, no picture.
/// </summary>
public partial class ProductButtonLight : IProductButton
{
    /// <summary>
    /// Assigned in SetInfo; null! only quiets the nullable warning until then.
    /// </summary>
    private Product _product = null!;

    public ProductButtonContextMenuItem[]? ContextMenuItems { get; set; }

    /// <summary>
    /// Static, so one subscriber receives taps from every light product button.
    /// </summary>
    public static event Action<Product>? Clicked;

    public ProductButtonLight()
    {
        InitializeComponent();

        MouseRightButtonUp += (_, _) =>
        {
            if (ContextMenuItems == null || ContextMenuItems.Length == 0) return;
            // Each menu action receives the product held when the entry is chosen.
            ExtendedButton.CreateContextMenu(ContextMenuItems.Select(i => new ContextMenuItem(i.Label, () => i.Action?.Invoke(_product))), this).IsOpen = true;
        };
    }

    public void SetInfo(Product product, ProductCategory category, IPricingManager pricingManager)
    {
        _product = product;
        BorderBrush = (product.Color ?? category.Color).IntToBrush();
        ProductName.Text = product.Name;
        SetValue(AutomationProperties.AutomationIdProperty, $"ProductButton-{product.Name}");
        UpdatePricing(pricingManager);
    }

    protected override void OnClick()
    {
        base.OnClick();
        // For a product with a prompt, a tap for which DoubleClickPrevention.Prevent returns true
        // is dropped before Clicked.
        if (_product.HasPrompt() && DoubleClickPrevention.Prevent()) return;
        Clicked?.Invoke(_product);
    }

    public void UpdatePricing(IPricingManager pricingManager)
    {
        var pricing = pricingManager.GetPrice(_product);
        // With retail 5.00 and price 4.00, ProductPrice shows the formatted 4.00 plus a space and
        // ProductPrice2 shows 5.00 without currency. At 5.00 only ProductPrice is filled. At a
        // price equal to a zero retail, both are empty.
        ProductPrice.Text = pricing != _product.Retail ? Finance.Format(pricing) + " " : pricing > 0 ? Finance.Format(pricing) : "";
        ProductPrice2.Text = pricing != _product.Retail ? Finance.FormatWithoutCurrency(_product.Retail) : "";
    }

    public void UpdateTotal(Dictionary<int, decimal> totals)
    {
        // A product missing from the totals keeps its last count.
        if (totals.TryGetValue(_product.Id, out var total))
            ProductCounterControl.Count = total;
    }
}

using System.Collections.Generic;
using System.Windows.Automation;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Windows.Controls.KioskProductSelector;

/// <summary>
/// A product on the kiosk: picture, name, current price, and a badge with the quantity already in
/// the cart.
/// </summary>
public partial class KioskProductButton
{
    private Product _product;

    public KioskProductButton() => InitializeComponent();

    public void SetInfo(Product product, ProductCategory category, IPricingManager pricingManager)
    {
        _product = product;
        Background = (product.Color ?? category.Color).IntToBrush();
        ProductName.Text = product.Name;
        ProductImage.SetVisibility(!string.IsNullOrEmpty(product.Picture));
        ProductImage.Url = product.GetPicturePath();
        // A grid built without a pricing manager shows the retail price.
        var price = pricingManager?.GetPrice(product) ?? product.Retail;
        ProductPrice.Text = price > 0 ? Finance.Format(price) : "";
        SetValue(AutomationProperties.AutomationIdProperty, $"KioskProductButton-{product.Name}");
    }

    /// <summary>
    /// The totals are keyed by product id; a product missing from them keeps its last count.
    /// </summary>
    internal void UpdateTotal(Dictionary<int, decimal> totals)
    {
        if (_product != null && totals.TryGetValue(_product.Id, out var total))
            ProductCounterControl.Count = total;
    }
}

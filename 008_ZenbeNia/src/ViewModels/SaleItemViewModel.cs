using System.Linq;

namespace ZenbeNia.ViewModels
{
    /// <summary>
    /// A line of the sale on the sales list: each change goes to the sale item and is announced, so its row
    /// redraws.
    /// </summary>
    public class SaleItemViewModel : ViewModelBase
    {
        public SaleItemViewModel(SaleItem saleItem)
        {
            Model = saleItem;
        }

        public SaleItem Model { get; }

        public Product GetProduct() => Model.GetProduct();

        /// <summary>A product that captures a name at sale shows the name given, which the notes hold.</summary>
        public string Name => GetProduct().HasSetting(Product.ProductSettings.CAPTURE_NAME) && !string.IsNullOrEmpty(Model.Notes) ? Model.Notes : Model.Name;
        public decimal Price => Model.Price;
        public decimal Quantity => Model.Quantity;
        public string Notes => Model.Notes;

        public bool GetSetting(SaleItemSettings setting) => Model.GetSetting(setting);

        public void SetSetting(SaleItemSettings setting, bool on)
        {
            Model.SetSetting(setting, on);
            OnAllPropertiesChanged();
        }

        public void SetQuantity(decimal quantity)
        {
            Model.Quantity = quantity;
            OnAllPropertiesChanged();
        }

        public void SetPrice(decimal price)
        {
            Model.Price = price;
            OnAllPropertiesChanged();
        }

        public void SetDiscount(ProductDiscountType type, decimal amount)
        {
            Model.SetDiscount(type, amount);
            OnAllPropertiesChanged();
        }

        public void ParseDiscountString(string discount)
        {
            Model.ParseDiscountString(discount);
            OnAllPropertiesChanged();
        }

        public void SetName(string name)
        {
            Model.Notes = name;
            OnAllPropertiesChanged();
        }

        public void SetNotes(string notes)
        {
            Model.Notes = notes;
            OnAllPropertiesChanged();
        }

        /// <summary>The options chosen again for the line: the older kind (types) and the newer (options 2).</summary>
        public void SetSelectedVariants(Product.ProductType[] legacyOptions, int[] options2Ids)
        {
            Model.SelectedTypes = legacyOptions?.ToList() ?? new System.Collections.Generic.List<Product.ProductType>();
            Model.Option2Ids = options2Ids;
            OnAllPropertiesChanged();
        }

        /// <summary>The sale item changed under the view model (a discount worked out for the whole sale).</summary>
        public void Refresh() => OnAllPropertiesChanged();
    }
}

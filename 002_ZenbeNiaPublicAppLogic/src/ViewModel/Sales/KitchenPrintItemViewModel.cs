/*
 * Wraps one SaleItem for choosing the lines of a kitchen print. It holds the item's display name,
 * its quantity text and a Checked flag that raises a change notice on every set. The product is
 * looked up once in the constructor; the quantity text is formatted again on each read.
 */
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One line offered for a kitchen print; every line starts ticked.
    /// </summary>
    public class KitchenPrintItemViewModel : ViewModelBase
    {
        private bool _checked = true;

        public KitchenPrintItemViewModel(SaleItem item, ILookupService lookupService)
        {
            Item = item;
            // ProductNameDisplay gets both the product and the item, so the name can depend on the
            // item as well.
            ProductName = ProductNameDisplay.Get(lookupService.LookupProductSafe(item.ProductId), item);
        }

        public SaleItem Item { get; }
        public string ProductName { get; }
        public string Quantity => Item.Quantity.ToStringTrimTrailingZerosV2();

        public bool Checked
        {
            get => _checked;
            set
            {
                _checked = value;
                OnPropertyChanged(nameof(Checked));
            }
        }
    }
}

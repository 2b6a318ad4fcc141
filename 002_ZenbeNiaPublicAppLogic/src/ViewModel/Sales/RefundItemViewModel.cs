using System.Globalization;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Refund;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    /// <summary>
    /// One sale line on the refund screen: ticked to refund, and how many of it (typed text).
    /// </summary>
    public class RefundItemViewModel : ViewModelBase
    {
        private bool _refund;
        private string _quantity;

        public RefundItemViewModel(SaleItem item, ILookupService lookupService)
        {
            Item = item;
            Product = lookupService.LookupProductSafe(item.ProductId);
            ProductName = ProductNameDisplay.Get(Product, item);
            _quantity = item.Quantity.ToStringTrimTrailingZerosV2();
            ClickCommand = new Command(() => Refund = !Refund);
        }

        public SaleItem Item { get; }
        public Product Product { get; }
        public string ProductName { get; }
        public Command ClickCommand { get; }
        public string Display => ProductName + " " + Finance.Format(Item.TotalAmount());

        public bool Refund
        {
            get => _refund;
            set
            {
                _refund = value;
                OnPropertyChanged(nameof(Refund));
                OnPropertyChanged(nameof(QuantityVisible));
            }
        }

        /// <summary>
        /// Only a line of more than one can be refunded in part.
        /// </summary>
        public bool QuantityVisible => Refund && Item.Quantity > 1;

        public string Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                OnPropertyChanged(nameof(Quantity));
            }
        }

        /// <summary>
        /// The typed quantity, or 0 when it is not a number.
        /// </summary>
        public decimal QuantityConverted => decimal.TryParse(Quantity, NumberStyles.Number, CultureInfo.CurrentCulture, out var q) ? q : 0;

        public RefundItem GetRefundModel() => new RefundItem { Item = Item, Quantity = QuantityConverted };
    }
}

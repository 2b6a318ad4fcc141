/*
 * Shows one sale line at self-checkout. Every value is computed on read from the SaleItem and the
 * lookup service. When the item is changed in place, RaiseChanged makes bindings re-read all of
 * them.
 */
namespace ZenbeNia.Public.AppLogic.ViewModel.SelfCheckout
{
    using ZenbeNia.Public.Logic;
    using ZenbeNia.Public.Model;
    using ZenbeNia.Public.Model.Service;
    using ZenbeNia.Public.AppLogic.ViewModel;

    public class SelfCheckoutSaleItemViewModel : ViewModelBase
    {
        private ILookupService _lookupService;

        public SelfCheckoutSaleItemViewModel(ZenbeNia.Public.Model.SaleItem item, ILookupService lookupService)
        {
            this.SaleItem = item;
            this._lookupService = lookupService;
        }

        public void RaiseChanged()
        {
            this.OnAllPropertiesChanged();
        }

        public ZenbeNia.Public.Model.SaleItem SaleItem { get; }

        /// <summary>
        /// The comparison is strict, so a quantity of exactly 1 is false and 1.5 is true.
        /// </summary>
        public bool HasMoreThanOne =>
            (this.SaleItem.Quantity > 1M);

        public string Quantity =>
            this.SaleItem.Quantity.ToStringTrimTrailingZerosV2();

        public string ProductName =>
            this._lookupService.ProductNameSafe(this.SaleItem.ProductId);

        public string ProductPrice =>
            ZenbeNia.Public.Logic.SaleCalculator.TotalAmount(this.SaleItem, true).Format();

        public bool HasOriginalAmount =>
            this.SaleItem.HasOriginalAmount();

        public string OriginalAmount =>
            this.SaleItem.OriginalAmount().Format();
    }
}

/*
 * Turns one sale item into ready-to-display values for the customer display, looking up its
 * product for the name, quantity suffix and picture. The values are computed in the constructor
 * and again on Refresh, which then raises change notification for every property.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Windows.Views.CustomerDisplay
{
    public class CustomerDisplayItemViewModel : ViewModelBase
    {
        private readonly ILookupService _lookupService;

        /// <summary>
        /// anyHaveImage is used as HasImageOrPlaceholder, so this row shows a placeholder when it
        /// has no image of its own.
        /// </summary>
        public CustomerDisplayItemViewModel(SaleItem item, bool anyHaveImage, ILookupService lookupService)
        {
            Item = item;
            _lookupService = lookupService;
            LoadData(item, anyHaveImage);
        }

        public string Name { get; private set; }
        public string Total { get; private set; }
        public string TotalWithoutDiscount { get; private set; }
        public bool ShowTotalWithoutDiscount { get; private set; }
        public string Quantity { get; private set; }
        public string Image { get; private set; }
        public bool HasImage => !string.IsNullOrEmpty(Image);
        public bool HasImageOrPlaceholder { get; private set; }
        /// <summary>
        /// True only when the row should reserve image space but has no picture of its own.
        /// </summary>
        public bool ShowPlaceholder => HasImageOrPlaceholder && !HasImage;
        public string Options { get; private set; }
        public bool HasOptions => !string.IsNullOrEmpty(Options);
        public SaleItem Item { get; }

        public void Refresh(bool anyHaveImage)
        {
            LoadData(Item, anyHaveImage);
            // The setters raise no notifications, so this all-properties event is what pushes the
            // new values to bindings.
            OnAllPropertiesChanged();
        }

        private void LoadData(SaleItem item, bool anyHaveImage)
        {
            // The product result is used below without a null check.
            var product = _lookupService.LookupProductSafe(item.ProductId);

            Name = product.GetDisplayName(item);
            Total = item.TotalAmount(false).Format();
            TotalWithoutDiscount = item.TotalAmountWithoutDiscount().Format();
            // The amounts are compared unformatted, so the undiscounted total is shown only when
            // it differs from the charged total.
            ShowTotalWithoutDiscount = item.TotalAmountWithoutDiscount() != item.TotalAmount(false);
            Quantity = item.Quantity.ToStringTrimTrailingZerosV2() + product.QuantitySuffix();
            HasImageOrPlaceholder = anyHaveImage;
            Image = product.GetPicturePath("https://products.example");
            // Passes null as the argument, and an empty result leaves HasOptions false.
            Options = item.SelectedOptionsDisplayName(null);
        }
    }
}

/*
 * Loads the options product for Item and shows its option groups with the item's current
 * selection. On Accept it writes the chosen options through the sale manager, pops itself and then
 * runs CompleteAction. On Cancel it either leaves the item untouched or, for a new item, asks and
 * then removes it. Item must be set before the view loads, because ViewLoaded reads
 * Item.SelectedOptions; IsEdit decides which cancel path runs.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Screen where staff pick a sale item's options, for a new item or one already in the sale.
    /// </summary>
    public class OptionsController : ViewControllerBase<IOptionsView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        /// <summary>
        /// Set in ViewLoaded and read again in Accept for the OptionForced rule. It is null when
        /// the lookup finds no product, which shows no groups and skips that check.
        /// </summary>
        private Product _product;

        public SaleItem Item { get; set; }
        public Action CompleteAction { get; set; }
        public bool IsEdit { get; set; }

        public OptionsController(IViewService viewService, IMessageBox messageBox, ISaleManager saleManager, ILookupService lookupService)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _lookupService = lookupService;
        }

        protected override void ViewLoaded()
        {
            _product = _lookupService.GetOptionsProduct(Item);
            View.Title = "Select Options";
            // Multiple choice is allowed only when the product has the MultipleOptions setting; a
            // null product means single choice.
            View.ShowOptions(_product?.Options ?? Array.Empty<ProductOptionGroup>(),
                _product?.HasSetting(Product.ProductSettings.MultipleOptions) == true,
                Item.SelectedOptions ?? Array.Empty<ProductOption>());
            View.Accept.Clicked += async (s, e) => await Accept();
            View.Cancel.Clicked += async (s, e) => await Close();
        }

        private async Task Accept()
        {
            var selected = View.GetSelectedOptions();
            // An empty choice is refused only for products with OptionForced; otherwise an empty
            // array is passed on to SetItemOptions.
            if (selected.Length == 0 && _product?.HasSetting(Product.ProductSettings.OptionForced) == true)
            {
                await MessageBox.ShowMessage("Error", "Please select an option.");
                return;
            }

            _saleManager.SetItemOptions(Item, selected);

            // The view is popped before CompleteAction runs, so the callback runs with this screen
            // already gone.
            PopViewController();
            CompleteAction?.Invoke();
        }

        /// <summary>
        /// Cancelling an edit keeps the item as it was; cancelling a new item removes it after
        /// staff confirm.
        /// </summary>
        private async Task Close()
        {
            if (!IsEdit)
            {
                // If staff decline the confirmation, the screen stays open and the item stays in
                // the sale.
                if (!await ChangeQuantityController.RemoveItemMessage(MessageBox)) { return; }

                _saleManager.RemoveItem(Item);
            }

            PopViewController();
        }
    }
}

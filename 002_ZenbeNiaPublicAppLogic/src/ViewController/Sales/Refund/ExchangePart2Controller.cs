using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.Refund
{
    /// <summary>
    /// Second exchange step: staff find the replacement product by scan or search.
    /// </summary>
    public class ExchangePart2Controller : ViewControllerBase<IExchangePart2View>, IBarcodeScannerListener
    {
        private readonly ILookupService _lookupService;
        private readonly IStoreManager _storeManager;
        private readonly ISaleManager _saleManager;


        public ExchangePart2Controller(IViewService viewService, IMessageBox messageBox, ILookupService lookupService, IStoreManager storeManager, ISaleManager saleManager)
            : base(viewService, messageBox)
        {
            _lookupService = lookupService;
            _storeManager = storeManager;
            _saleManager = saleManager;
        }

        public SaleItem Item { get; internal set; }

        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            // Exactly one match is needed. When a code matches several products the scan is
            // rejected, as there is no way to pick one.
            var products = _lookupService.LookupProductCode(barcode);
            if (products == null || products.Length == 0)
            {
                MessageBox.ShowMessage("Error", "Code " + barcode + " not found.");
                return;
            }
            else if (products.Length == 1)
            {
                ProductClicked(products.First());
            }
            else
            {
                MessageBox.ShowMessage("Error", string.Format("{0} not supported.", products.Length));
                return;
            }
        }

        protected override void ViewLoaded()
        {
            View.Search.Text = "";
            View.Search.Hint = "Scan or search for a product...";
            View.Search.Changed += (s, e) => PerformSearch();

            View.Title = "Exchange With";
            View.Cancel.Text = "Cancel";
            View.Cancel.Clicked += (s, e) => PopViewController();
        }

        private void PerformSearch()
        {
            // Searches as staff type, limited to the current store.
            View.Results.Items = _lookupService.SearchProducts(View.Search.Text, _storeManager.CurrentStoreId).Select(p => new ProductSearchViewModel(p, ProductClicked));
        }
        private void ProductClicked(Product product)
        {
            // The original line is flagged before the replacement is added. RefundController
            // leaves flagged lines out of refunds, so an exchanged item cannot also be refunded.
            Item.SetSetting(SaleItemSettings.IsExchange, true);
            PopToViewController<SalesController>();
            // The replacement goes in at its retail price. This runs after popping back to the
            // sales screen.
            _saleManager.AddExchangeProduct(product, product.Retail);
        }
    }
}

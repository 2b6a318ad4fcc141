/*
 * Builds a stock-take list from scanned barcodes. Each scan that the lookup service resolves adds
 * a StockTakeViewModel for the first matching product to an observable collection bound to the
 * list view, then asks the view to show the new row. Codes with no match are ignored.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class StockTakeController : ViewControllerBase<IStockTakeView>, IBarcodeScannerListener
    {
        /// <summary>
        /// ViewLoaded binds this same collection instance, so Add calls appear in the list without
        /// rebinding.
        /// </summary>
        private ObservableCollection<StockTakeViewModel> _items = new ObservableCollection<StockTakeViewModel>();
        private readonly ILookupService _lookupService;

        public StockTakeController(IViewService viewService, IMessageBox messageBox, ILookupService lookupService) : base(viewService,
                                                                                                                           messageBox)
        {
            _lookupService = lookupService;
        }

        public void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            var products = _lookupService.LookupProductCode(barcode);
            var productCode = barcode;
            // A null or empty lookup result is dropped silently, with no message to the user.
            if (products == null || products.Length == 0)
            {
                return;
            }
            // When several products match, only the first is used. Scanning the same barcode twice
            // adds two separate rows.
            var productViewModel = new StockTakeViewModel(productCode, products.First());
            _items.Add(productViewModel);
            View.ShowItem(_items.IndexOf(productViewModel));
        }

        protected override void ViewLoaded()
        {
            View.ListView.Items = _items;

            View.Cancel.Clicked += (s, e) => PopViewController();

            View.Title = "Stock Take";
        }
    }
}

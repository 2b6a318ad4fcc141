/*
 * Shows the current sale's receipt as HTML in a web browser view. It looks up the sale's customer,
 * takes the store logo on non-phone devices, builds the receipt with ReceiptGenerator, wraps it in
 * a small centring stylesheet and loads the result. The Cancel button just pops the view. Nothing
 * else is printed, emailed or saved here.
 */
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model.Service;
using System;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    class ViewReceiptController : ViewControllerBase<IWebBrowserView>
    {
        private readonly ISyncService _syncService;
        private readonly ISaleManager _saleManager;
        private readonly IImageCache _imageCache;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IStoreManager _storeManager;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        public ViewReceiptController(IViewService viewService, IMessageBox messageBox, ISyncService syncService, ISaleManager saleManager, 
            IImageCache imageCache, IDeviceInfo deviceInfo, IStoreManager storeManager, IUserSession userSession, ILookupService lookupService)
            : base(viewService, messageBox)
        {
            _syncService = syncService;
            _saleManager = saleManager;
            _imageCache = imageCache;
            _deviceInfo = deviceInfo;
            _storeManager = storeManager;
            _userSession = userSession;
            _lookupService = lookupService;
        }

        protected override void ViewLoaded()
        {
            // Customer stays null when the sale has no CustomerId, and the receipt is built
            // without one.
            var customer = _saleManager.Sale.CustomerId.HasValue ? _lookupService.LookupCustomer(_saleManager.Sale.CustomerId.Value) : null;

            // Phones get an empty logo string, so their receipt has no logo.
            var logoHtml = _deviceInfo.IsPhone ? "" : HtmlPrinterLogo.TryGet(_syncService, _imageCache);

            // Unlike the parked-sale screen, this uses the sale's own time, and passes the sale's
            // completed state as the loyalty flag.
            var html = ReceiptGenerator.Html(_syncService.BusinessProfile, _saleManager.Sale, _syncService.ProductCategories, _syncService.GetProducts(_saleManager.Sale?.Items?.Select(i => i.ProductId) ?? Array.Empty<int>()), customer, _userSession.CurrentSession?.ToStaff(), _storeManager.GetStoreSafe(_saleManager.Sale?.StoreId), _saleManager.Sale.GetSaleTime(), true, logoHtml, calculateLoyalty: Logic.SaleCalculator.IsCompleted(_saleManager.Sale));

            View.Title = "Receipt";

            // Inline style that pads the page top and bottom and centres the receipt in a column
            // at most 300 pixels wide; it is placed in front of the receipt HTML.
            var css = "<style>body { padding-top: 10px; padding-bottom: 10px;     max-width: 300px;  display: block;   margin: 0 auto; }</style>";

            View.LoadHtml(css + html);

            View.Cancel.Clicked += (s, e) => PopViewController();
        }
    }
}

/*
 * Shows details for one product: name, code, prices, description and per-store stock. The product
 * can be replaced by scanning a barcode. UpdateProductInfo fills the view and remembers the
 * product it rendered, so repeated showings skip the work. It then starts LoadProductInfo in the
 * background to fetch stock levels. Cost, wholesale and the Change Price button depend on the
 * session's permissions, and Change Price opens ChangePriceController in product-price mode.
 */
using ZenbeNia.Public.AppLogic.Api.Crud;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using static ZenbeNia.Public.Model.Staff;
using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class ProductInfoController : ViewControllerBase<IProductInfoView>, IBarcodeScannerListener
    {
        private readonly IUserSession _userSession;
        private readonly ISyncService _syncService;
        private readonly ILookupService _lookupService;
        private readonly ICrudWebService<Product> _productCrudService;
        private readonly IStoreManager _storeManager;

        private readonly ILogger _logger = LogManager.Get<ProductInfoController>();

        /// <summary>
        /// The product last rendered by UpdateProductInfo, used to skip redrawing when the same
        /// Product is shown again.
        /// </summary>
        private Product _lastLoadedProduct;

        public ProductInfoController(IViewService viewService, IMessageBox messageBox, 
			IUserSession userSession, ISyncService syncService, ILookupService lookupService,
            ICrudWebService<Product> productCrudService, IStoreManager storeManager) 
			: base(viewService, messageBox)
        {
            _userSession = userSession;
            _syncService = syncService;
            _lookupService = lookupService;
            _productCrudService = productCrudService;
            _storeManager = storeManager;
        }

        public Product Product { get; set; }

        protected override void ViewLoaded()
        {
            // Without a product there is nothing to show, so the screen closes itself right away.
            if (Product == null)
            {
                PopViewController();
                return;
            }
            View.Back.Clicked += (s, e) => PopViewController();
            // Passing only UpdatePriceProduct (no Item) makes ChangePriceController set the
            // product's retail price rather than a sale line's.
            View.ChangePrice.Clicked += (s, e) => PushViewController<ChangePriceController>(vc => vc.UpdatePriceProduct = Product, true);
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            View.Title = "Product Info";
            // Runs on every showing, but UpdateProductInfo returns early unless Product has
            // changed since the last render.
            UpdateProductInfo();
        }

        private void UpdateProductInfo()
        {
            if (Product == null || _lastLoadedProduct == Product)
                return;

            View.ProductName.Text = Product.Name;
            View.ProductCode.Text = Product.Code;
            View.ProductCode.Visible = !string.IsNullOrEmpty(Product.Code);
            View.Price.Text = Finance.Format(Product.Retail);
            View.Cost.Text = Finance.Format(Product.Cost);
            // Cost and wholesale rows need a non-zero value and PermissionsHelper.HasPermission
            // returning true for the matching Hide setting.
            View.Cost.Visible = Product.Cost != decimal.Zero &&
                PermissionsHelper.HasPermission(_userSession, _syncService.BusinessProfile, StaffSettings.HideCostPrice);
            View.Wholesale.Text = Finance.Format(Product.Wholesale);
            View.Wholesale.Visible = Product.Wholesale != decimal.Zero &&
                PermissionsHelper.HasPermission(_userSession, _syncService.BusinessProfile, StaffSettings.HideWholesalePrice);
            View.ImagePath = Product.Picture;
            View.Product = Product;
            // Because && binds tighter than ||, this reads: not a service, and (account owner, or
            // Supervisor, or a Manager whose custom permissions include Products). A Manager
            // without custom permissions does not see the button.
            View.ChangePrice.Visible = Product.ProductType != ProductType.Service &&
                (_userSession?.CurrentSession?.IsAccountOwner == true ||
                _userSession?.CurrentSession?.Permissions == StaffPermission.Supervisor ||
                _userSession?.CurrentSession?.Permissions == StaffPermission.Manager
                    && ((_userSession?.CurrentSession)?.CustomPermissions).HasValue && ((_userSession?.CurrentSession)?.CustomPermissions)
                        .Value.HasFlag(StaffCustomPermissions.Products));
            View.ChangePrice.Text = "Change Price";
            if (!string.IsNullOrEmpty(Product.Description))
            {
                // A description containing both '<' and '>' is treated as HTML. Any other text is
                // shown as plain text.
                if (Product.Description.Contains("<") && Product.Description.Contains(">"))
                {
                    View.ShowHtmlDescription(Product.Description);
                }
                else
                {
                    View.ShowDescription(Product.Description);
                }
            }
            else
            {
                View.HideDescription();
            }
            _lastLoadedProduct = Product;

            // Stock loading is started without being awaited; LoadProductInfo handles its own
            // errors and loading indicator.
            _ = LoadProductInfo();
        }

        private async Task LoadProductInfo()
        {
            // Products that do not track stock get no stock section and no loading indicator.
            if (Product == null || !Product.TrackStockLevels)
            {
                View.HideStock();
                View.StockLoading.Visible = false;
                return;
            }

            try
            {
                View.StockLoading.Visible = true;
                // Clears any stock list from a previous product before the fetch.
                View.ShowStock(Array.Empty<Tuple<string, string>>());
                // Stock levels are only available on the concrete ProductCrudWebService. Any other
                // implementation throws here, and the catch logs it.
                var crudService = _productCrudService as ProductCrudWebService;;
                if (crudService == null) 
                {
                    throw new Exception("Type not CustomerCrudWebService as expected");
                }
                var levels = await crudService.GetStockLevelAsync(Product.Id);

                // A null result leaves the list empty; the finally block still hides the loading
                // indicator.
                if (levels == null) 
				{
					return;
				}

                var stockItems = levels.Select(sl =>
                {
                    var store = _storeManager.GetStoreSafe(sl.StoreId);

                    // Each row pairs the store's name with the amount with trailing zeros trimmed.
                    return new Tuple<string, string>(store.Name, sl.Amount.ToStringTrimTrailingZerosV2());
                }).ToArray();

                // The list is only replaced when there are levels; an empty array leaves the
                // cleared list.
                if (levels.Length > 0)
                {
                    View.ShowStock(stockItems);
                }
            }
            catch (Exception ex)
            {
                _logger.Exception("Error loading product info", ex);
            }
            finally
            {
                View.StockLoading.Visible = false;
            }
        }

        /// <summary>
        /// Only an exact single match replaces Product. No match or several matches show an error
        /// and keep the current product. Exceptions are discarded without a message.
        /// </summary>
        public async void HandleBarcode(string barcode, BarcodeEntityType barcodeEntity)
        {
            try
            {
                var products = _lookupService.LookupProductCode(barcode);
                if (products == null || products.Length == 0)
                {
                    await MessageBox.ShowMessage("Error", "Product " + barcode + " not found");
                    return;
                }

                if (products.Length > 1)
                {
                    await MessageBox.ShowMessage("Error",
                        $"Multiple products ({products.Length}) found");
                    return;
                }

                Product = products.First();
                // The new Product differs from the last rendered one, so the view is refilled and
                // stock is reloaded.
                UpdateProductInfo();
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Runs a price-entry screen in one of two modes: changing the price of a sale line (Item set) or
 * setting a product's retail price (UpdatePriceProduct set, with no Item). ViewLoaded picks the
 * source product and fills in the title, price field and shortcut buttons. Typed prices go through
 * Accept_Clicked's checks, while shortcut buttons go straight to Accept. Accept applies the price,
 * syncs a product price change, may offer a gift card reprint, logs a staff event, then closes the
 * screen and runs CompleteAction.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using static ZenbeNia.Public.Model.Staff;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    /// <summary>
    /// Callers set Item or UpdatePriceProduct (plus NewItem and CompleteAction) before the view
    /// loads, because ViewLoaded reads them.
    /// </summary>
    public class ChangePriceController : ViewControllerBase<IChangePriceView>
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;
        private readonly ILookupService _lookupService;
        private readonly IPrinterManager _printerManager;

        private CurrencyInput _priceCurrencyInput;

        public ChangePriceController(ISaleManager saleManager, IViewService viewService, IMessageBox messageBox,
            ISyncService syncService, IUserSession userSession, ILookupService lookupService, IPrinterManager printerManager)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _userSession = userSession;
            _lookupService = lookupService;
            _printerManager = printerManager;
        }

        public SaleItem Item { get; set; }

        public Action CompleteAction { get; set; }

        public bool NewItem { get; set; }

        public Product UpdatePriceProduct { get; set; }

        /// <summary>
        /// The product behind the price: looked up from Item.ProductId in sale-line mode, otherwise
        /// UpdatePriceProduct itself. Used for the shortcut buttons and the staff event text.
        /// </summary>
        private Product _product;

        protected override void ViewLoaded()
        {
            _product = Item != null ? _lookupService.LookupProductSafe(Item.ProductId) : UpdatePriceProduct;

            if (UpdatePriceProduct != null)
            {
                View.Title = "Set Price For " + UpdatePriceProduct.Name;
            }
            else
            {
                View.Title = NewItem ? "Enter Price" : "Change Price";
            }

            View.Accept.Clicked += Accept_Clicked;
            View.Cancel.Clicked += async (s, e) => await Cancel();
            View.Price.KeyboardType = TextBoxKeyboard.DecimalSigned;
            View.Price.Label = "Price";
            // Starts from the line's current price in sale-line mode, or the product's retail
            // price in product-price mode.
            View.Price.Text = Finance.FormatWithoutCurrency(Item?.Price ?? UpdatePriceProduct.Retail);

            // The options note appears only when the line has selected options whose total is
            // above zero.
            if (Item?.SelectedOptions != null && Item.SelectedOptions.Length != 0 && SaleCalculator.OptionsTotal(Item) > 0)
            {
                View.PlusOptions.Visible = true;
                View.PlusOptions.Text = "+ " + Finance.Format(SaleCalculator.OptionsTotal(Item)) + " of options";
            }
            else
                View.PlusOptions.Visible = false;

            // The Standard shortcut is offered only when the line's price differs from the
            // product's retail price.
            SetupButton(View.Standard, "Standard", _product.Retail, Item != null && _product.Retail != Item.Price);
            // Cost and Wholesale shortcuts are gated by PermissionsHelper.HasPermission on the
            // HideCostPrice and HideWholesalePrice settings.
            SetupButton(View.Cost, "Cost", _product.Cost,
                PermissionsHelper.HasPermission(_userSession, _syncService.BusinessProfile, StaffSettings.HideCostPrice));
            SetupButton(View.Wholesale, "Wholesale", _product.Wholesale,
                PermissionsHelper.HasPermission(_userSession, _syncService.BusinessProfile, StaffSettings.HideWholesalePrice));

            // In product-price mode there is no Item, so SetupButton has already hidden all three.
            // This just keeps them hidden.
            if (UpdatePriceProduct != null)
            {
                View.Standard.Visible = 
                    View.Cost.Visible =
                        View.Wholesale.Visible = false;
            }

            _priceCurrencyInput = CurrencyInput.AttachIfEnabled(View.Price);
        }

        /// <summary>
        /// Checks run in order: the text must parse, must not exceed MaxPrice, must not fall below
        /// an overridden discount amount, and must have at most two decimals. Each failure shows a
        /// message and leaves the screen open.
        /// </summary>
        private async void Accept_Clicked(object sender, EventArgs e)
        {
            const int MaxPrice = 999999;

            try
            {
                {
                    var p = View.Price.Text.ToDecimal();
                    if (p == null)
                    {
                        await MessageBox.ShowMessage("Error", "Please enter a valid price.");
                        return;
                    }

                    // Example: 1000000 is rejected, while 999999 passes this check.
                    if (p > MaxPrice)
                    {
                        await MessageBox.ShowMessage("Error", "Price is too high.");
                        return;
                    }

                    // For a PriceOverridden line with DiscountAmount 5, entering 4 is rejected and
                    // the field is reset to 5. A DiscountAmount of 0 skips the check.
                    if (Item != null
                        && Item.DiscountType == ProductDiscountType.PriceOverridden
                        && p < Item.DiscountAmount
                        && Item.DiscountAmount != 0)
                    {
                        await MessageBox.ShowMessage("Error", "Price cannot be lower than discount amount.");
                        View.Price.Text = Finance.FormatWithoutCurrency(Item.DiscountAmount);
                        return;
                    }


                    // Example: 12.345 fails here, going by the message shown.
                    if (!Finance.IsValidCashAmount(p.Value))
                    {
                        await MessageBox.ShowMessage("Error", "Please enter no more than 2 decimal places.");
                        return;
                    }

                    await Accept(p.Value);
                }
            }
            catch (Exception ex)
            {
                await MessageBox.ShowMessage("Error", ex.Message);
            }
        }

        /// <summary>
        /// Hides the button when there is no sale line, the value is zero, the value equals the
        /// current line price, or enabled is false. Example: retail 5.00 on a line priced 5.00
        /// hides Standard.
        /// </summary>
        private void SetupButton(IButton button, string label, decimal value, bool enabled)
        {
            if (Item == null || value == decimal.Zero || value == Item.Price || !enabled)
            {
                button.Visible = false;
                return;
            }

            button.Visible = true;

            button.Text = label + " - " + Finance.Format(value);
            // A click applies this fixed value through Accept directly, without the typed-price
            // checks in Accept_Clicked.
            button.Clicked += async (s, e) => await Accept(value);
        }

        /// <summary>
        /// For a newly added item, cancelling asks whether to remove it. The item is removed and
        /// the screen closed only if the user agrees; otherwise the screen stays open.
        /// </summary>
        private async Task Cancel()
        {
            if (NewItem)
            {
                if (await ChangeQuantityController.RemoveItemMessage(MessageBox))
                {
                    _saleManager.RemoveItem(Item);
                    PopViewController();
                }
            }
            else
            {
                PopViewController();
            }
        }

        private async Task Accept(decimal price)
        {
            // Product-price mode rejects zero or negative prices. It then updates the in-memory
            // product and pushes the change through sync.
            if (UpdatePriceProduct != null)
            {
                if (price <= 0)
                {
                    await MessageBox.ShowMessage("Error", "Please enter a price greater than zero.");
                    return;
                }
                
                UpdatePriceProduct.Retail = price;
                PostPriceUpdate(UpdatePriceProduct.Id, price);
            }
            if (Item != null)
            {
                var product = _syncService.GetProduct(Item.ProductId);
                // Gift-voucher lines may offer a reprint, but only when the receipt printer
                // supports gift cards and the line has Notes. Notes are passed to PrintGiftCard as
                // the card's content.
                if (product?.HasSetting(Product.ProductSettings.GiftVoucher) == true)
                {
                    if (_printerManager.GetPrinter(TargetPrinter.Receipt)?.CanPrintGiftCard == true)
                    {
                        if (!string.IsNullOrEmpty(Item.Notes))
                        {
                            var result = await MessageBox.ShowQuestion("Reprint Gift Card",
                              "Changing the value of a gift card may require it to be reprinted.", "Cancel", "Reprint");
                            
                            // Button2 is the "Reprint" choice, since the buttons are given in the
                            // order Cancel, Reprint.
                            if (result == MessageBoxButton.Button2)
                            {
                                _printerManager.GetPrinter(TargetPrinter.Receipt)
                                    .PrintGiftCard(TargetPrinter.Receipt, Item.Notes, price, Item.MessageOnGiftCard);
                            }
                        }
                    }
                }

            }

            // Logs a staff ChangePrice event with old and new prices, only when an existing sale
            // line is repriced. Product-price updates and newly added items are not logged.
            if (UpdatePriceProduct == null && !NewItem && Item != null && _product != null)
            {
                StaffEventHelper.PostEvent(_userSession, _syncService, StaffEventType.ChangePrice,
                    $"{_product.Name}, old {Finance.Format(Item.Price)}, new {Finance.Format(price)}");
            }

            _saleManager.SetItemPrice(Item, price);
            PopViewController();
            // CompleteAction runs after the screen has been popped.
            CompleteAction?.Invoke();
        }

        /// <summary>
        /// Sends a SetPrice record for the product and asks for no full sync.
        /// </summary>
        private void PostPriceUpdate(int id, decimal price)
        {
            SetPrice resObj = new SetPrice()
            {
                ProductId = id,
                Retail = price
            };
            _syncService.SyncItem(resObj, triggerFullSync: false);
        }
    }
}

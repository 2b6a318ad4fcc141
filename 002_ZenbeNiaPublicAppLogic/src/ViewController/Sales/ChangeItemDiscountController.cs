/*
 * Lets the user add, change or remove the discount on one sale item through a view with a
 * dollar-or-percent selector, an amount box and a sale-discount check box. ViewLoaded fills the
 * view from Item, so Item must be set before the view loads. ViewDidShow then closes the screen if
 * the item's product is a gift voucher. Accept parses and checks the amount and passes it to the
 * sale manager's SetItemDiscount, while Remove and an amount of zero both store a zero dollar
 * discount. Each path that saves a discount also pops the controller.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using System;
using System.Threading.Tasks;
using Platforms = ZenbeNia.Public.AppLogic.Platform.Platforms;
using ProductDiscountType = ZenbeNia.Public.Model.ProductDiscountType;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class ChangeItemDiscountController : ViewControllerBase<IChangeItemDiscountView>
    {
        private const string PercentDiscountText2 = "%";
        public const string DollarDiscountTextAndroid = "Amount";
        public const string PercentDiscountTextAndroid = "Percentage";
        private readonly ISaleManager _saleManager;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISyncService _syncService;
        private readonly IMessageBox _messageBox;
        private readonly string _dollarDiscountText;
        private readonly string _percentDiscountText;

        private static string DollarDiscountText2 => Finance.CurrencySymbol;

        public ChangeItemDiscountController(
            ISaleManager saleManager,
            IMessageBox messageBox,
            IViewService viewService,
            IDeviceInfo deviceInfo,
            ISyncService syncService)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _deviceInfo = deviceInfo;
            _syncService = syncService;
            _messageBox = messageBox;
            // Android shows word labels in the selector, while other platforms show the currency
            // symbol and "%". IsDollarDiscount compares against whichever text is chosen here, so
            // the two must stay in step.
            _dollarDiscountText = deviceInfo.Platform == Platforms.Android ? DollarDiscountTextAndroid : DollarDiscountText2;
            _percentDiscountText = deviceInfo.Platform == Platforms.Android ? PercentDiscountTextAndroid : PercentDiscountText2;
        }

        public SaleItem Item { get; internal set; }

        private bool IsDollarDiscount
        {
            // A null selection compares unequal, so anything other than the dollar text counts as
            // a percent discount.
            get { return View.DiscountType.SelectedItem?.ToString() == _dollarDiscountText; }
        }

        protected override void ViewLoaded()
        {
            View.Title = "Item Discount";

            View.DiscountType.SetItems(new object[] { _dollarDiscountText, _percentDiscountText });
            // A zero discount always starts on dollar; otherwise the stored DiscountType picks
            // percent or dollar.
            View.DiscountType.SelectedItem = Item.DiscountAmount == decimal.Zero ? _dollarDiscountText : Item.DiscountType == ProductDiscountType.Percent ? _percentDiscountText : _dollarDiscountText;

            View.DiscountAmount.KeyboardType = TextBoxKeyboard.Decimal;
            View.DiscountAmount.Label = _deviceInfo.Platform == Platforms.Android ? "Discount" : DollarDiscountTextAndroid;
            // A zero or negative amount shows an empty box rather than 0.
            View.DiscountAmount.Text = Item.DiscountAmount > decimal.Zero ? Item.DiscountAmount.ToStringTrimTrailingZerosV2() : string.Empty;

            View.Remove.Text = "Remove Discount";
            View.Remove.Visible = Item.DiscountAmount > decimal.Zero;
            View.Remove.Clicked += (s, e) => RemoveDiscount();

            View.Cancel.Text = "Cancel";
            View.Cancel.Clicked += (s, e) => PopViewController();

            View.Accept.Clicked += Accept_Clicked;
            View.Accept.Text = Item.DiscountAmount > decimal.Zero ? "Change Discount" : "Add Discount";

            // A zero sale DiscountPercent gives the neutral wording; a positive value means a
            // discount and a negative value a surcharge.
            View.SaleDiscount.Text = _saleManager.Sale.DiscountPercent == decimal.Zero ?
                "Sale Discount/Surcharge Applies" :
                _saleManager.Sale.DiscountPercent > decimal.Zero ? "Sale Discount Applies" : "Sale Surcharge Applies";
            // Checked means the sale-level discount also applies to this item, the inverse of
            // IgnoreSaleDiscount. Accept passes Checked straight to SetItemDiscount.
            View.SaleDiscount.Checked = !Item.GetSetting(SaleItemSettings.IgnoreSaleDiscount);
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();
            if (Item != null)
            {
                // A product the sync service can't find is treated as not a gift voucher, so the
                // screen stays open.
                if (_syncService.GetProduct(Item.ProductId)?.HasSetting(Public.Model.Product.ProductSettings.GiftVoucher) ?? false)
                {
                    PopViewController();
                    MessageBox.ShowMessage("Error", "Cannnot add a discount to a gift card.");
                    return;
                }
            }
        }

        private void RemoveDiscount()
        {
            // Removal stores a zero dollar discount and passes true, so the item stays under the
            // sale discount.
            _saleManager.SetItemDiscount(Item, ProductDiscountType.Dollar, decimal.Zero, true);
            PopViewController();
        }

        private async void Accept_Clicked(object sender, EventArgs e)
        {
            // DoSafeAsync gets "Error" as its failure title, and the empty catch keeps any
            // exception out of the async void handler.
            try { await DoSafeAsync(AcceptAsync, "Error"); } catch { }
        }

        private async Task AcceptAsync()
        {
            // Text that doesn't parse, including an empty box, stops here with a prompt.
            if (!decimal.TryParse(View.DiscountAmount.Text, out decimal value))
            {
                await MessageBox.ShowMessage("Error", "Please enter a number.");
                return;
            }

            // Zero is handled as removal before the decimal-place and limit checks run.
            if (value == decimal.Zero)
            {
                RemoveDiscount();
                return;
            }

            // Dollar amounts go through Finance.IsValidCashAmount, and its message allows 2
            // places. Percentages allow 4: 12.34567 rounds to 12.3457, differs from the input and
            // is rejected, while 12.3456 passes.
            if (IsDollarDiscount && !Finance.IsValidCashAmount(value))
            {
                await MessageBox.ShowMessage("Error", "Please enter no more than 2 decimal places.");
                return;
            }
            else if (!IsDollarDiscount && Math.Round(value, 4) != value)
            {
                await MessageBox.ShowMessage("Error", "Please enter no more than 4 decimal places.");
                return;
            }

            // A dollar discount may not exceed the price of one unit from
            // SaleCalculator.SingleItemPrice. With a unit price of 20, an entry of 25 shows the
            // limit and refills the box with 20 for the user to accept.
            if (IsDollarDiscount && value > SaleCalculator.SingleItemPrice(Item))
            {
                await _messageBox.ShowMessage("Discount Error", "Discount cannot be more than " + Finance.Format(SaleCalculator.SingleItemPrice(Item)));
                View.DiscountAmount.Text = Finance.FormatWithoutCurrency(SaleCalculator.SingleItemPrice(Item));
                return;
            }
            else if (!IsDollarDiscount && value > 100m)
            {
                // Percentages above 100 are refused, and the box is reset to 100.
                await _messageBox.ShowMessage("Discount Error", "Discount cannot be more than 100%");
                View.DiscountAmount.Text = "100";
                return;
            }

            // Only input that passed every check reaches the sale manager, and the discount type
            // is read from the selector at this moment.
            _saleManager.SetItemDiscount(Item, IsDollarDiscount ? ProductDiscountType.Dollar : ProductDiscountType.Percent, value, View.SaleDiscount.Checked);
            PopViewController();
        }
    }
}

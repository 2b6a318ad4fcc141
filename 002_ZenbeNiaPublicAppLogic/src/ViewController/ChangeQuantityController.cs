/*
 * Lets the user enter or change a sale item's quantity by typing, by using the plus and minus
 * buttons, or by reading from a connected scale when the product is set up for it. ViewLoaded
 * wires the view's events and, if a scale applies, subscribes to its updates; ViewUnloaded removes
 * that subscription. Accept validates the text, checks the table limit, then either removes the
 * item or sets its new quantity and runs CompleteAction. Item must be set before the view loads,
 * and NewItem decides the title, how zero is handled and whether Cancel removes the item.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Logic;
using Product = ZenbeNia.Public.Model.Product;
using SaleItem = ZenbeNia.Public.Model.SaleItem;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class ChangeQuantityController : ViewControllerBase<IChangeQuantityView>
    {
        #region Construction

        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;
        private readonly IScaleManager _scaleManager;
        private readonly ILookupService _lookupService;

        public ChangeQuantityController(ISaleManager saleManager, IViewService viewService,
                                IMessageBox messageBox, ISyncService syncService, IScaleManager scaleManager, ILookupService lookupService)
            : base(viewService, messageBox)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _scaleManager = scaleManager;
            _lookupService = lookupService;
        }

        #endregion

        #region Properties

        public SaleItem Item { get; set; }
        public Action CompleteAction { get; set; }
        /// <summary>
        /// When true, the item was just added, so zero is rejected and cancelling offers to remove
        /// it; when false, a quantity of zero or less removes the item after confirmation.
        /// </summary>
        public bool NewItem { get; set; }

        #endregion

        #region Implementation

        protected override void ViewLoaded()
        {
            View.Title = NewItem ? "Enter Quantity" : "Change Quantity";

            View.Quantity.Label = "Quantity";
            View.Quantity.KeyboardType = TextBoxKeyboard.Decimal;
            View.Quantity.Text = Item.Quantity.ToStringTrimTrailingZerosV2();
            View.Quantity.Changed += (s, e) => UpdatePlusMinus();
            View.IncreaseQuantity.Clicked += (s, e) => AddClicked();
            View.DecreaseQuantity.Clicked += (s, e) => MinusClicked();
            View.Accept.Clicked += async (s, e) => await Accept();
            View.Cancel.Clicked += async (s, e) => await Cancel();

            // The scale checkbox is shown only when scales are supported, a scale is selected, the
            // product lookup succeeds and the product has QuantityFromScales; if scales are
            // unsupported, the checkbox visibility is left as it is.
            var product = _lookupService.LookupProductSafe(Item.ProductId);
            if (_scaleManager.Supported && _scaleManager.SelectedScale != null && product != null && product.HasSetting(Product.ProductSettings.QuantityFromScales))
            {
                _scaleManager.SelectedScale.ValueUpdated += SelectedScale_ValueUpdated;
                View.QuantityFromScales.Text = "Quantity From Scales";
                View.QuantityFromScales.Visible = true;
                View.QuantityFromScales.Checked = true;
            }
            else if (_scaleManager.Supported)
            {
                View.QuantityFromScales.Visible = false;
            }

            UpdatePlusMinus();
        }

        /// <summary>
        /// Raised by the scale; the work runs through UpdateUi, SelectedScale is read again there,
        /// and typed text is overwritten only while the checkbox is checked.
        /// </summary>
        private void SelectedScale_ValueUpdated(object sender, EventArgs e)
        {
            UpdateUi(() =>
            {
                var current = _scaleManager.SelectedScale?.Value;
                if (current is not null && View.QuantityFromScales.Checked)
                {
                    View.Quantity.Text = current.Value.ToStringTrimTrailingZerosV2();
                }
            });
        }

        public override void ViewUnloaded()
        {
            base.ViewUnloaded();
            // Unsubscribes only if a scale is still selected; for a standard event, removing a
            // handler that was never added does nothing.
            if (_scaleManager.SelectedScale != null)
            {
                _scaleManager.SelectedScale.ValueUpdated -= SelectedScale_ValueUpdated;
            }
        }

        public override void ViewDidShow()
        {
            base.ViewDidShow();

            // Gift voucher products are turned away once the view shows: the controller pops
            // itself and shows an error, so their quantity never changes here.
            if (Item != null && _syncService.GetProduct(Item.ProductId)?.HasSetting(Model.Product.ProductSettings.GiftVoucher) == true)
            {
                PopViewController();
                MessageBox.ShowMessage("Error", "Cannnot change quantity for a gift card.\r\nAdd another gift card line item to sell multiple cards.");
            }
        }

        private async Task Cancel()
        {
            if (NewItem)
            {
                if (await RemoveItemMessage(MessageBox))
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

        /// <summary>
        /// Returns true only when the second button, "Remove Item", is chosen; any other result
        /// counts as keeping the item.
        /// </summary>
        public static async Task<bool> RemoveItemMessage(IMessageBox messageBox)
        {
            return await messageBox.ShowQuestion("Remove Item", "This item will be removed from the sale.", "Keep Item", "Remove Item",
                Platform.MessageBoxButtonStyle.Secondary, Platform.MessageBoxButtonStyle.Destructive) == MessageBoxButton.Button2;
        }

        private async Task Accept()
        {
            // Checks run in order: parse, upper bound of 1000, positive for new items, at most
            // four decimal places, then the table limit. For example, "2.12345" rounds to 2.1235,
            // which differs, so it is rejected.
            var max = 1000;
            var quantity = View.Quantity.Text.ToDecimal();
            if (quantity == null)
            {
                await MessageBox.ShowMessage("Error", "Please enter a valid number.");
                return;
            }
            if (quantity > max)
            {
                await MessageBox.ShowMessage("Error", $"Please enter a number less than {max}.");
                return;
            }
            if (quantity <= 0 && NewItem)
            {
                await MessageBox.ShowMessage("Error", "Please enter a number more than zero.");
                return;
            }

            if (Math.Round(quantity.Value, 4) != quantity.Value)
            {
                await MessageBox.ShowMessage("Error", $"Please enter no more than 4 decimal places.");
                return;
            }

            // Projects the sale total by adding price times the change in quantity; with a total
            // of 50, a price of 10 and a quantity going from 2 to 5, the projection is 80,
            // rejected if the limit is 75.
            if (_saleManager.TableLimit.HasValue &&
                (_saleManager.Sale.TotalAmount() + (Item?.Price ?? 0) * (quantity.Value - Item.Quantity)) > _saleManager.TableLimit.Value)
            {
                await MessageBox.ShowMessage("Quantity Too High", $"The this table has a limit of {_saleManager.TableLimit.Value.Format()}.");
                return;
            }

            if (!NewItem && quantity <= 0)
            {
                // A result of 0 is treated as keeping the item and leaves the screen open; any
                // other result removes it.
                if (await MessageBox.ShowQuestion("Remove Item", "Are you sure you want to remove this item?", "Keep Item", "Remove Item", Platform.MessageBoxButtonStyle.Secondary, Platform.MessageBoxButtonStyle.Destructive, Controls.ButtonIcon.Trash) == 0)
                {
                    return;
                }

                _saleManager.RemoveItem(Item);
                PopViewController();
                return;
            }

            // The view is popped before SetItemQuantity and CompleteAction run, so the callback
            // runs after this screen is gone; the text is parsed again, and the throw only
            // satisfies the nullable after the earlier validation.
            PopViewController();

            _saleManager.SetItemQuantity(Item, View.Quantity.Text.ToDecimal() ?? throw new InvalidOperationException("Quantity has a value already validated"));
            CompleteAction?.Invoke();
        }

        /// <summary>
        /// Unparseable text counts as 0. Plus is disabled at 100 or more; minus is disabled at zero
        /// for new items but stays enabled at zero for existing ones.
        /// </summary>
        private void UpdatePlusMinus()
        {
            var current = View.Quantity.Text.ToDecimal() ?? 0;
            View.IncreaseQuantity.Enabled = current < 100;
            View.DecreaseQuantity.Enabled = NewItem ? current > 0 : current >= 0;
        }

        /// <summary>
        /// Steps down by one and clamps to 0..99, so 150 becomes 149 and then 99.
        /// </summary>
        private void MinusClicked()
        {
            var current = View.Quantity.Text.ToDecimal() ?? 0;
            current -= 1;
            if (current < 0)
                current = 0;
            if (current > 99)
                current = 99;
            View.Quantity.Text = current.ToStringTrimTrailingZerosV2();
            UpdatePlusMinus();
        }

        /// <summary>
        /// Steps up by one and caps at 99; for example, 98.5 becomes 99.5 and then 99.
        /// </summary>
        private void AddClicked()
        {
            var current = View.Quantity.Text.ToDecimal() ?? 0;
            current += 1;
            if (current > 99)
                current = 99;
            View.Quantity.Text = current.ToStringTrimTrailingZerosV2();
            UpdatePlusMinus();
        }
        #endregion
    }
}

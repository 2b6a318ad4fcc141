/*
 * Edits the sale's discount as one signed percent, where a positive value is a discount and a
 * negative value is a surcharge. On load the view is filled from the sale's current percent, and
 * the discount/surcharge picker is set up according to whether the EFTPOS service allows
 * surcharges. Later edits to the amount or picker relabel the Accept button. Accept checks the
 * whole-number entry, stores the signed percent through the sale manager and closes the view,
 * while Remove or a zero entry stores 0.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.Logic;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales
{
    public class ChangeSaleDiscountController : ViewControllerBase<IChangeSaleDiscountView>
    {
        private readonly ISaleManager _saleManager;
        private readonly IDeviceInfo _deviceInfo;
        private readonly bool _allowsSurcharge;

        public const string ToggleDiscountText = "Discount";
        public const string ToggleSurchargeText = "Surcharge";

        public ChangeSaleDiscountController(ISaleManager saleManager,
            IViewService viewService,
            IMessageBox messageBox, IDeviceInfo deviceInfo, IEftposService eftposService) : base(viewService,
            messageBox)
        {
            _saleManager = saleManager;
            _deviceInfo = deviceInfo;
            // Read once at construction, so the picker setup in ViewLoaded uses this captured
            // value.
            _allowsSurcharge = eftposService.AllowsSurcharge;
        }

        protected override void ViewLoaded()
        {
            View.Cancel.Clicked += (s, e) => Cancel();
            View.Accept.Clicked += async (s, e) => await Accept();
            // Remove is shown only when the sale has a non-zero percent, and its label follows the
            // sign: 10 gives "Remove Discount" and -5 gives "Remove Surcharge".
            View.RemoveDiscount.Visible = _saleManager.Sale.DiscountPercent != 0.0M;
            View.RemoveDiscount.Clicked += (s, e) => RemoveDiscount();
            View.RemoveDiscount.Text = "Remove " + (_saleManager.Sale.DiscountPercent > 0.0M ? ToggleDiscountText : ToggleSurchargeText);

            // Without surcharge support the picker is hidden, and it offers Surcharge only if the
            // sale already has one, so a percent of -5 still has a matching selected item.
            if (!_allowsSurcharge)
            {
                View.DiscountSurcharge.Visible = false;
                View.DiscountSurcharge.SetItems(_saleManager.Sale.DiscountPercent < 0.0M
                    ? new object[] { ToggleDiscountText, ToggleSurchargeText }
                    : new object[] { ToggleDiscountText });
                View.DiscountSurcharge.SelectedItem =
                    _saleManager.Sale.DiscountPercent < 0.0M ? ToggleSurchargeText : ToggleDiscountText;
            }
            else
            {
                View.DiscountSurcharge.SetItems(new object[] { ToggleDiscountText, ToggleSurchargeText });
                View.DiscountSurcharge.SelectedItem =
                    _saleManager.Sale.DiscountPercent < 0.0M ? ToggleSurchargeText : ToggleDiscountText;
            }

            View.DiscountSurcharge.SelectedItemChanged += (s, e) => DetermineAccept();
            View.Discount.Label = "Amount";
            View.Discount.KeyboardType = TextBoxKeyboard.Integer;
            View.Discount.Changed += (s, e) => DetermineAccept();
            // The field shows the magnitude only, so -7.5 appears as "7.5" and the sign is carried
            // by the picker; zero shows an empty field.
            View.Discount.Text = _saleManager.Sale.DiscountPercent != 0.0M
                ? (_saleManager.Sale.DiscountPercent < 0.0M
                    ? -_saleManager.Sale.DiscountPercent
                    : _saleManager.Sale.DiscountPercent).ToStringTrimTrailingZerosV2()
                : string.Empty;
            View.Title = _saleManager.Sale.DiscountPercent == 0.0M
                ? "Add Discount/Surcharge"
                : "Change " + (_saleManager.Sale.DiscountPercent > 0.0M ? ToggleDiscountText : ToggleSurchargeText);
        }

        private void Cancel()
        {
            PopViewController();
        }

        /// <summary>
        /// Enables Accept on any change without validating, because Accept does the checks; the
        /// label says "Update" when the sale already has a non-zero percent and "Add" otherwise.
        /// </summary>
        private void DetermineAccept()
        {
            View.Accept.Enabled = true;

            if (_saleManager.Sale.DiscountPercent != 0.0M)
            {
                View.Accept.Text = (string) View.DiscountSurcharge.SelectedItem == ToggleDiscountText
                    ? "Update Discount"
                    : "Update Surcharge";
                return;
            }

            View.Accept.Text = (string) View.DiscountSurcharge.SelectedItem == ToggleDiscountText
                ? "Add Discount"
                : "Add Surcharge";
        }

        /// <summary>
        /// Both discount and surcharge live in the same signed value, so storing 0 clears either
        /// one.
        /// </summary>
        private void RemoveDiscount()
        {
            _saleManager.SetSaleDiscount(0.0M);
            PopViewController();
        }

        private async Task Accept()
        {
            try
            {
                int result;
                // Text that ToInt cannot read as a whole number stops here with an error message.
                if (View.Discount.Text.ToInt() == null)
                {
                    await MessageBox.ShowMessage("Error", "Discount amount is invalid.");
                    return;
                }

                // A zero entry such as "0" goes to removal, so a percent of zero is never stored
                // through the sign logic below.
                if (View.Discount.Text.ToDecimalSafe(0.0M) == 0)
                {
                    RemoveDiscount();
                    return;
                }

                // Zero was handled above, so the values that pass here run from 1 to 100; an entry
                // of "-5" or "150" is rejected.
                if (View.Discount.Text.ToInt() < 0 || View.Discount.Text.ToInt() > 100)
                {
                    await MessageBox.ShowMessage("Error",
                        "Discount amount is invalid, please enter an amount between 0 and 100%");
                    return;
                }

                // The picker sets the sign, so "15" with Surcharge selected stores -15.
                if (int.TryParse(View.Discount.Text, out result))
                {
                    _saleManager.SetSaleDiscount(
                        (string) View.DiscountSurcharge.SelectedItem == ToggleDiscountText ? result : -result);
                }

                PopViewController();
            }
            catch
            {
            }
        }
    }
}

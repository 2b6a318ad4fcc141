/*
 * Reacts to a change of customer on an open sale by applying the percentage discount of that
 * customer's category. It prefers the membership category while membership is enabled in the
 * extended settings and has not expired, and falls back to the regular category. If the sale
 * already carries a different percentage, the cashier is asked before it is replaced.
 */
using System;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    internal class CustomerCategoryDiscount
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;
        private readonly IMessageBox _messageBox;
        private readonly IExtendedSettingsHelper _extendedSettings;

        /// <summary>
        /// The handler is subscribed here in the constructor, so it runs on every customer change
        /// for this object's lifetime, independent of DiscountManager.Initialize.
        /// </summary>
        public CustomerCategoryDiscount(ISaleManager saleManager, ISyncService syncService, IMessageBox messageBox)
        {
            _saleManager = saleManager;
            _syncService = syncService;
            _messageBox = messageBox;
            _extendedSettings = IoC.Resolve<IExtendedSettingsHelper>();
            _saleManager.CustomerChanged += SaleManager_CustomerChanged;
        }

        private void SaleManager_CustomerChanged(object sender, EventArgs e)
        {
            // Completed sales are left untouched, so a later customer change cannot alter a
            // finished sale's discount.
            if (SaleCalculator.IsCompleted(_saleManager.Sale))
                return;

            if (_saleManager.Sale?.CustomerId == null)
                return;

            var customer = _syncService.GetCustomer(_saleManager.Sale.CustomerId.Value);
            // A missing customer also returns here, because both null-conditional checks yield
            // null; the else branch below can therefore dereference customer safely.
            if (customer?.CategoryId == null && customer?.MembershipCategoryId == null)
                return;

            CustomerCategory customerCategory;

            // If the setting is absent, a default MembershipConfig is used, and the membership
            // branch then depends on its MembershipEnabled default.
            _extendedSettings.TryGetObject("MembershipConfig", out MembershipConfig membershipConfig);
            membershipConfig = membershipConfig ?? new MembershipConfig();

            // A null MembershipExpiryDate makes the lifted comparison false, so such a customer
            // takes the regular-category branch.
            if (membershipConfig.MembershipEnabled && customer?.MembershipExpiryDate?.Value > DateTime.UtcNow && customer.MembershipCategoryId != null)
            {
                customerCategory = _syncService.GetCustomerCategory(customer.MembershipCategoryId.Value);

                // If the membership category is not found, the normal category is used instead.
                if ((customerCategory == null || customerCategory.DiscountPercent == 0) && customer.CategoryId != null)
                    customerCategory = _syncService.GetCustomerCategory(customer.CategoryId.Value);
            }
            else
                customerCategory = customer.CategoryId != null ? _syncService.GetCustomerCategory(customer.CategoryId.Value) : null;

            if (customerCategory == null)
                return;

            // A zero-percent category is treated like having no category, and the sale discount is
            // not touched.
            if (customerCategory.DiscountPercent == 0)
                return;

            // Sale already has a discount that isn't the same as the category discount
            if (_saleManager.Sale.DiscountPercent != 0 && _saleManager.Sale.DiscountPercent != customerCategory.DiscountPercent)
            {
                // Example: the sale has 5% and the category gives 10%, so the cashier is asked. A
                // sale at 0% or already at 10% falls through and gets 10% set directly. The prompt
                // is async void, so this handler returns before any answer.
                ShowChangeMessage(customerCategory);
                return;
            }

            _saleManager.SetSaleDiscount(customerCategory.DiscountPercent);
        }

        /// <summary>
        /// Any failure from the dialog or the update is caught and dropped, so nothing escapes from
        /// this async void method.
        /// </summary>
        private async void ShowChangeMessage(CustomerCategory customerCategory)
        {
            try
            {
                var result = await _messageBox.ShowQuestion(
                    "Discount/Surcharge Already Applied",
                    $"This customer's category gives a discount.{Environment.NewLine}{Environment.NewLine}Would you like to update the discount on the sale?",
                    "Keep Current Discount",
                    "Update Discount",
                    null,
                    null,
                    null);
                // Button2 is the second choice, "Update Discount"; any other result keeps the
                // sale's current discount.
                if (result == MessageBoxButton.Button2)
                    _saleManager.SetSaleDiscount(customerCategory.DiscountPercent);
            }
            catch { }
        }
    }
}

/*
 * Applies dollar-off and set-price discounts to sale items whose product the discount covers. Each
 * item gets the discount only when it would take more off that item than its current discount
 * does.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    internal class AmountDiscount
    {
        private readonly ISaleManager _saleManager;
        private readonly ISyncService _syncService;

        public AmountDiscount(ISaleManager saleManager, ISyncService syncService)
        {
            _saleManager = saleManager;
            _syncService = syncService;
        }

        internal void Process(List<Discount> discounts)
        {
            var itemDiscounts = discounts.Where(d => d.Type == DiscountType.Dollar || d.Type == DiscountType.SetPrice);
            foreach (var discount in itemDiscounts)
                HandleItemDiscount(discount);
        }

        private void HandleItemDiscount(Discount discount)
        {
            // Products come from the sync service by id, so the discount is matched against the
            // synced product record rather than the sale item itself.
            var items = _saleManager.Sale.Items.Where(i => discount.AppliesTo(_syncService.GetProduct(i.ProductId)));
            foreach (var item in items)
            {
                // A Dollar discount stays Dollar on the item, and a SetPrice discount becomes
                // PriceOverridden, so SaleCalculator treats the amount as a replacement price.
                var itemDiscountType = discount.Type == DiscountType.Dollar ? ProductDiscountType.Dollar : ProductDiscountType.PriceOverridden;
                var newItemDiscount = discount.Amount;

                // Skip if there is no discount to change to.
                if (item.DiscountAmount == newItemDiscount && item.DiscountType == itemDiscountType)
                    continue;

                // Skip the discount if the calculated discount for the item is not greater than the current item discount
                if (SaleCalculator.GetDiscount(item, itemDiscountType, discount.Amount) > SaleCalculator.GetDiscount(item))
                    _saleManager.SetItemDiscount(item, itemDiscountType, discount.Amount, true);
            }
        }
    }
}

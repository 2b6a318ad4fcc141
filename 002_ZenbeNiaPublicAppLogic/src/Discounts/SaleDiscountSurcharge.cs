/*
 * Applies sale-wide percent discounts from the list to the sale manager's current sale, but only
 * while that sale has no discount percent yet.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    class SaleDiscountSurcharge
    {
        private readonly ISaleManager _saleManager;

        public SaleDiscountSurcharge(ISaleManager saleManager)
        {
            _saleManager = saleManager;
        }

        internal void Process(List<Model.Discount> discounts)
        {
            foreach (Model.Discount discount in discounts.Where(d => d.Type == DiscountType.SalePercent))
            {
                // This uses break, not continue, so a zero-amount entry also stops every later
                // SalePercent discount in the list from being applied.
                if (_saleManager.Sale.DiscountPercent != 0 || discount.Amount == 0) break;
                _saleManager.SetSaleDiscount(discount.Amount);
            }
        }
    }
}

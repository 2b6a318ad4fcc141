/*
 * Applies sale-percent discounts to the sale through the sale manager, keeping BlockUpdate true
 * only while SetSaleDiscount runs.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    internal class SaleDiscountSurchage
    {
        private readonly ISaleManager _saleManager;

        public SaleDiscountSurchage(ISaleManager saleManager)
        {
            _saleManager = saleManager;
        }
        public bool BlockUpdate { get; internal set; }

        internal void Process(List<Discount> discounts)
        {
            foreach (var d in discounts.Where(d => d.Type == DiscountType.SalePercent))
            {
                // This returns instead of skipping, so a sale that already has a percent, or any
                // zero-amount entry, ends the loop for every later discount.
                if (_saleManager.Sale.DiscountPercent != decimal.Zero || d.Amount == decimal.Zero) return;
                BlockUpdate = true;
                _saleManager.SetSaleDiscount(d.Amount);
                BlockUpdate = false;
            }
        }
    }
}

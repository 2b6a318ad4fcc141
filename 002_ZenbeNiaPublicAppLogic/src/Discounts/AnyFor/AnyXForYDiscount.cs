/*
 * Re-prices any-X-for-Y discounts across the current sale. Items that are undiscounted or already
 * carry this discount are passed, with reset clones, to AnyForDiscountCalculator; its result holds
 * items to refresh, to add and to remove, which are applied to the sale manager in that order.
 */
using System.Linq;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.Discounts.AnyFor
{
    internal class AnyXForYDiscount
    {
        private readonly ISaleManager _saleManager;
        private readonly AnyForDiscountCalculator _anyForDiscountCalculator;

        public AnyXForYDiscount(ISaleManager saleManager, ILookupService lookupService, ISyncService syncService)
        {
            this._saleManager = saleManager;
            this._anyForDiscountCalculator = new AnyForDiscountCalculator(lookupService, syncService);
        }

        /// <summary> Processes the discount.
        /// </summary>
        public void Process(System.Collections.Generic.List<Discount> activeDiscounts, SaleItem itemAdded)
        {
            var anyXForYDiscounts = activeDiscounts.Where(d => d.Type == DiscountType.AnyForPrice).ToList();

            // No any-for-price discount is active, so the sale is left as it is.
            if (!anyXForYDiscounts.Any())
            {
                return;
            }

            // Items carrying another kind of discount are left out, so they are never regrouped.
            var items = this._saleManager.Sale.Items.Where(p => !p.DiscountId.HasValue || p.DiscountType.HasFlag(ProductDiscountType.IsAnyXForYDiscount)).ToArray();
            var autoXForYPrices = items.Select(i => i.Clone()).ToList();

            // The clones have their discount cleared so the calculator can price them afresh,
            // while the originals stay unchanged.
            foreach (var s in autoXForYPrices)
            {
                s.DiscountId = null;
                s.DiscountAmount = 0;
                s.DiscountType = ProductDiscountType.Percent;
            }

            var applied = this._anyForDiscountCalculator.ProcessDictionary(items, autoXForYPrices, anyXForYDiscounts);

            if (applied != null)
            {
                // When the just-added item is due for removal, it instead takes over a refresh
                // clone with the same product, and the clone takes its place in the removal list,
                // so the caller's object stays in the sale.
                if (itemAdded != null && applied.Item3.Contains(itemAdded) && applied.Item1.Any())
                {
                    var clone = applied.Item1.FirstOrDefault(p => p.ProductId == itemAdded.ProductId);
                    if (clone != null)
                    {
                        itemAdded.CloneFrom(clone);

                        applied.Item1.Remove(clone);
                        applied.Item3.Add(clone);
                        applied.Item3.Remove(itemAdded);
                    }
                }

                foreach (var t in applied.Item1)
                {
                    this._saleManager.RefreshItem(t);
                }

                foreach (var s in applied.Item2)
                {
                    this._saleManager.AddSaleItem(s, false);
                }

                foreach (var r in applied.Item3)
                {
                    this._saleManager.RemoveItem(r);
                }
            }
        }
    }
}

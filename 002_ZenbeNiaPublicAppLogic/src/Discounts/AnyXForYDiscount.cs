/*
 * Applies "any X for a fixed price" discounts to the current sale. Process adds up the units each
 * matching discount covers and clears earlier discounts on the items it matches. It then calls
 * ApplyDiscountTo once per full group of Amount units. ApplyDiscountTo sets per-item discounts
 * through the sale manager and bumps XForYCount, which tracks how many units of an item are
 * already in a group.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    internal class AnyXForYDiscount
    {
        private readonly ISyncService _syncService;
        private readonly ISaleManager _saleManager;

        public AnyXForYDiscount( ISyncService syncService, ISaleManager saleManager )
        {
            _syncService = syncService;
            _saleManager = saleManager;
        }

        /// <summary>
        /// Set to true around the discount changes made in Process and set back to false after each
        /// one.
        /// </summary>
        public bool BlockUpdate { get; private set; }

        public void Process( List<Discount> discounts )
        {
            discounts = discounts.Where( d => d.Type == DiscountType.AnyForPrice ).ToList();
            if ( discounts.Count == 0 )
            {
                return;
            }

            Dictionary<Discount, decimal> eligible = new Dictionary<Discount, decimal>();
            foreach ( SaleItem item in _saleManager.Sale.Items )
            {
                // An item counts toward only the first matching discount in list order. A discount
                // with Amount 0 is skipped, which also keeps the division by Amount in
                // ApplyDiscountTo from dividing by zero.
                Discount discount = discounts.FirstOrDefault( d => d.AppliesTo( _syncService.GetProduct( item.ProductId ) ) );
                if ( discount is null
                    || discount.Amount == 0 )
                {
                    continue;
                }
                if ( !eligible.ContainsKey( discount ) )
                {
                    eligible.Add( discount, 0 );
                }
                eligible[discount] += item.Quantity;

                // Resets matching items that hold an any-X-for-Y discount or a zero percent
                // discount, so grouping starts again from XForYCount 0.
                foreach ( SaleItem processedItem in _saleManager.Sale.Items.Where( i => i.Quantity > 0 && ( i.DiscountType == ProductDiscountType.IsAnyXForYDiscount || ( i.DiscountType == ProductDiscountType.Percent && i.DiscountAmount == 0 ) ) && discount.AppliesTo( _syncService.GetProduct( i.ProductId ) ) ) )
                {
                    BlockUpdate = true;
                    _saleManager.SetItemDiscount( processedItem, ProductDiscountType.Percent, 0 );
                    processedItem.XForYCount = 0;
                    BlockUpdate = false;
                }
            }

            // Each pass uses up Amount units from the first entry. For example, Amount 3 with 7
            // units gives two applications, then 1 < 3 removes the entry.
            while ( eligible.Count > 0 )
            {
                var d = eligible.First();
                if ( d.Value < d.Key.Amount )
                {
                    eligible.Remove( d.Key );
                    continue;
                }

                BlockUpdate = true;
                eligible[d.Key] -= d.Key.Amount;
                ApplyDiscountTo( d.Key, _saleManager.Sale.Items.Where( i => d.Key.AppliesTo( _syncService.GetProduct( i.ProductId ) ) ).ToArray() );
                BlockUpdate = false;
            }
        }

        private void ApplyDiscountTo( Discount discount, SaleItem[] items )
        {
            decimal quantity = discount.Amount;
            // dc is the price's share per unit: 10 for 3 gives 3.3333…
            decimal dc = discount.AnyForPrice / discount.Amount;
            List<SaleItem> xs = new List<SaleItem>();
            decimal remainder = 0;
            SaleItem lastUsedItem = null;
            foreach ( SaleItem item in items )
            {
                // Skips items whose units are all already counted in a group.
                if ( item.XForYCount == item.Quantity )
                {
                    continue;
                }
                xs.Add( item );
                // Gathers items until their uncounted units reach the group size.
                if ( xs.Sum( item => item.Quantity - item.XForYCount ) < quantity )
                {
                    continue;
                }

                for ( int j = 0; j < quantity; j++ )
                {
                    SaleItem lastItem = xs.FirstOrDefault();
                    if ( lastItem is null )
                    {
                        return;
                    }
                    // xf works out to (XForYCount + 1) / Quantity. With price 5, quantity 3 and dc
                    // 3.3333, the discount set is 0.56, then 1.11, then 1.67.
                    decimal amount = lastItem.Quantity - lastItem.XForYCount - 1;
                    decimal xf = ( lastItem.Quantity - amount ) / lastItem.Quantity;
                    decimal priceWithDiscount = lastItem.Price - dc;
                    decimal newDiscount = decimal.Round( priceWithDiscount * xf, 2 );
                    // Adds the gap between rounding to three and to two decimals. For 1.6667 the
                    // gap is 1.667 − 1.67 = −0.003.
                    remainder += decimal.Round( priceWithDiscount, 3 ) - decimal.Round( priceWithDiscount, 2 );

                    _saleManager.SetItemDiscount( lastItem, ProductDiscountType.IsAnyXForYDiscount, newDiscount );
                    lastItem.XForYCount += 1;
                    if ( lastItem.XForYCount >= lastItem.Quantity )
                    {
                        xs.Remove( lastItem );
                    }

                    lastUsedItem = lastItem;
                }
            }

            // The leftover is spread per unit over the last item used, and only when it exceeds
            // one cent.
            if ( remainder > .01m && lastUsedItem is not null )
            {
                _saleManager.SetItemDiscount( lastUsedItem, ProductDiscountType.IsAnyXForYDiscount, lastUsedItem.DiscountAmount + ( remainder / lastUsedItem.Quantity ) );
            }
        }
    }
}

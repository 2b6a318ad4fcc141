/*
 * Applies two kinds of automatic discount to a sale. EveryXthFree first keeps the discounts marked
 * XthFree that are active, have a DiscountAmount of at least 2 and fit the customer. It matches
 * them to sale items by product and, for each discount, counts the units in the sale, the
 * customer's earlier purchases and the lines already made free. Each multiple of DiscountAmount
 * reached past that starting count frees the cheapest matching line that has no discount yet,
 * splitting off one unit when the line holds more than one. Changes are reported through the
 * complete callback, which Process invokes on every path. SalePercentDiscount sets a sale-wide
 * percent on the sales screen's payment list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace ZenbeNia.BusinessLogic
{
    public static class EveryXthFree
    {
        /// <summary>
        /// Return true when one of discounts is applied
        /// </summary>
        /// <param name="discounts">Set of discounts</param>
        /// <param name="items">Items to check</param>
        /// <param name="customer">Customer for discount</param>
        /// <returns></returns>
        public static bool Any(List<Discount> discounts, List<SaleItem> items, Customer customer)
        {
            // Uses the same discount filter and item matching as Process but ignores sale
            // completion and all counting, so true only means some sale item's product matches a
            // qualifying discount, not that any unit will actually be freed.
            var everyXFreeDiscount = GetEveryXFreeDiscount(discounts, customer);

            if (!everyXFreeDiscount.Any())
            {
                return false;
            }

            var discountItems = GetDiscountItems(everyXFreeDiscount.ToList(), items);

            return discountItems.Count != 0;
        }

        /// <summary>
        /// Updated holds existing sale items whose discount or quantity changed, each listed once;
        /// Added holds new one-unit free lines split from multi-quantity items, which Process does
        /// not insert into the items list.
        /// </summary>
        public class ProcessResult
        {
            public List<SaleItem> Updated = new List<SaleItem>();
            public List<SaleItem> Added = new List<SaleItem>();
        }

        /// <summary>
        /// Pairs one sale item with its product and every qualifying discount that applies to it;
        /// Category is filled in by Process before any counting starts.
        /// </summary>
        private class XthDiscountItem
        {
            public Product Product;
            public SaleItem SaleItem;
            public List<Discount> Discounts;
            public ProductCategory Category;
        }

        /// <summary>
        /// Per-discount tallies: Quantity is the summed quantity of matching sale lines,
        /// PurchaseHistory the matching units from the customer's history, and Processed adds
        /// DiscountAmount once for each line that already carries the discount's id.
        /// </summary>
        private class XthDiscountCount
        {
            public decimal Quantity;
            public decimal Processed;
            public decimal PurchaseHistory;
        }

        public static void Process(
            Sale sale,
            Customer customer,
            Public.Model.Sales.CustomerProductSoldSummaryItem[] customerHistory,
            List<Discount> discounts,
            List<SaleItem> items,
            Action<ProcessResult> complete = null)
        {
            var result = new ProcessResult();

            // A completed sale is never changed; the callback still receives the empty result, as
            // on the other early exits.
            if (sale != null && sale.Completed)
            {
                complete?.Invoke(result);
                return;
            }

            var everyXFreeDiscount = GetEveryXFreeDiscount(discounts, customer).ToList();

            if (everyXFreeDiscount.Count == 0)
            {
                complete?.Invoke(result);
                return;
            }

            var discountItems = GetDiscountItems(everyXFreeDiscount, items);

            if (discountItems.Count == 0)
            {
                complete?.Invoke(result);
                return;
            }

            foreach (var di in discountItems)
            {
                di.Category = di.Product.GetCategory();
            }

            var xthCount = new Dictionary<Discount, XthDiscountCount>();

            // The query is evaluated lazily, so each ContainsKey check sees the entries added so
            // far, and a discount shared by several items gets exactly one entry.
            foreach (var di in from d in discountItems from di in d.Discounts where !xthCount.ContainsKey(di) select di)
            {
                xthCount.Add(di, new XthDiscountCount());
            }

            foreach (var di in discountItems)
            {
                foreach (var xi in di.Discounts)
                {
                    // An item matching two discounts adds its quantity to both tallies.
                    xthCount[xi].Quantity += di.SaleItem.Quantity;
                }
            }

            ProcessCustomerHistory(xthCount, customerHistory, discountItems);

            // Lines freed on an earlier pass keep their DiscountId, and counting them here moves
            // the start of the counting range forward by DiscountAmount per such line; ids of
            // discounts missing from the tally are ignored.
            foreach (var existing in discountItems.Where(d => d.SaleItem.DiscountId.HasValue))
            {
                var discount = discounts.FirstOrDefault(d => d.ID == existing.SaleItem.DiscountId);

                if (discount == null)
                {
                    continue;
                }

                if (xthCount.ContainsKey(discount))
                {
                    xthCount[discount].Processed += discount.DiscountAmount;
                }
            }

            foreach (var pair in xthCount)
            {
                var n = pair.Key.DiscountAmount;
                var q = pair.Value.Quantity;

                var maxProcessed = pair.Value.Processed;
                var maxPurchaseHistory = pair.Value.PurchaseHistory;
                var maxPaidAndPurchaseHistory = pair.Value.PurchaseHistory + maxProcessed;

                // Counts run from PurchaseHistory + Processed up to sale quantity +
                // PurchaseHistory, and every multiple of n after the start frees one unit.
                // Example: n = 3, 7 units in the sale, 2 bought before and none processed gives i
                // from 2 to 9; 2 is skipped, and 3, 6 and 9 each free a unit.
                var max = q + pair.Value.PurchaseHistory;

                for (var i = maxPaidAndPurchaseHistory; i <= max; i++)
                {
                    // Both skips exclude the starting value, which was already reached before this
                    // pass; they coincide when Processed is zero.
                    if (i == maxPurchaseHistory)
                    {
                        continue;
                    }

                    if (i == maxPaidAndPurchaseHistory)
                    {
                        continue;
                    }

                    // The filter guarantees DiscountAmount is at least 2, so this modulus never
                    // divides by zero.
                    if (i % n != 0)
                    {
                        continue;
                    }

                    // The line is picked again on every hit, since the previous hit may have
                    // marked one; null means no undiscounted matching line is left, and that unit
                    // is skipped.
                    var itemForXthDiscount = FindItemForXthDiscount(pair, discountItems);

                    if (itemForXthDiscount == null)
                    {
                        continue;
                    }

                    // A single-unit line becomes free in place, and its new DiscountId excludes it
                    // from later picks. A line with a quantity below 1 matches neither branch and
                    // stays unchanged.
                    if (itemForXthDiscount.SaleItem.Quantity == 1)
                    {
                        itemForXthDiscount.SaleItem.SetDiscount(ProductDiscountType.Percent,100);
                        itemForXthDiscount.SaleItem.DiscountId = pair.Key.ID;
                        if (!result.Updated.Contains(itemForXthDiscount.SaleItem))
                        {
                            result.Updated.Add(itemForXthDiscount.SaleItem);
                        }
                        Legacy.BusinessLogic.Logging.Log.Debug("Updating item discount on product {0} discount {1}",
                            itemForXthDiscount.SaleItem.ProductID, pair.Key.ID);
                    }
                    else if (itemForXthDiscount.SaleItem.Quantity > 1)
                    {
                        // decrement the quantity of the old item
                        itemForXthDiscount.SaleItem.Quantity -= 1;
                        // The split-off unit copies only product, price and a quantity of 1. The
                        // original line gets no DiscountId and stays eligible, so later hits can
                        // split it again.
                        var newItem = new SaleItem
                        {
                            Quantity = 1,
                            ProductID = itemForXthDiscount.SaleItem.ProductID,
                            Price = itemForXthDiscount.SaleItem.Price
                        };
                        newItem.SetDiscount(ProductDiscountType.Percent, 100);
                        newItem.DiscountId = pair.Key.ID;
                        Legacy.BusinessLogic.Logging.Log.Debug("Creating discount item on product {0} discount {1}",
                            newItem.ProductID, pair.Key.ID);

                        result.Added.Add(newItem);

                        if (!result.Updated.Contains(itemForXthDiscount.SaleItem))
                        {
                            result.Updated.Add(itemForXthDiscount.SaleItem);
                        }
                    }
                }
            }

            complete?.Invoke(result);
        }

        /// <summary>
        /// Adds units from the customer's earlier purchases to PurchaseHistory for each discount
        /// flagged XthFreeCustomerHistory that applies to the purchased product. Null history adds
        /// nothing, and products the bridge cannot find are skipped. Every discount reached here
        /// already has a tally entry, because both come from the same discountItems.
        /// </summary>
        private static void ProcessCustomerHistory(
            Dictionary<Discount, XthDiscountCount> graph,
            Public.Model.Sales.CustomerProductSoldSummaryItem[] customerHistory,
            List<XthDiscountItem> discountItems)
        {
            if (customerHistory == null)
            {
                return;
            }

            foreach (var historyItem in customerHistory)
            {
                var product = Api.Bridge.LegacyBridge.LookupBridge.GetProduct(historyItem.ProductId);

                if (product == null)
                {
                    continue;
                }

                foreach (var xthItem in discountItems)
                {
                    foreach (var d in xthItem.Discounts)
                    {
                        if (!d.XthFreeCustomerHistory || !d.AppliesToProduct(product))
                        {
                            continue;
                        }

                        graph[d].PurchaseHistory += historyItem.Quantity;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps each sale item with its product and keeps it only when at least one discount
        /// applies, storing every applicable discount. Input order is preserved, and tie-breaking
        /// in FindItemForXthDiscount depends on that order.
        /// </summary>
        private static List<XthDiscountItem> GetDiscountItems(List<Discount> everyXFreeDiscount, List<SaleItem> items)
        {
            var discountItems = new List<XthDiscountItem>();

            foreach (var item in items.Select(i => new XthDiscountItem { Product = i.GetProduct(), SaleItem = i }))
            {
                var any =
                    everyXFreeDiscount.Any(
                        d => d.AppliesToProduct(item.Product));

                if (!any)
                {
                    continue;
                }

                item.Discounts =
                    everyXFreeDiscount
                        .Where(d => d.AppliesToProduct(item.Product))
                        .ToList();

                discountItems.Add(item);
            }

            return discountItems;
        }


        /// <summary>
        /// Returns a lazy query, so each caller materialises it with ToList or Any; discounts with
        /// a DiscountAmount below 2 are excluded.
        /// </summary>
        private static IEnumerable<Discount> GetEveryXFreeDiscount(List<Discount> discounts, Customer customer)
        {
            return
                discounts.Where(
                    p =>
                        p.XthFree && p.AppliesNow && (p.DiscountAmount >= 2) &&
                        p.AppliesToCustomer(customer));
        }

        /// <summary>
        /// Chooses the cheapest line by PriceWithOptions, then the smallest quantity, among lines
        /// that carry this discount and have no DiscountId yet. OrderBy is stable, so reversing
        /// first makes the later line in the sale win a tie.
        /// </summary>
        private static XthDiscountItem FindItemForXthDiscount(KeyValuePair<Discount, XthDiscountCount> item, List<XthDiscountItem> discountProducts)
        {
            return discountProducts.AsEnumerable().Reverse().OrderBy(i => i.SaleItem.PriceWithOptions).ThenBy(i => i.SaleItem.Quantity).FirstOrDefault(i => i.Discounts.Contains(item.Key) && ! i.SaleItem.DiscountId.HasValue);
        }
    }
    /// <summary>
    /// Applies each current SalePercent discount from the synced product data to the sales screen's
    /// payment list, but only while that list's percent is zero. Customer-only discounts need a
    /// customer on screen and, when categories are given, a matching CategoryId. A null discount
    /// source yields no discounts.
    /// </summary>
    static class SalePercentDiscount
    {
        public static void Process()
        {
            foreach (Discount discount in ZenbeNia.BackgroundSync.ProductSync.Products?.Discounts?.Where(d => d.SalePercent && d.AppliesNow) ?? new List<Discount>())
            {
                if (MainWindow.SalesScreen.paymentList.DiscountPercent == 0)
                {
                    if (discount.CustomersOnly)
                    {
                        if (MainWindow.SalesScreen.Customer == null)
                            continue;
                        if (discount.CustomerCategories != null)
                        {
                            if (discount.CustomerCategories.All(ccid => MainWindow.SalesScreen.Customer.CategoryId != ccid))
                                continue;
                        }
                    }
                    // The cast truncates, so a DiscountAmount of 12.5 sets 12 percent.
                    MainWindow.SalesScreen.paymentList.SetDiscountPercent((int)discount.DiscountAmount);
                }
            }
        }
    }
}

/*
 * Chooses how to apply "any N for a fixed price" discounts to a sale's lines, then turns the
 * outcome into lists of lines to update, add and remove. ProcessDictionary keeps only the
 * discounts that match at least one line's product. It tries orders of them on cloned lines: every
 * order for up to four discounts, otherwise a score-ranked order and its reverse. It keeps the
 * order with the largest total saving. Within an order, each discount repeatedly fills slots (one
 * per listed product or category group, plus wildcard slots), takes whole sets from the working
 * lines, and emits set lines whose highest-priced member carries the saving. UpdateSaleItems then
 * optionally merges equal lines and matches the result to the existing lines by position, and all
 * steps fetch products through one per-instance cache.
 */
using ZenbeNia.Public.AppLogic.Helpers;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.AppLogic.Discounts.AnyFor
{
    public class AnyForDiscountCalculator
    {
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        /// <summary>
        /// Keyed by product id and never cleared, so a product fetched once keeps its first-seen
        /// state for the rest of this instance's life and is reused by later calls.
        /// </summary>
        private readonly Dictionary<int, Product> _productCache = new Dictionary<int, Product>();

        public AnyForDiscountCalculator(
            ILookupService lookupService,
            ISyncService syncService)
        {
            _lookupService = lookupService;
            _syncService = syncService;
        }

        private Product GetProductMemoized(int productId)
        {
            if (_productCache.TryGetValue(productId, out var p))
                return p;

            var fromSync = _syncService.GetProduct(productId);
            // A null result is not cached, so a missing product is requested from the sync service
            // again every time it is asked for.
            if (fromSync == null)
                return null;

            _productCache[productId] = fromSync;
            return fromSync;
        }

        /// <summary>
        /// Builds ordered selections of distinct elements by extending every shorter selection with
        /// each element it does not yet contain; for the list 0,1,2 and length 3 this yields 012,
        /// 021, 102, 120, 201, 210. Distinctness uses element equality, so the list must hold
        /// distinct values, which the index ranges passed here do. The sequence is lazy and is
        /// rebuilt each time it is enumerated.
        /// </summary>
        private static IEnumerable<IEnumerable<T>> GetPermutations<T>(IList<T> list, int length)
        {
            if (length == 1) return list.Select(t => new T[] { t });

            return GetPermutations(list, length - 1)
                .SelectMany(t => list.Where(e => !t.Contains(e)),
                    (t1, t2) => t1.Concat(new List<T> { t2 }.AsReadOnly()));
        }
      
        /// <summary>
        /// Returns the tuple in the order (updated, added, removed). Updated entries are the
        /// existing objects themselves, overwritten in place, so the caller's existingSaleItems
        /// array is changed.
        /// </summary>
        private Tuple<List<SaleItem>, List<SaleItem>, List<SaleItem>> UpdateSaleItems(
            SaleItem[] existingSaleItems,
            List<SaleItem> newSaleItems)
        {
            // A missing business profile counts as the combine setting being off.
            var addsubRequired = _syncService.BusinessProfile?.HasSetting(BusinessSettings.CombineItems) ?? false;
            if (addsubRequired)
            {
                // Lines merge only when product, discount id and discount amount all match and
                // ContentsEqualIgnoreQuantity also holds; the first line seen for a key absorbs
                // the quantities of later matching lines.
                var uniqueLookup = new Dictionary<(int, int?, decimal), SaleItem>();
                var newKeys = new List<(int, int?, decimal)>();
                var toRemove = new List<SaleItem>();
                foreach (var saleItem in newSaleItems)
                {
                    var key = (saleItem.ProductId, saleItem.DiscountId, saleItem.DiscountAmount);
                    if (uniqueLookup.TryGetValue(key, out var existing))
                    {
                        if (existing.ContentsEqualIgnoreQuantity(saleItem))
                        {
                            existing.Quantity += saleItem.Quantity;
                        }
                        else
                        {
                            // A line that cannot be merged keeps its place in the list.
                            continue;
                        }
                    }
                    else
                    {
                        uniqueLookup.Add(key, saleItem);
                        newKeys.Add(key);
                    }
                    // Both the first line of each key and every line merged into it are taken out;
                    // the first lines are appended back below in first-seen key order, while
                    // unmergeable lines keep their relative order at the front. A (key k1, qty 1),
                    // C (key k1, different contents), B (key k2), A2 (key k1, qty 2) becomes C, A
                    // with quantity 3, B.
                    toRemove.Add(saleItem);
                }
                foreach (var rem in toRemove)
                {
                    newSaleItems.Remove(rem);
                }
                foreach (var nk in newKeys)
                {
                    newSaleItems.Add(uniqueLookup[nk]);
                }
            }
            var itemsToAdd = new List<SaleItem>();
            var itemsToRemove = new List<SaleItem>();
            var itemsToUpdate = new List<SaleItem>();
            var results = new Tuple<List<SaleItem>, List<SaleItem>, List<SaleItem>>(itemsToUpdate, itemsToAdd, itemsToRemove);
            // Lines are matched purely by index, so a reordering shows up as updates rather than
            // as adds and removes.
            int commonItemsCount = Math.Min(existingSaleItems.Length, newSaleItems.Count);
            for (int i = 0; i < commonItemsCount; i++)
            {
                var existingSi = existingSaleItems[i];
                var siToReplaceFrom = newSaleItems[i];
                if (!existingSi.ContentsEqual(siToReplaceFrom))
                {
                    // The existing object is kept and overwritten so anything holding it sees the
                    // new contents; unchanged positions are not reported.
                    existingSi.CloneFrom(siToReplaceFrom);
                    itemsToUpdate.Add(existingSi);
                }
            }
            if (newSaleItems.Count > existingSaleItems.Length)
            {
                for (int i = existingSaleItems.Length; i < newSaleItems.Count; i++)
                {
                    itemsToAdd.Add(newSaleItems[i]);
                }
            }
            if (existingSaleItems.Length > newSaleItems.Count)
            {
                for (int i = newSaleItems.Count; i < existingSaleItems.Length; i++)
                {
                    itemsToRemove.Add(existingSaleItems[i]);
                }
            }
            return results;
        }

        /// <summary>
        /// A discount is kept if it applies to the product of at least one line; lines whose
        /// product cannot be found are ignored. The inner break adds a discount once per pass, and
        /// Distinct also drops a discount that appears more than once in the input.
        /// </summary>
        private List<Discount> GetApplicableDiscounts(List<SaleItem> saleItemsCloned, List<Discount> allDiscounts)
        {
            var applicableDiscounts = new List<Discount>();
            foreach (var discount in allDiscounts)
            {
                foreach (var saleItem in saleItemsCloned)
                {
                    var product = GetProductMemoized(saleItem.ProductId);
                    if (product == null) continue;
                    if (discount.AppliesTo(product))
                    {
                        applicableDiscounts.Add(discount);
                        break;
                    }
                }
            }
            return applicableDiscounts.Distinct().ToList();
        }

        /// <summary>
        /// Returns null when no discount applies to any line, otherwise the tuple from
        /// UpdateSaleItems. saleItemsCloned is the working copy of the lines: the exhaustive branch
        /// consumes it in place, and the ranked branch returns it unchanged when no order saves
        /// money.
        /// </summary>
        public Tuple<List<SaleItem>, List<SaleItem>, List<SaleItem>> ProcessDictionary(SaleItem[] existingSaleItems, List<SaleItem> saleItemsCloned, List<Discount> anyXForYDiscounts)
        {
            anyXForYDiscounts = GetApplicableDiscounts(saleItemsCloned, anyXForYDiscounts);
            if (anyXForYDiscounts.Count == 0)
            {
                return null;
            }
            decimal bestScore = 0;
            int[] bestPermutation = Array.Empty<int>();
            // The number of orders grows factorially (five discounts already give 120), so beyond
            // four only two orders are tried.
            if (anyXForYDiscounts.Count > 4)
            {
                // Each discount is scored by the saving of one best-case set, ignoring groups: its
                // Amount most expensive units among the lines it applies to, minus its price. With
                // Amount 3, price 10 and unit prices 6, 5, 5, 4 the score is 16 - 10 = 6. A
                // discount matching no line scores decimal.MinValue and is ranked last.
                var rankedDiscounts = anyXForYDiscounts
                    .Select(d =>
                    {
                        var applicable = saleItemsCloned
                            .Where(s =>
                            {
                                var product = GetProductMemoized(s.ProductId);
                                return d.AppliesTo(product);
                            })
                            .ToList();
                        if (!applicable.Any())
                            return (Discount: d, Score: decimal.MinValue);
                        // Quantities are truncated to whole units, so a line of 2.5 contributes
                        // two units.
                        var topPrices = applicable
                            .SelectMany(s => Enumerable.Repeat(s.Price, (int)s.Quantity))
                            .OrderByDescending(p => p)
                            .Take((int)d.Amount)
                            .Sum();
                        var dscore = topPrices - d.AnyForPrice;
                        return (Discount: d, Score: dscore);
                    })
                    .OrderByDescending(x => x.Score)
                    .Select(x => x.Discount)
                    .ToList();
                // Each trial runs on its own clones because ProcessPermutation consumes the lines
                // it is given; perm1 collects the set lines and the clone list keeps what was not
                // used.
                var _tmpSaleItemsCloned1 = saleItemsCloned.Select(i => i.Clone()).ToList();
                var score1 = ProcessPermutation(
                    Enumerable.Range(0, rankedDiscounts.Count).ToArray(),
                    rankedDiscounts,
                    _tmpSaleItemsCloned1,
                    out var perm1);
                var reversed = rankedDiscounts.AsEnumerable().Reverse().ToList();
                var _tmpSaleItemsCloned2 = saleItemsCloned.Select(i => i.Clone()).ToList();
                var score2 = ProcessPermutation(
                    Enumerable.Range(0, reversed.Count).ToArray(),
                    reversed,
                    _tmpSaleItemsCloned2,
                    out var perm2);
                // A candidate result is the set lines followed by the leftovers; on equal scores
                // the ranked order wins.
                var newSaleItems = new List<SaleItem>(perm1);
                newSaleItems.AddRange(_tmpSaleItemsCloned1);
                var newSaleItems2 = new List<SaleItem>(perm2);
                newSaleItems2.AddRange(_tmpSaleItemsCloned2);
                var finalSaleItems = (score1 >= score2) ? newSaleItems : newSaleItems2;
                // If neither order saves money, no discount is applied.
                if (Math.Max(score1, score2) <= 0)
                    finalSaleItems = saleItemsCloned;
                // Both trials ran on clones, so in the fallback case saleItemsCloned reaches this
                // call exactly as given.
                return UpdateSaleItems(existingSaleItems, finalSaleItems);
            }
            else
            {
                bestScore = 0;
                bestPermutation = Array.Empty<int>();
                // Every order of the discount indices is tried on fresh clones, at most 24 for
                // four discounts. Only a strictly larger saving replaces the best, so ties keep
                // the earlier order, and if no order saves anything bestPermutation stays empty.
                foreach (var permutation in GetPermutations(Enumerable.Range(0, anyXForYDiscounts.Count).ToList(), anyXForYDiscounts.Count))
                {
                    var _tmpSaleItemsCloned = saleItemsCloned.Select(i => i.Clone()).ToList();
                    var perm = permutation.ToArray();
                    var c = ProcessPermutation(perm, anyXForYDiscounts, _tmpSaleItemsCloned, out var _);
                    if (c > bestScore)
                    {
                        bestScore = c;
                        bestPermutation = perm;
                    }
                }
                // The winning order is replayed on the real working list, consuming it; with an
                // empty order nothing is applied, newSaleItems comes back empty and the lines pass
                // through unchanged.
                ProcessPermutation(bestPermutation, anyXForYDiscounts, saleItemsCloned, out var newSaleItems);
                newSaleItems.AddRange(saleItemsCloned);
                return UpdateSaleItems(existingSaleItems, newSaleItems);
            }
        }

        /// <summary>
        /// Applies the discounts in the given order, each taking as many sets as it can from
        /// saleItemsCloned before the next starts, and returns the total saving. Earlier discounts
        /// take units first, so the order changes the result, which is why callers compare orders.
        /// </summary>
        private decimal ProcessPermutation(int[] permutation, List<Discount> anyXForYDiscounts, List<SaleItem> saleItemsCloned, out List<SaleItem> newSaleItems)
        {
            newSaleItems = new List<SaleItem>();
            var diffs = new decimal[permutation.Length];
            for (var i = 0; i < permutation.Length; i++)
            {
                var discountIndex = permutation.ElementAt(i);
                var discount = anyXForYDiscounts[discountIndex];
                var diffFromCallback = ProcessPermutationCore(discount, saleItemsCloned, out var usedInPermutation);
                // Savings are stored by discount index; since the permutation holds each index
                // once, the sum is the same whatever the order.
                diffs[discountIndex] = diffFromCallback;
                newSaleItems.AddRange(usedInPermutation);
                // Stops once no quantity is left; null lines are skipped by the nullable sum, and
                // an empty list sums to zero and also stops.
                if (saleItemsCloned.Sum(p => p?.Quantity) == 0)
                    break;
            }
            return diffs.Sum();
        }

        /// <summary>
        /// One position in a set: Group is the product or category group it must be filled from, or
        /// AnyGroup for a wildcard, and Item is the working line chosen for it.
        /// </summary>
        private sealed class SetSlot
        {
            public int Group { get; }
            public SaleItem Item { get; set; }
            public bool IsAny => Group == AnyGroup;
            
            public SetSlot(int group)
            {
                Group = group;
            }
        }

        /// <summary>
        /// Group number for wildcard slots and for lines matching none of the discount's listed
        /// products or categories.
        /// </summary>
        private const int AnyGroup = -1;
        
        /// <summary>
        /// Forms sets for one discount until fewer whole units remain than the set size or a slot
        /// cannot be filled. Each pass buckets eligible lines by group, fills slots, rebalances
        /// wildcard slots, takes as many complete sets as the smallest slot quantity allows, and
        /// adds one clone per slot with that quantity to usedInPermutation. With set size 3 and
        /// price 10, wildcard slots holding 2 units each at prices 5, 5 and 4 give 2 sets, a
        /// per-set saving of 14 - 10 = 4, and 8 added to the total.
        /// </summary>
        private decimal ProcessPermutationCore(Discount discount, List<SaleItem> saleItemsCloned, out List<SaleItem> usedInPermutation)
        {
            decimal diffFromCallback = 0;
            usedInPermutation = new List<SaleItem>();
            // Only lines with whole-number quantities count: lines of 2, 1.5 and 3 give 5, and the
            // loop needs at least discount.Amount of them.
            decimal remainingQuantities = saleItemsCloned.Where(p => p.Quantity == (int)p.Quantity).Sum(p => p.Quantity);
            while (remainingQuantities >= discount.Amount)
            {
                // Rebuilt on every pass because quantities and lines change after each round of
                // sets.
                var groupedBackstock = new Dictionary<int, List<SaleItem>>();
                foreach (var saleItem in saleItemsCloned)
                {
                    // A line with less than one unit left cannot fill a slot.
                    if (saleItem.Quantity < 1)
                        continue;
                    var product = GetProductMemoized(saleItem.ProductId);
                    if (discount.AppliesTo(product))
                    {
                        var group = GetGroup(saleItem, discount);
                        if (!groupedBackstock.ContainsKey(group))
                            groupedBackstock.Add(group, new List<SaleItem>());
                        groupedBackstock[group].Add(saleItem);
                    }
                }
                var slots = new List<SetSlot>((int)discount.Amount);
                if (discount.ProductCategoryGroups != null)
                {
                    // One slot per listed group number; the GroupBy below keeps the first slot of
                    // each number, so several products or categories sharing a group still make a
                    // single slot.
                    slots.AddRange(discount.ProductCategoryGroups.Select(p => p.Group).Select(g => new SetSlot(g)));
                }
                if (discount.ProductGroups != null)
                {
                    slots.AddRange(discount.ProductGroups.Select(p => p.Group).Select(g => new SetSlot(g)));
                }
                slots = slots
                    .GroupBy(s => s.Group)
                    .Select(g => g.First())
                    .ToList();
                // Wildcard slots make up the set size; if the listed groups already reach or
                // exceed it, no wildcard slot is added.
                while (slots.Count < discount.Amount)
                {
                    var wild = new SetSlot(AnyGroup);
                    slots.Add(wild);
                }
                // Each slot takes the line with the most units, then the highest price, from its
                // own group's bucket and removes it, so one line fills at most one slot per pass.
                // Wildcard slots draw only from lines in no listed group. Filling stops at the
                // first slot whose group has no line left, leaving it and all later slots empty.
                foreach (var slot in slots)
                {
                    if (!groupedBackstock.TryGetValue(slot.Group, out var sameGroupAs)) break;
                    var saleItem = sameGroupAs.OrderByDescending(p => p.Quantity).ThenByDescending(p => p.Price).FirstOrDefault();
                    if (saleItem == null)
                        break;
                    slot.Item = saleItem;
                    sameGroupAs.Remove(saleItem);
                    if (sameGroupAs.Count == 0)
                        groupedBackstock.Remove(slot.Group);
                }
                // Rebalancing can fill empty wildcard slots with new clones; those are added to
                // the working list next so their units are consumed and tracked like any other
                // line.
                OptimiseAnysDistribution(slots);
                foreach (var slot in slots)
                {
                    if (slot.Item != null && !saleItemsCloned.Contains(slot.Item))
                        saleItemsCloned.Add(slot.Item);
                }
                if (!slots.All(s => s.Item != null))
                {
                    break;
                }
                // The number of sets taken this pass is the smallest slot quantity, truncated:
                // slots of 3, 2 and 2.5 units give 2.
                var result = (int)slots.Select(s => s.Item.Quantity).Min();
                if (result == 0)
                    break;
                {
                    var list = new List<SaleItem>();
                    foreach (var slot in slots)
                    {
                        var slotOrDefaultquantity = slot.Item;
                        // Each slot's line gives up result units; a line left with nothing is
                        // zeroed and dropped from the working list.
                        if (slotOrDefaultquantity.Quantity > result)
                        {
                            slotOrDefaultquantity.Quantity -= result;
                        }
                        else
                        {
                            slotOrDefaultquantity.Quantity = decimal.Zero;
                            saleItemsCloned.Remove(slotOrDefaultquantity);
                        }
                        var clone = slotOrDefaultquantity.Clone();
                        clone.Quantity = result;
                        list.Add(clone);
                    }
                    // The highest-priced clone carries the whole per-set saving, the sum of the
                    // set's prices minus the discount price; ties go to the earlier slot because
                    // the ordering is stable. That saving times the number of sets is added to the
                    // total.
                    var normalSaleItem = list.OrderByDescending(p => p.Price).FirstOrDefault();
                    if (normalSaleItem != null)
                    {
                        normalSaleItem.DiscountAmount = list.Sum(p => p.Price) - discount.AnyForPrice;
                        normalSaleItem.DiscountType = ProductDiscountType.IsAnyXForYDiscount;
                        normalSaleItem.DiscountId = discount.Id;
                        diffFromCallback += normalSaleItem.DiscountAmount * normalSaleItem.Quantity;
                        usedInPermutation.AddRange(list);
                    }
                    // Recounted so the outer loop stops once too few whole units are left.
                    remainingQuantities = saleItemsCloned.Where(p => p.Quantity == (int)p.Quantity).Sum(p => p.Quantity);
                }
            }
            return diffFromCallback;
        }

        /// <summary>
        /// A product listed directly in ProductGroups takes precedence over its category; anything
        /// matching neither goes to AnyGroup.
        /// </summary>
        private int GetGroup(SaleItem item, Discount discount)
        {
            if (discount.ProductGroups != null && discount.ProductGroups.Length > 0)
            {
                var productGroup = discount.ProductGroups.FirstOrDefault(g => g.Id == item.ProductId);
                if (productGroup != null)
                    return productGroup.Group;
            }
            if (discount.ProductCategoryGroups != null && discount.ProductCategoryGroups.Length > 0)
            {
                var product = GetProductMemoized(item.ProductId);
                if (product != null)
                {
                    var categoryGroup = discount.ProductCategoryGroups.FirstOrDefault(g => g.Id == product.CategoryId);
                    if (categoryGroup != null)
                        return categoryGroup.Group;
                }
            }
            return AnyGroup;
        }

        /// <summary>
        /// Used when every wildcard slot holds a line. Units move from a wildcard line to other
        /// slots holding the same product, raising each to the floor of their average: slots of 5
        /// and 1 units average 3, so 2 units move and both end at 3. The loop ends once a wildcard
        /// line has topped up every other slot of its product; a product in a single slot meets
        /// this at once.
        /// </summary>
        private static void OptimiseAnysDistributionAllOccupied(List<SetSlot> slots)
        {
            for (int i = 0; i < slots.Count; i++)
            {
                var slot = slots[i];
                if (!(slot.IsAny && slot.Item != null)) continue;
                var current = slot.Item;
                var sum = slots
                    .Where(s => s.Item != null && s.Item.ProductId == current.ProductId)
                    .Sum(s => s.Item.Quantity);
                var matchCount = slots.Count(s => s.Item != null && s.Item.ProductId == current.ProductId);
                // Integer floor of the average, so 7 units over 2 slots give a target of 3.
                var target = (int)(sum / matchCount);
                var moveCount = 0;
                if (current.Quantity > target)
                {
                    for (int j = 0; j < slots.Count; j++)
                    {
                        if (i == j) continue;
                        var other = slots[j];
                        if (other.Item?.ProductId != current.ProductId) continue;
                        var diff = (int)(target - other.Item.Quantity);
                        if (diff > 0)
                        {
                            current.Quantity -= diff;
                            other.Item.Quantity += diff;
                            moveCount++;
                        }
                        if (moveCount == matchCount - 1)
                            break;
                    }
                }
                if (moveCount == matchCount - 1)
                    break;
            }
        }
        
        /// <summary>
        /// Given a number of boxes (totalBoxes) and an array of sale items,
        /// return an array of size = totalBoxes, where each box holds a share of one item's units.
        /// Boxes are given to the items in proportion to their quantities, and each item's
        /// units are split as evenly as possible across its boxes.
        /// </summary>
        public static SaleItem[] DistributeBallsOptimally(int totalBoxes, SaleItem[] saleItems)
        {
            // Clone so we never modify the input.
            var itemsArray = saleItems.Select(s => s.Clone()).ToArray();
            int n = itemsArray.Length;

            // Sum up total available units across all items.
            int sumAll = itemsArray.Sum(s => (int)s.Quantity);

            // If we don’t have more units than boxes,
            // return only those individual units.
            if (sumAll <= totalBoxes)
            {
                // This array has sumAll entries, which can be fewer than totalBoxes;
                // OptimiseAnysDistribution then discards it because the length does not match.
                var resultSmall = new SaleItem[sumAll];
                int idx = 0;
                foreach (var si in itemsArray)
                {
                    int qty = (int)si.Quantity;
                    for (int i = 0; i < qty; i++)
                    {
                        var cloned = si.Clone();
                        cloned.Quantity = 1;
                        resultSmall[idx++] = cloned;
                    }
                }
                return resultSmall;
            }

            // We will assign at least 1 box to every item.
            int[] baseCount = new int[n];
            // Every item gets one box up front, so leftover starts at totalBoxes minus the number
            // of items.
            int leftover = totalBoxes;
            for (int i = 0; i < n; i++)
            {
                baseCount[i] = 1;
                leftover--;
            }

            // For each remaining box, assign it to the item whose (totalUnits / (currentCount + 1))
            // is currently the highest.
            while (leftover > 0)
            {
                // Each extra box goes to the item whose units per box would stay highest after
                // receiving it; the strict comparison gives ties to the lower index. For 3 boxes
                // and items of 4 and 2 units, 4/2 = 2 beats 2/2 = 1, so the counts become 2 and 1.
                int bestIndex = -1;
                double bestRatio = double.MinValue;

                for (int i = 0; i < n; i++)
                {
                    // Uses the untruncated quantity, unlike the unit totals above.
                    double ratio = ((double)itemsArray[i].Quantity) / (baseCount[i] + 1);
                    if (ratio > bestRatio)
                    {
                        bestRatio = ratio;
                        bestIndex = i;
                    }
                }

                baseCount[bestIndex] += 1;
                leftover--;
            }

            // Now we know exactly how many boxes each item gets.
            // Build the final array, splitting each item's units across its boxes.
            var finalArray = new SaleItem[totalBoxes];
            int pos = 0;

            for (int i = 0; i < n; i++)
            {
                int totalUnits = (int)itemsArray[i].Quantity;
                int groupCount = baseCount[i];

                // divide totalUnits into (q, r) so each box has at least q units,
                // and r of them get an extra +1.
                int q = totalUnits / groupCount;
                int r = totalUnits % groupCount;  // r < groupCount

                // Earlier boxes take the extra units: 5 units over 2 boxes give q 2 and r 1, so
                // the boxes hold 3 and 2. Items of 4 and 2 units with counts 2 and 1 give 2, 2, 2.
                for (int box = 0; box < groupCount; box++)
                {
                    var newItem = itemsArray[i].Clone();
                    newItem.Quantity = q + (box < r ? 1 : 0);
                    finalArray[pos++] = newItem;
                }
            }

            return finalArray;
        }

        /// <summary>
        /// Rebalances ‘Any’ slots.
        /// 
        /// This version:
        /// - Uses the all-occupied logic when every 'Any' slot already holds an item.
        /// - Otherwise distributes the units of the items in 'Any' slots among all 'Any' slots via DistributeBallsOptimally().
        /// - Does not modify fixed slots.
        /// </summary>
        private static void OptimiseAnysDistribution(List<SetSlot> slots)
        {
            var anySlots = slots.Where(s => s.IsAny).ToList();
            if (!anySlots.Any())
                return;

            // If all ‘Any’ slots are already filled, fallback to the all-occupied logic
            if (anySlots.All(s => s.Item != null))
            {
                OptimiseAnysDistributionAllOccupied(slots);
                return;
            }

            // Gather the 'Any' slots that already hold an item
            var allChosenItems = anySlots.Where(s => s.Item != null).ToList();
            // With no wildcard line there is nothing to spread; the empty wildcard slots stay
            // empty, so the caller's set is incomplete and that discount stops.
            if (!allChosenItems.Any())
                return;

            int anySlotsCount = anySlots.Count;

            // Clone the chosen items to avoid mutating live data while distributing
            var distributionTarget = allChosenItems.Select(s =>
            {
                var clone = s.Item.Clone();
                clone.Quantity = s.Item.Quantity;
                return clone;
            }).ToArray();

            // Distribute across all 'Any' slots using the balanced algorithm
            var distributed = AnyForDiscountCalculator.DistributeBallsOptimally(anySlotsCount, distributionTarget);

            // If distributed count doesn't match 'Any' slot count, bail out
            if (distributed.Length != anySlotsCount)
                return;

            // Assign each distributed item to each 'Any' slot in order
            int index = 0;
            // Distributed entries are handed out in order, first to the wildcard slots already
            // holding lines and then to the empty ones, so a slot can end up with a share of a
            // different product. With items of 4 and 2 units over three slots, the second slot's
            // line is overwritten through CloneFrom with a 2-unit share of the first item, and the
            // empty slot gets the 2-unit line.
            foreach (var slot in anySlots.Where(s => s.Item != null))
            {
                slot.Item.CloneFrom(distributed[index]);
                index++;
            }
            // If any 'Any' slots were previously empty, fill them now
            foreach (var emptySlot in anySlots.Where(s => s.Item == null))
            {
                // These clones are not yet in the working list; ProcessPermutationCore adds them
                // after this returns.
                emptySlot.Item = distributed[index].Clone();
                index++;
            }
        }
    }
}

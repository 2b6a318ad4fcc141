/*
 * Works out "every Xth item free" discounts for the current sale and rewrites the sale's lines to
 * match. Process keeps only the XthFree discounts. When more than one applies to the sale, it
 * tries every order of applying them on cloned sale items and keeps the order that gives the
 * highest value of free items. It then reruns that order and reconciles each product's paid and
 * free quantities against the live sale through the sale manager. A customer's past purchases can
 * count toward the sets: ShouldLoadCustomerHistory decides whether a fetch is needed, and
 * LoadCustomerHistory fetches it in the background into a cache keyed by customer id. Process only
 * counts history that is already cached when it runs, and that cache is dropped when a new sale is
 * created or the sale's customer changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;

namespace ZenbeNia.Public.AppLogic.Discounts
{
    /// <summary>
    /// Keeps per-sale state between calls: the cached purchase history with its customer id, and
    /// the item passed to the latest Process call.
    /// </summary>
    internal class EveryXthFreeDiscount
    {
        /// <summary>
        /// Groups, for one discount, the cloned sale items the discount applies to, as built in
        /// CreateDictionary.
        /// </summary>
        public class SaleItemsTotalQuantity
        {
            public List<SaleItem> SaleItems;

            /// <summary>
            /// Running sum of the Quantity of every item added to SaleItems while the dictionary is
            /// built.
            /// </summary>
            public decimal TotalQuantity;
        }

        /// <summary>
        /// Raised each time the LoadingCustomerHistory setter runs, even when the value does not
        /// change. During a background load it is raised from that load's thread.
        /// </summary>
        public event EventHandler LoadingCustomerHistoryChanged;

        /// <summary>
        /// Passed to AddSaleItem whenever DoActualUpdate adds a new paid or free line.
        /// </summary>
        public bool AllowPrompts { private get; set; }

        private readonly ISaleManager _saleManager;
        private readonly ILookupService _lookupService;
        private readonly ISyncService _syncService;
        private readonly ILogger _log = LogManager.Get<EveryXthFreeDiscount>();
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;
        /// <summary>
        /// Customer whose history is cached. It is also set after a failed load, so that customer
        /// is not fetched again. A null value means nothing is loaded.
        /// </summary>
        private int? _saleHistoryCustomerId;
        /// <summary>
        /// Purchase history used by AlreadyBoughtInPast. It stays null until a load for the sale's
        /// current customer succeeds.
        /// </summary>
        private CustomerSoldItemSummary[] _saleHistoryCustomer;
        private bool _loadingCustomerHistory;
        /// <summary>
        /// Item passed to the latest Process call, possibly null. DoActualUpdate can turn it free
        /// in place and skips it when trimming free lines and when swapping lines by price.
        /// </summary>
        private SaleItem _itemAdded;

        public bool LoadingCustomerHistory
        {
            get => _loadingCustomerHistory;
            private set
            {
                _loadingCustomerHistory = value;
                LoadingCustomerHistoryChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public EveryXthFreeDiscount(
            ISaleManager saleManager,
            ILookupService lookupService,
            ISyncService syncService,
            IApiFunctionsAsync apiFunctionsAsync,
            IUserSession userSession)
        {
            _saleManager = saleManager;
            // A new sale resets the history cache, so the previous customer's purchases cannot
            // count toward the next sale.
            _saleManager.NewSaleCreated += _saleManager_NewSaleCreated;
            _lookupService = lookupService;
            _syncService = syncService;
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
        }

        private void _saleManager_NewSaleCreated(object sender, EventArgs e)
        {
            _saleHistoryCustomer = null;
            _saleHistoryCustomerId = default;
        }

        /// <summary>
        /// Builds ordered arrangements of distinct elements recursively. Each arrangement of
        /// length-1 is extended with every element it does not already contain. For [0,1,2] with
        /// length 3, this gives the six orders 012, 021, 102, 120, 201 and 210. Elements are
        /// compared with Contains, so a list with repeated values would drop arrangements.
        /// </summary>
        private static IEnumerable<IEnumerable<T>> GetPermutations<T>(IList<T> list, int length)
        {
            if (length == 1)
            {
                return list.Select(t => new[] { t });
            }

            return GetPermutations(list, length - 1)
                // Lambda function to search in all the array except the numbers
                // that are already part of the permutation
                .SelectMany(t => list.Where(e => !t.Contains(e)),
                    // t1 is the permutation to return
                    // t2 is the number in the list that isn't in t1
                    (t1, t2) => t1.Concat(new List<T> { t2 }.AsReadOnly()));
        }

        /// <summary>
        /// Counts only the discounts that apply to at least one item in the sale, because
        /// CreateDictionary adds an entry only when a match is found. That count sets how many
        /// orders are tried.
        /// </summary>
        private void ProcessDictionary(List<Discount> everyXthFreeDiscounts)
        {
            // amount of discounts
            var amountOfDiscounts = CreateDictionary(everyXthFreeDiscounts).Count;
            if (amountOfDiscounts == 0)
            {
                return;
            }

            // With a single applicable discount there is only one order, so the search is skipped.
            int[] indexOrder = { 0 };
            if (amountOfDiscounts > 1)
            {
                // Tries n! orders, for example 24 for four discounts. Each run rebuilds the
                // dictionary from fresh clones, so the runs do not affect each other or the live
                // sale.
                var permutationList = GetPermutations(Enumerable.Range(0, amountOfDiscounts).ToList(), amountOfDiscounts).ToList();
                var totalSavingsEveryPermutation = new decimal[permutationList.Count];
                var currentPermutation = 0;
                foreach (var enumerable in permutationList.Select(enumerable => enumerable.ToArray()))
                {
                    totalSavingsEveryPermutation[currentPermutation++] = ProcessPermutation(everyXthFreeDiscounts, enumerable, out _, out _);
                }
                var maxTotalSavings = totalSavingsEveryPermutation.Max();
                // On a tie, IndexOf returns the first order with the top saving.
                var indexOfMax = Array.IndexOf(totalSavingsEveryPermutation, maxTotalSavings);
                indexOrder = permutationList[indexOfMax].ToArray();
            }

            // The chosen order is run once more, because the runs above threw away their item
            // lists.
            ProcessPermutation(everyXthFreeDiscounts, indexOrder, out var usedSaleItems, out var leftOverSaleItems);
            UpdateGlobalSaleItemsFromDiscountSaleItems(usedSaleItems, leftOverSaleItems);
        }

        /// <summary>
        /// Merges the computed paid and free items, then reconciles the live sale one product at a
        /// time. Products found only in the live sale, and in none of the computed lists, are left
        /// as they are.
        /// </summary>
        private void UpdateGlobalSaleItemsFromDiscountSaleItems(List<SaleItem> usedSaleItems, List<SaleItem> leftoverSaleItems)
        {
            var allDiscountSaleItems = new List<SaleItem>(usedSaleItems);
            allDiscountSaleItems.AddRange(leftoverSaleItems);

            foreach (var productId in allDiscountSaleItems.DistinctBy(p => p.ProductId).Select(p => p.ProductId))
            {
                // Quantities are cast to int, so a fractional quantity such as 1.5 counts as 1 in
                // all four totals.
                var shouldBePaid = 0;
                var shouldBeFree = 0;

                foreach (var item in allDiscountSaleItems)
                {
                    if (item.ProductId == productId)
                    {
                        if (!item.DiscountId.HasValue)
                        {
                            shouldBePaid += (int)item.Quantity;
                        }
                        else
                        {
                            shouldBeFree += (int)item.Quantity;
                        }
                    }
                }

                var currentlyPaid = 0;
                var currentlyFree = 0;

                // Here the sale's real lines are counted, as opposed to the cloned and split items
                // from the calculation.
                foreach (var item in _saleManager.Sale.Items)
                {
                    if (item.ProductId == productId)
                    {
                        if (!item.DiscountId.HasValue)
                        {
                            currentlyPaid += (int)item.Quantity;
                        }
                        else
                        {
                            currentlyFree += (int)item.Quantity;
                        }
                    }
                }
                DoActualUpdate(shouldBePaid, currentlyPaid, shouldBeFree, currentlyFree, allDiscountSaleItems, productId);
            }
        }

        /// <summary>
        /// Changes the live sale's lines for one product until its paid and free quantities match
        /// the target. It tries to turn the item just added free, then flips whole lines of exactly
        /// the right size, then adds lines for any shortfall, trims any excess, and finally swaps
        /// equal-size lines so the cheaper ones are free.
        /// </summary>
        private void DoActualUpdate(int shouldBePaid, int currentlyPaid, int shouldBeFree, int currentlyFree, List<SaleItem> discountSaleItems, int productId)
        {
            //special case when an item is being added and it's the last item for a discount
            if (_itemAdded != null && _itemAdded.ProductId == productId && shouldBeFree - currentlyFree >= _itemAdded.Quantity)
            {
                // The discount id for a new free line is copied from a computed free item. If no
                // such item exists for the product, nothing is changed here.
                var fullFreeSaleItem = discountSaleItems.FirstOrDefault(p => p.DiscountId.HasValue && p.ProductId == productId);
                if (fullFreeSaleItem != null)
                {
                    // Changed in place without RefreshItem. The counts below treat its quantity as
                    // moving from paid to free.
                    _itemAdded.DiscountAmount = 100;
                    _itemAdded.DiscountType = ProductDiscountType.Percent;
                    _itemAdded.DiscountId = fullFreeSaleItem.DiscountId;
                    currentlyFree += (int)_itemAdded.Quantity;
                    currentlyPaid -= (int)_itemAdded.Quantity;
                }
            }

            // handling of diff between current state and desired state
            var diffPaid = shouldBePaid - currentlyPaid;
            var diffFree = shouldBeFree - currentlyFree;
            // A negative diff means too many units, so its size becomes the amount to remove. A
            // positive diff stays as the amount to add.
            var toRemovePaid = diffPaid >= 0 ? 0 : -diffPaid;
            var toRemoveFree = diffFree >= 0 ? 0 : -diffFree;

            // special case when a single sale item has the exact quantity that needs to be switched between free/full price
            if (toRemovePaid == diffFree && toRemovePaid != 0)
            {
                // Example: target paid 2, free 1, and current paid 3, free 0. This gives
                // toRemovePaid 1 and diffFree 1, so the cheapest paid line of quantity exactly 1
                // is flipped to free, and both diffs become 0.
                var fullPaidSaleItem = _saleManager.Sale.Items.OrderBy(p => p.Price).FirstOrDefault(p => !p.DiscountId.HasValue && p.ProductId == productId && p.Quantity == toRemovePaid);
                var fullFreeSaleItem = discountSaleItems.FirstOrDefault(p => p.DiscountId.HasValue && p.ProductId == productId);
                if (fullPaidSaleItem != null && fullFreeSaleItem != null)
                {
                    fullPaidSaleItem.DiscountAmount = 100;
                    fullPaidSaleItem.DiscountType = ProductDiscountType.Percent;
                    fullPaidSaleItem.DiscountId = fullFreeSaleItem.DiscountId;
                    _saleManager.RefreshItem(fullPaidSaleItem);
                    currentlyFree += diffFree;
                    currentlyPaid -= toRemovePaid;
                    diffPaid = shouldBePaid - currentlyPaid;
                    diffFree = shouldBeFree - currentlyFree;
                    toRemovePaid = diffPaid >= 0 ? 0 : -diffPaid;
                    toRemoveFree = diffFree >= 0 ? 0 : -diffFree;
                }
            }

            // special case when a single sale item has the exact quantity that needs to be switched between full price/free
            if (toRemoveFree == diffPaid && toRemoveFree != 0)
            {
                // The reverse flip picks the most expensive free line, so the cheaper units stay
                // free.
                var fullFreeSaleItem = _saleManager.Sale.Items.OrderByDescending(p => p.Price).FirstOrDefault(p => p.DiscountId.HasValue && p.ProductId == productId && p.Quantity == toRemoveFree);
                if (fullFreeSaleItem != null)
                {
                    // DiscountType is left as it was. Clearing DiscountId is what makes the line
                    // count as paid.
                    fullFreeSaleItem.DiscountAmount = 0;
                    fullFreeSaleItem.DiscountId = null;
                    _saleManager.RefreshItem(fullFreeSaleItem);
                    currentlyFree -= toRemoveFree;
                    currentlyPaid += diffPaid;
                    diffPaid = shouldBePaid - currentlyPaid;
                    diffFree = shouldBeFree - currentlyFree;
                    toRemovePaid = diffPaid >= 0 ? 0 : -diffPaid;
                    toRemoveFree = diffFree >= 0 ? 0 : -diffFree;
                }
            }


            // Any free shortfall left after the flips is added as a new line at 100 percent off,
            // priced like a computed free item.
            if (diffFree > 0)
            {
                // adding discount
                var fullFreeSaleItem = discountSaleItems.FirstOrDefault(p => p.DiscountId.HasValue && p.ProductId == productId);
                if (fullFreeSaleItem != null)
                {
                    var newSaleItem = new SaleItem
                    {
                        Quantity = diffFree,
                        ProductId = fullFreeSaleItem.ProductId,
                        Price = fullFreeSaleItem.Price,
                        DiscountAmount = 100,
                        DiscountType = ProductDiscountType.Percent,
                        DiscountId = fullFreeSaleItem.DiscountId
                    };
                    _saleManager.AddSaleItem(newSaleItem, AllowPrompts);
                }
            }

            // Any paid shortfall is added as a new full-price line, copied from a computed paid
            // item of this product.
            if (diffPaid > 0)
            {
                // adding paid product
                var fullPaidSaleItem = discountSaleItems.FirstOrDefault(p => !p.DiscountId.HasValue && p.ProductId == productId);
                if (fullPaidSaleItem != null)
                {
                    var newSaleItem = new SaleItem
                    {
                        Quantity = diffPaid,
                        ProductId = fullPaidSaleItem.ProductId,
                        Price = fullPaidSaleItem.Price,
                        DiscountAmount = 0
                    };
                    _saleManager.AddSaleItem(newSaleItem, AllowPrompts);
                }
            }

            // Lines to delete are collected first and removed only after the scan, so the loop
            // never reads Sale.Items while it is being changed.
            var zenbeNiaSaleItemsToRemove = new List<SaleItem>();
            while (toRemoveFree > 0)
            {
                var remainingQuantity = toRemoveFree;
                foreach (var product in _saleManager.Sale.Items
                    .Where(p => p != _itemAdded && p.DiscountId.HasValue && p.ProductId == productId))
                {
                    // When a line is larger than the excess, only its quantity is reduced, and
                    // trimming for this product ends.
                    if (toRemoveFree < product.Quantity)
                    {
                        _saleManager.SetItemQuantity(product, product.Quantity - toRemoveFree);
                        _saleManager.RefreshItem(product);
                        toRemoveFree = 0;
                        break;
                    }

                    if (toRemoveFree >= product.Quantity)
                    {
                        toRemoveFree -= (int)product.Quantity;
                        zenbeNiaSaleItemsToRemove.Add(product);
                        if (toRemoveFree == 0)
                        {
                            break;
                        }
                    }
                }

                // If a full pass removed nothing, there are no more free lines to take from, so
                // the loop stops instead of spinning forever.
                if (remainingQuantity == toRemoveFree)
                {
                    break;
                }
            }

            foreach (var sp in zenbeNiaSaleItemsToRemove)
            {
                _saleManager.RemoveItem(sp);
                _saleManager.RefreshItem(sp);
            }

            zenbeNiaSaleItemsToRemove.Clear();

            // Same trimming for paid lines. Unlike the free pass, this one does not skip the item
            // just added.
            while (toRemovePaid > 0)
            {
                var remainingQuantity = toRemovePaid;
                foreach (var product in _saleManager.Sale.Items
                    .Where(p => !p.DiscountId.HasValue && p.ProductId == productId))
                {
                    if (toRemovePaid < product.Quantity)
                    {
                        _saleManager.SetItemQuantity(product, product.Quantity - toRemovePaid);
                        _saleManager.RefreshItem(product);                        
                        toRemovePaid = 0;
                        break;
                    }

                    if (toRemovePaid >= product.Quantity)
                    {
                        toRemovePaid -= (int)product.Quantity;
                        zenbeNiaSaleItemsToRemove.Add(product);
                        if (toRemovePaid == 0)
                        {
                            break;
                        }
                    }
                }

                if (remainingQuantity == toRemovePaid)
                {
                    break;
                }
            }

            foreach (var sp in zenbeNiaSaleItemsToRemove)
            {
                _saleManager.RemoveItem(sp);
                _saleManager.RefreshItem(sp);
            }

            // The item just added is left out of the swap pass below.
            var saleItems = _saleManager.Sale.Items.Where(p => p != _itemAdded && p.ProductId == productId).ToArray();

            // Any paid line that is cheaper than a free line of the same quantity trades places
            // with it. For example, a paid line at 4 and a free line at 6, both of quantity 1,
            // become free at 4 and paid at 6.
            if (saleItems.Any(p => p.DiscountId.HasValue))
            {
                for (var i = 0; i < saleItems.Length; i++)
                {
                    for (var j = 0; j < saleItems.Length; j++)
                    {
                        if (i != j && saleItems[i].Quantity == saleItems[j].Quantity && saleItems[i].Price < saleItems[j].Price)
                        {
                            if (!saleItems[i].DiscountId.HasValue && saleItems[j].DiscountId.HasValue)
                            {
                                saleItems[i].DiscountAmount = 100;
                                saleItems[i].DiscountType = ProductDiscountType.Percent;
                                saleItems[i].DiscountId = saleItems[j].DiscountId;
                                _saleManager.RefreshItem(saleItems[i]);
                                saleItems[j].DiscountAmount = 0;
                                saleItems[j].DiscountId = null;
                                _saleManager.RefreshItem(saleItems[j]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each discount to the items it applies to. The items are clones of the live sale's
        /// lines, so the calculation never touches the live sale. An item that fits several
        /// discounts is the same clone object in each list, which lets ApplyDiscountsInPermutation
        /// recognise items already used.
        /// </summary>
        private Dictionary<Discount, SaleItemsTotalQuantity> CreateDictionary(List<Discount> everyXthFreeDiscounts)
        {
            // first dictionary is used for counting the total disountable items who don't have the discount yet.
            // second list will contain the total sale items for the discount
            var discountDictionary = new Dictionary<Discount, SaleItemsTotalQuantity>();

            // the new algo switches away from the sale items in the UI to make calculations
            // therefore, the sale items of the UI used for the calculations should be deep clones
            var allCurrentSalesItemsCopy = new List<SaleItem>(_saleManager.Sale.Items.Length);
            // Clones are needed because ApplyDiscount sets DiscountId on items and changes their
            // quantities while it works.
            allCurrentSalesItemsCopy.AddRange(_saleManager.Sale.Items.Select(globalSaleItem => globalSaleItem.Clone()));

            foreach (var discount in everyXthFreeDiscounts)
            {
                foreach (var saleItem in allCurrentSalesItemsCopy)
                {
                    var product = _syncService.GetProduct(saleItem.ProductId);
                    if (!discount.AppliesTo(product))
                    {
                        continue;
                    }

                    if (!discountDictionary.ContainsKey(discount))
                    {
                        discountDictionary.Add(discount, new SaleItemsTotalQuantity
                        {
                            SaleItems = new List<SaleItem> { saleItem },
                            TotalQuantity = saleItem.Quantity
                        });
                    }
                    else
                    {
                        discountDictionary[discount].SaleItems.Add(saleItem);
                        discountDictionary[discount].TotalQuantity += saleItem.Quantity;
                    }
                }
            }

            return discountDictionary;
        }

        /// <summary>
        /// Saving is the full price of every item given a discount id. For example, two free units
        /// at 5 plus one at 3 give 13.
        /// </summary>
        private static decimal CalculateTotalSavingsForDiscount(IEnumerable<SaleItem> saleItems)
        {
            return saleItems.Where(p => p.DiscountId.HasValue).Sum(saleItem => saleItem.Quantity * saleItem.Price);
        }

        /// <summary>
        /// Entries in a are positions in the dictionary's enumeration. ElementAt turns each
        /// position into a discount and its items, in the order the array lists them.
        /// </summary>
        private decimal ProcessPermutation(List<Discount> everyXthFreeDiscounts, int[] a, out List<SaleItem> usedSaleItems, out List<SaleItem> leftoverSaleItems)
        {
            // create first dictionary
            var discountDictionary = CreateDictionary(everyXthFreeDiscounts);

            var orderedDiscountPermutation = new List<KeyValuePair<Discount, SaleItemsTotalQuantity>>(discountDictionary.Count);
            orderedDiscountPermutation.AddRange(a.Select(index => discountDictionary.ElementAt(index)));

            ApplyDiscountsInPermutation(orderedDiscountPermutation.ToArray(), out usedSaleItems, out leftoverSaleItems);

            var totalSavings = CalculateTotalSavingsForDiscount(usedSaleItems.Concat(leftoverSaleItems));
            return totalSavings;
        }

        /// <summary>
        /// Applies the discounts one after another. Items an earlier discount used cannot be
        /// counted again, while items an earlier discount left over are carried forward and can
        /// fill sets for a later discount that also applies to them.
        /// </summary>
        private void ApplyDiscountsInPermutation(KeyValuePair<Discount, SaleItemsTotalQuantity>[] orderedDiscountPermutation, out List<SaleItem> usedSaleItems, out List<SaleItem> leftOverSaleItems)
        {
            usedSaleItems = new List<SaleItem>();
            leftOverSaleItems = new List<SaleItem>();

            // a dictionary can have two discounts, one is 3X,2 the other is 3X,1
            // because one customer can buy 5, the other 1
            foreach (var keyValuePair in orderedDiscountPermutation)
            {
                var discount = keyValuePair.Key;
                var discountSaleItems = keyValuePair.Value.SaleItems;

                // safeguard to prevent duplicates for chained discounts
                foreach (var usedSaleItem in usedSaleItems)
                {
                    // Removes items that an earlier discount in this order already used, so one
                    // unit never counts toward two discounts.
                    discountSaleItems.Remove(usedSaleItem);
                }

                // check if there are any leftoverDiscountSaleItems that can be added to the list because the current discount applies to them
                var leftOverSaleItemsToBeRemovedFromList = new List<SaleItem>();
                foreach (var leftOverSaleItem in leftOverSaleItems)
                {
                    if (discount.AppliesTo(_syncService.GetProduct(leftOverSaleItem.ProductId)))
                    {
                        var saleItemIsAlreadyAdded = false;
                        // A leftover that is already in this discount's list is only taken off the
                        // leftover list, so it is not added twice.
                        if (discountSaleItems.FirstOrDefault(p => p == leftOverSaleItem) != null)
                        {
                            saleItemIsAlreadyAdded = true;
                            leftOverSaleItemsToBeRemovedFromList.Add(leftOverSaleItem);
                        }

                        if (!saleItemIsAlreadyAdded)
                        {
                            discountSaleItems.Add(leftOverSaleItem);
                            leftOverSaleItemsToBeRemovedFromList.Add(leftOverSaleItem);
                        }
                    }
                }

                // Removed after the scan, because leftOverSaleItems cannot be changed while it is
                // being enumerated.
                foreach (var leftOverSaleItemToRemove in leftOverSaleItemsToBeRemovedFromList)
                {
                    leftOverSaleItems.Remove(leftOverSaleItemToRemove);
                }

                ApplyDiscount(discount, discountSaleItems, out var usedDiscountSaleItems, out var leftOverDiscountSaleItems);

                usedSaleItems.AddRange(usedDiscountSaleItems);
                leftOverSaleItems.AddRange(leftOverDiscountSaleItems);
            }
        }

        /// <summary>
        /// Counts units the customer bought before of products this discount applies to. It counts
        /// them only when history is cached and the discount asks for customer history. Each
        /// quantity is cast to int before it is added.
        /// </summary>
        private decimal AlreadyBoughtInPast(Discount discount)
        {
            var alreadyBoughtBefore = 0m;
            if (_saleHistoryCustomer != null && discount.GetXthFreeCustomerHistory())
            {
                foreach (var soldItem in _saleHistoryCustomer)
                {
                    if (discount.AppliesTo(_syncService.GetProduct(soldItem.ProductId)))
                    {
                        alreadyBoughtBefore += (int)soldItem.Quantity;
                    }
                }
            }
            return alreadyBoughtBefore;
        }

        private void ApplyDiscount(Discount discount, List<SaleItem> discountSaleItems,
            out List<SaleItem> usedDiscountSaleItems, out List<SaleItem> leftOverDiscountSaleItems)
        {
            // Example with Amount 3, four past units and five units now: completeSets is 1,
            // leftOvers is 4 - 3 + 5 = 6, and this gives two free units with none left over.
            var alreadyBoughtBefore = (int)AlreadyBoughtInPast(discount);

            // Complete sets already earned in the past are dropped, and only their remainder
            // carries into this sale.
            var completeSets = (int)(alreadyBoughtBefore / discount.Amount);
            var leftOvers = (int)(alreadyBoughtBefore - (discount.Amount * completeSets));
            leftOvers += (int)discountSaleItems.Sum(saleItem => saleItem.Quantity);

            // rest the discount amount sets
            var setsThatNeedToBeDiscounted = (int)(leftOvers / discount.Amount);

            // rest that isn't discounted
            var leftOversThatAreNotDiscounted = (int)(leftOvers - (discount.Amount * setsThatNeedToBeDiscounted));

            // order by price as much free products are given as possible
            var discountArray = discountSaleItems.OrderBy(p => p.Price).ToArray();

            // numberOfItemsSet counts free units, not sets, because each complete set earns one
            // free unit.
            var numberOfItemsSet = 0;
            var currentIndex = 0;

            // Walks from the cheapest item, marking whole items free until the free count is
            // reached. The loop also stops when it runs out of items.
            while (numberOfItemsSet < setsThatNeedToBeDiscounted)
            {
                if (currentIndex >= discountArray.Length)
                {
                    break;
                }

                var currentSaleItem = discountArray[currentIndex];
                var quantityBeforeChange = setsThatNeedToBeDiscounted - numberOfItemsSet;

                // this saleItem will make it for the discount
                if (currentSaleItem.Quantity <= quantityBeforeChange)
                {
                    currentSaleItem.DiscountId = discount.Id;
                    numberOfItemsSet += (int)currentSaleItem.Quantity;
                    currentIndex++;
                }
                else
                {
                    // this saleItem will make it for the discount but the quantity needs to be changed

                    // quantity that is #missing is the current quantity - already handled quantity
                    currentSaleItem.Quantity -= quantityBeforeChange;

                    var newOne = new SaleItem
                    {
                        ProductId = currentSaleItem.ProductId,
                        Quantity = quantityBeforeChange,
                        Price = currentSaleItem.Price,
                        DiscountId = discount.Id
                    };
                    numberOfItemsSet += quantityBeforeChange;
                    // The split-off item goes into discountSaleItems but not into discountArray,
                    // so the leftover pass below never sees it.
                    discountSaleItems.Add(newOne);
                }
            }

            leftOverDiscountSaleItems = new List<SaleItem>();
            // Walks from the most expensive item, moving units that do not complete a set into the
            // leftover list, so that a later discount can still use them. An item larger than the
            // remainder is split, and a new unmarked item takes the leftover units.
            if (leftOversThatAreNotDiscounted > 0)
            {
                var numberOfItemsSetForLeftover = 0;
                for (var index = discountArray.Length - 1; index >= 0; index--)
                {
                    var quantityBeforeChange = leftOversThatAreNotDiscounted - numberOfItemsSetForLeftover;
                    var currentSaleItem = discountArray[index];
                    var quantityInSaleItem = (int)currentSaleItem.Quantity;
                    if (quantityInSaleItem <= quantityBeforeChange)
                    {
                        leftOverDiscountSaleItems.Add(currentSaleItem);
                        discountSaleItems.Remove(currentSaleItem);
                        numberOfItemsSetForLeftover += quantityInSaleItem;
                    }
                    else
                    {
                        currentSaleItem.Quantity -= quantityBeforeChange;

                        var newOne = new SaleItem
                        {
                            ProductId = currentSaleItem.ProductId,
                            Quantity = quantityBeforeChange,
                            Price = currentSaleItem.Price
                        };
                        numberOfItemsSetForLeftover += quantityBeforeChange;
                        leftOverDiscountSaleItems.Add(newOne);
                    }

                    if (numberOfItemsSetForLeftover == leftOversThatAreNotDiscounted)
                    {
                        break;
                    }
                }
            }

            // Used items are everything still in the list apart from leftovers. This includes free
            // items and the paid items that completed a set.
            usedDiscountSaleItems = discountSaleItems.Except(leftOverDiscountSaleItems).ToList();
        }

        /// <summary>
        /// Entry point for a recalculation. itemAdded is stored before the early return, so it is
        /// replaced even when no XthFree discount is active.
        /// </summary>
        public void Process(List<Discount> activeDiscounts, SaleItem itemAdded)
        {
            _itemAdded = itemAdded;
            var everyXthFreeDiscounts = activeDiscounts.Where(d => d.Type == DiscountType.XthFree).ToList();
            if (!everyXthFreeDiscounts.Any())
            {
                return;
            }

            ProcessDictionary(everyXthFreeDiscounts);
        }

        private static List<Discount> FilterEveryXFreeDiscount(List<Discount> list) =>
            list.Where(d => d.Type == DiscountType.XthFree).ToList();

        /// <summary>
        /// Returns true only when the sale has a customer and a session exists. History for that
        /// customer must not yet be cached or already attempted. At least one XthFree discount must
        /// have the history setting and apply to a product in the sale.
        /// </summary>
        internal bool ShouldLoadCustomerHistory(List<Discount> discounts)
        {
            // Drops a stale cache first, so a changed customer is seen as not yet loaded in the id
            // check below.
            ClearCustomerHistoryIfNeeded();

            if (_saleManager.Sale == null || _saleManager.Sale.CustomerId == null)
            {
                return false;
            }

            if (_userSession.CurrentSession == null)
            {
                return false;
            }

            if (_saleHistoryCustomerId == _saleManager.Sale.CustomerId)
            {
                return false;
            }

            var everyXthFreeDiscounts = FilterEveryXFreeDiscount(discounts);
            if (everyXthFreeDiscounts.Count == 0)
            {
                return false;
            }

            return everyXthFreeDiscounts.Any(d => d.Settings.HasFlag(Discount.DiscountSettings.XthFreeCustomerHistory) && SaleHasProduct(d));
        }

        private void ClearCustomerHistoryIfNeeded()
        {
            if (!_saleHistoryCustomerId.HasValue)
            {
                return;
            }

            if (_saleHistoryCustomerId != _saleManager.Sale?.CustomerId)
            {
                _saleHistoryCustomerId = null;
                _saleHistoryCustomer = null;
            }
        }

        private bool SaleHasProduct(Discount d)
        {
            // A sale with null Items is treated as empty, and a product that cannot be found is
            // checked as Product.DeletedProduct.
            foreach (var saleItem in _saleManager.Sale.Items ?? Array.Empty<SaleItem>())
            {
                if (d.AppliesTo(_syncService.GetProduct(saleItem.ProductId) ?? Product.DeletedProduct))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Always invokes completed: right away when the sale has no customer, and otherwise at the
        /// end of the background load.
        /// </summary>
        internal void LoadCustomerHistory(Action completed)
        {
            if (_saleManager.Sale == null || !_saleManager.Sale.CustomerId.HasValue)
            {
                completed();
                return;
            }

            // The customer id is read before the task starts. LoadCustomerHistoryAsync checks it
            // against the sale again, so the result is not cached if the customer changes in the
            // meantime.
            Task.Run(() => LoadCustomerHistoryAsync(_saleManager.Sale.CustomerId.Value, completed));
        }

        /// <summary>
        /// This is async void, so failures can only surface through the catch below. The cache
        /// stays null on error, but the customer counts as loaded, so discounts are then worked out
        /// without any history rather than fetching it again.
        /// </summary>
        private async void LoadCustomerHistoryAsync(int customerId, Action completed)
        {
            try
            {
                LoadingCustomerHistory = true;
                _log.Info("Loading customer purchase history");
                var history = await _apiFunctionsAsync.CustomerSoldItemSummary(_userSession.CurrentSession, customerId);
                // The history is only kept when the current sale still belongs to customerId, so
                // data fetched for an earlier customer is never cached under another id.
                if (_saleManager.Sale?.CustomerId == customerId)
                {
                    _saleHistoryCustomer = history;
                    _saleHistoryCustomerId = customerId;
                }
            }
            catch (Exception e)
            {
                _log.Exception("Failed to load customer purchase history", e);
                if (_saleManager.Sale?.CustomerId == customerId)
                    _saleHistoryCustomerId = customerId;
            }
            finally
            {
                // completed runs before the flag is cleared, so code in the callback still sees
                // LoadingCustomerHistory as true.
                completed?.Invoke();
                LoadingCustomerHistory = false;
            }
        }
    }
}

/*
 * Indexes the option groups and items of many products by ProductId once, at construction, so each
 * later lookup for a product is a dictionary hit. A product reads options from OptionsFrom when
 * that is set and from its own Id otherwise, so one product can reuse another product's options.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Model
{
    public class ProductsOptions2Holder
    {
        private readonly IEnumerable<ProductOption2Item> _items;
        private readonly Dictionary<int, List<ProductOption2Group>> _groups;
        private readonly Dictionary<int, List<ProductOption2Item>> _groupItems;

        public ProductsOptions2Holder(IEnumerable<ProductOption2Group> groups, IEnumerable<ProductOption2Item> groupItems)
        {
            // Materializes the items once, reusing the argument when it is already an array, so
            // the sequence is not enumerated twice for _items and the grouping.
            var items = groupItems as ProductOption2Item[] ?? groupItems.ToArray();
            _items = items;
            _groups = groups.GroupBy(g => g.ProductId).ToDictionary(g => g.Key, g => g.ToList());
            _groupItems = items.GroupBy(g => g.ProductId).ToDictionary(g => g.Key, g => g.ToList());
        }

        public bool HasOptions2(Product product)
        {
            return _groups.ContainsKey(product.OptionsFrom ?? product.Id);
        }

        public Tuple<List<ProductOption2Group>, List<ProductOption2Item>> GetItems(Product product)
        {
            if(product == null || !HasOptions2(product))
                return null;
            // A product with groups but no items gets an empty item list.
            List<ProductOption2Item> items;
            if(!_groupItems.TryGetValue(product.OptionsFrom ?? product.Id, out items))
                items = new List<ProductOption2Item>();
            // Returns the holder's own lists, so changes the caller makes show up in later
            // lookups.
            return new Tuple<List<ProductOption2Group>, List<ProductOption2Item>>(_groups[product.OptionsFrom ?? product.Id], items);
        }
        /// <summary>
        /// Deferred linear scan that tests Contains for each item; duplicate ids in the argument do
        /// not repeat results.
        /// </summary>
        public IEnumerable<ProductOption2Item> GetItems(int[] ids)
        {
            return _items.Where(i => ids.Contains(i.Id));
        }
    }
}

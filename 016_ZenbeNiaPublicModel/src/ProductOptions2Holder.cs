/*
 * Wraps arrays of option groups and items and finds the items of a group by matching each item's
 * GroupId to the group's Id.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Model
{
    public class ProductOptions2Holder
    {
        private ProductOption2Group[] _groups;
        private ProductOption2Item[] _groupItems;

        public ProductOptions2Holder(ProductOption2Group[] groups, ProductOption2Item[] groupItems)
        {
            _groups = groups;
            _groupItems = groupItems;
        }

        public IEnumerable<ProductOption2Group> Groups => _groups;
        /// <summary>
        /// Where is deferred, so every enumeration of the result scans the whole item array again.
        /// </summary>
        public IEnumerable<ProductOption2Item> GetItems(ProductOption2Group group)
        {
            return _groupItems.Where(i => i.GroupId == group.Id);
        }
    }
}

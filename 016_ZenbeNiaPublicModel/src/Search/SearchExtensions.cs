/*
 * Pulls the ids of one item type out of search results.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Model.Search
{
    public static class SearchExtensions
    {
        /// <summary>
        /// Lazily yields the ItemId of each item whose ItemType matches, keeping duplicates. A null
        /// array throws ArgumentNullException.
        /// </summary>
        public static IEnumerable<int> GetIds(this SearchResultItem[] items, SearchItemType itemType) {
            return items.Where(fi => fi.ItemType == itemType).Select(fi => fi.ItemId);
        }
    }
}

/*
 * Holds the sale items a discount calculation wants removed, added or updated, with one list for
 * each kind of change.
 */
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Discounts.AnyFor
{
    public class AnyForDiscountResult
    {
        public List<SaleItem> Remove { get; set; } = new List<SaleItem>();
        public List<SaleItem> Add { get; set; } = new List<SaleItem>();
        public List<SaleItem> Update { get; set; } = new List<SaleItem>();

        /// <summary>
        /// Union drops repeats, so an item found in two lists comes back once.
        /// </summary>
        public List<SaleItem> GetAll() => Remove.Union(Add).Union(Update).ToList();

        public void PerformDistinct()
        {
            Add = Add.Distinct().ToList();
            Update = Update.Distinct().ToList();
            Remove = Remove.Distinct().ToList();
        }

        internal void RemoveItem(SaleItem item)
        {
            // List.Remove drops only the first match in each list, so a duplicate left in place
            // before PerformDistinct stays.
            Remove.Remove(item);
            Update.Remove(item);
            Add.Remove(item);
        }
    }
}

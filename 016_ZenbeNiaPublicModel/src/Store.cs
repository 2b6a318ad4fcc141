using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// One store (branch) of the business. MainStore stands for the business itself; a store with
    /// a ParentId belongs under that store.
    /// </summary>
    public class Store : EntityBase
    {
        public Store(int id) : base(id)
        {
        }

        public static Store MainStore { get; } = new Store(0) { Name = "Main Store" };

        public int? ParentId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string ReceiptFooter { get; set; }
        public StoreSettings Settings { get; set; }

        public bool HasSetting(StoreSettings setting)
        {
            return Settings.HasFlag(setting);
        }

        /// <summary>
        /// Orders the stores so that each store without a parent is followed by its own children;
        /// children whose parent is not in the list come last.
        /// </summary>
        public static List<Store> GroupByParent(List<Store> stores)
        {
            var result = new List<Store>();
            foreach (var parent in stores.Where(s => s.ParentId == null))
            {
                result.Add(parent);
                result.AddRange(stores.Where(s => s.ParentId == parent.Id && s != parent));
            }
            result.AddRange(stores.Where(s => !result.Contains(s)));
            return result;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

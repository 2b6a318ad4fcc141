using System.Collections.Generic;
using ZenbeNia.Public.Model.Settings;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// The records edited since the versions asked for in a SyncRequest.
    /// </summary>
    public class SyncResult
    {
        public List<Product> Products { get; set; }
        public List<ProductCategory> ProductCategories { get; set; }
        public List<Customer> Customers { get; set; }
        public List<CustomerCategory> CustomerCategories { get; set; }
        public List<Discount> Discounts { get; set; }
        public List<Store> Stores { get; set; }
    }

    /// <summary>
    /// The second sync version's result: also the business profile, extended settings, tables and
    /// options.
    /// </summary>
    public class SyncResult2 : SyncResult
    {
        public BusinessProfile BusinessProfile { get; set; }
        public Dictionary<string, ExtendedSetting> ExtendedSettings { get; set; }
        public List<Table> Tables { get; set; }
        public List<ProductOption2Group> Options2Groups { get; set; }
        public List<ProductOption2Item> Options2Items { get; set; }
    }
}

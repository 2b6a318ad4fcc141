using System;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// Asks the back office for the records edited after each version; ResyncVersion asks for all
    /// of them.
    /// </summary>
    public class SyncRequest
    {
        public static UtcDateTime ResyncVersion => UtcDateTime.MinValue;

        public Guid PointId { get; set; }
        public bool ExtendedSettings { get; set; }
        public UtcDateTime ProductsVersion { get; set; }
        public UtcDateTime ProductCategoriesVersion { get; set; }
        public UtcDateTime CustomersVersion { get; set; }
        public UtcDateTime CustomerCategoriesVersion { get; set; }
        public UtcDateTime DiscountsVersion { get; set; }
        public UtcDateTime StoresVersion { get; set; }
        public UtcDateTime TablesVersion { get; set; } = ResyncVersion;
        public UtcDateTime Options2GroupsVersion { get; set; } = ResyncVersion;
        public UtcDateTime Options2ItemsVersion { get; set; } = ResyncVersion;
    }
}

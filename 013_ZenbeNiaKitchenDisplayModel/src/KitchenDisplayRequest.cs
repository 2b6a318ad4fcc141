/*
 * Defines a Message whose command name is always the fixed key, bundling a sale, its items and
 * related context in plain settable properties.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.RemoteDisplay.Model;
using System;

namespace ZenbeNia.KitchenDisplay.Model
{
    public class KitchenDisplayRequest : Message
    {
        /// <summary>
        /// Kept as a public constant so other code can match the command name without creating an
        /// instance.
        /// </summary>
        public const string CommandKey = "Display";
        public override string Command => CommandKey;
        public Sale Sale { get; set; }
        /// <summary>
        /// Nothing here checks Items against Sale; null or empty arrays pass through unchanged.
        /// </summary>
        public SaleItem[] Items { get;  set; }
        public TakeAwayItem TakeAway { get; set; }
        public EcommerceOrder EcommerceOrder { get; set; }
        public Table Table { get; set; }
        public BusinessProfile BusinessProfile { get; set; }
        public ProductCategory[] ProductCategories { get; set; }
        public Product[] Products { get; set; }
        public DateTime Date { get; set; }
        public Store Store { get; set; }
        public Staff Staff { get; set; }
        public Customer Customer { get; set; }
    }
}

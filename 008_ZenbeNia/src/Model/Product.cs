using System.Collections.Generic;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A product of the older till's catalogue, read from an item element of the XML API's GetProducts.
    /// </summary>
    public partial class Product
    {
        public Product()
        {
        }

        public Product(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
            Code = XmlHelper.SafeInnerText(node, "Code");
            Price = XmlHelper.SafeInnerDecimal(node, "Price");
            Combo = XmlHelper.SafeInnerBool(node, "Combo");
            GiftVoucher = XmlHelper.SafeInnerBool(node, "GiftVoucher");
            CategoryID = XmlHelper.SafeInnerNullableInt(node, "CategoryID");
            KitchenOrder = XmlHelper.SafeInnerBool(node, "KitchenOrder");
            KitchenOrderAuxillary = XmlHelper.SafeInnerBool(node, "KitchenOrderAuxillary");
            KitchenOrderAuxillary2 = XmlHelper.SafeInnerBool(node, "KitchenOrderAuxillary2");
            KitchenOrderAuxillary3 = XmlHelper.SafeInnerBool(node, "KitchenOrderAuxillary3");
            KitchenPrintsOnReceiptPrinter = XmlHelper.SafeInnerBool(node, "KitchenPrintsOnReceiptPrinter");
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public decimal Price { get; set; }
        public bool Combo { get; set; }
        public bool GiftVoucher { get; set; }
        public int? CategoryID { get; set; }

        /// <summary>
        /// Which kitchen printers the product's orders go to: the kitchen printer, the auxiliary ones, the
        /// receipt printer.
        /// </summary>
        public bool KitchenOrder { get; set; }
        public bool KitchenOrderAuxillary { get; set; }
        public bool KitchenOrderAuxillary2 { get; set; }
        public bool KitchenOrderAuxillary3 { get; set; }
        public bool KitchenPrintsOnReceiptPrinter { get; set; }

        /// <summary>
        /// Whether an order of this product prints in the kitchen at all.
        /// </summary>
        public bool DetermineKitchenPrints() => KitchenOrder || KitchenOrderAuxillary || KitchenOrderAuxillary2 || KitchenOrderAuxillary3 || KitchenPrintsOnReceiptPrinter;

        /// <summary>
        /// Stands in for a product that the catalogue no longer holds.
        /// </summary>
        public static Product Deleted { get; } = new Product { ID = -1, Name = "DELETED" };

        /// <summary>
        /// The reserved shipping method that stands for picking the order up in the store.
        /// </summary>
        public static Product EcommerceInStorePickup { get; } = new Product { ID = -2, Name = "In Store Pick Up" };

        /// <summary>
        /// The product's fields as the XML API's AddProduct takes them, each starting with its own "&".
        /// </summary>
        public string PostData =>
            "&name=" + System.Uri.EscapeDataString(Name ?? string.Empty) +
            "&code=" + System.Uri.EscapeDataString(Code ?? string.Empty) +
            "&price=" + Price.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "&combo=" + (Combo ? "1" : "0") +
            "&giftvoucher=" + (GiftVoucher ? "1" : "0");

        public override string ToString() => Name;

        /// <summary>
        /// One option ("type") of a product as a sale item carries it: its name and what it adds to the price.
        /// </summary>
        public class ProductType
        {
            public string Name { get; set; }
            public decimal AddsToPrice { get; set; }

            /// <summary>
            /// The option as one line of the XML API's product_type field: name and price, tab between.
            /// </summary>
            public string Data => Name + "\t" + AddsToPrice.ToString(System.Globalization.CultureInfo.InvariantCulture);

            public static ProductType FromData(string data)
            {
                var parts = data.Split('\t');
                decimal.TryParse(parts.Length > 1 ? parts[1] : "0", System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var adds);
                return new ProductType { Name = parts[0], AddsToPrice = adds };
            }
        }
    }
}

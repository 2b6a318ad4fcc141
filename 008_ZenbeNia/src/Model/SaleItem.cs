using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// One line of the older till's sale: the product, how many, its price, the options chosen and its
    /// discount.
    /// </summary>
    public class SaleItem
    {
        public SaleItem()
        {
        }

        /// <summary>
        /// Reads an item of a sale the XML API returned.
        /// </summary>
        public SaleItem(XmlNode node)
        {
            ItemId = node["ItemId"] == null ? (long?)null : long.Parse(node["ItemId"].InnerText);
            ProductID = XmlHelper.SafeInnerInt(node, "ProductId");
            Quantity = XmlHelper.SafeInnerDecimal(node, "Quantity");
            Price = XmlHelper.SafeInnerDecimal(node, "Price");
            Notes = XmlHelper.SafeInnerText(node, "Notes");
            Settings = XmlHelper.SafeInnerInt(node, "Settings");
            StaffId = XmlHelper.SafeInnerNullableInt(node, "StaffId");
            ParseDiscountString(XmlHelper.SafeInnerText(node, "Discount"));
            foreach (var data in XmlHelper.SafeInnerText(node, "Types").Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries))
                SelectedTypes.Add(Product.ProductType.FromData(data.TrimEnd('\r')));
        }

        public long? ItemId { get; set; }
        public int ProductID { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public List<Product.ProductType> SelectedTypes { get; set; } = new List<Product.ProductType>();
        public int[] Option2Ids { get; set; }
        public decimal DiscountAmount { get; set; }
        public ProductDiscountType DiscountType { get; set; }
        public string Notes { get; set; }
        public int Settings { get; set; }
        public int? StaffId { get; set; }

        /// <summary>
        /// The unit price with what each chosen option adds.
        /// </summary>
        public bool DiscountIsPercent { get; set; }

        /// <summary>
        /// The discount as the XML API writes it: "10%" for a percentage, "$2.50" for an amount, empty for none.
        /// </summary>
        public string DiscountString => DiscountAmount == 0m ? string.Empty : DiscountIsPercent ? DiscountAmount + "%" : "$" + DiscountAmount;

        public void ParseDiscountString(string discount)
        {
            discount = (discount ?? string.Empty).Trim();
            DiscountIsPercent = discount.EndsWith("%");
            decimal.TryParse(discount.Trim('%', '$'), out var amount);
            DiscountAmount = amount;
        }

        public decimal PriceWithOptions => Price + (SelectedTypes?.Sum(t => t.AddsToPrice) ?? 0m);
    }
}

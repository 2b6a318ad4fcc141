using System.Collections.Generic;
using System.Globalization;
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

        /// <summary>
        /// A new line of one of the product at its price, with the options chosen and the staff member who sold it.
        /// </summary>
        public SaleItem(Product product, Product.ProductType[] legacyOptions, int? staffId)
        {
            ProductID = product.ID;
            Quantity = 1;
            Price = product.Price;
            DiscountType = product.DiscountType;
            StaffId = staffId;
            SelectedTypes = legacyOptions?.ToList() ?? new List<Product.ProductType>();
        }

        /// <summary>A copy of the line (a part of it paid for, split off, ...).</summary>
        public SaleItem(SaleItem other)
        {
            ItemId = other.ItemId;
            ProductID = other.ProductID;
            Quantity = other.Quantity;
            Price = other.Price;
            SelectedTypes = other.SelectedTypes?.ToList();
            Option2Ids = other.Option2Ids;
            DiscountAmount = other.DiscountAmount;
            DiscountType = other.DiscountType;
            DiscountIsPercent = other.DiscountIsPercent;
            DiscountId = other.DiscountId;
            Notes = other.Notes;
            Settings = other.Settings;
            StaffId = other.StaffId;
            XForYCount = other.XForYCount;
            XForYPrice = other.XForYPrice;
            DiscountedXForYQuantity = other.DiscountedXForYQuantity;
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
        public long Settings { get; set; }
        public int? StaffId { get; set; }

        public bool DiscountIsPercent { get; set; }

        /// <summary>
        /// The discount as the XML API writes it: "10%" for a percentage, "$2.50" for an amount, empty for none.
        /// </summary>
        public string DiscountString
        {
            get => DiscountAmount == 0m ? string.Empty : DiscountIsPercent ? DiscountAmount.ToString(CultureInfo.InvariantCulture) + "%" : "$" + DiscountAmount.ToString(CultureInfo.InvariantCulture);
            set => ParseDiscountString(value);
        }

        public void ParseDiscountString(string discount)
        {
            discount = (discount ?? string.Empty).Trim();
            DiscountIsPercent = discount.EndsWith("%");
            decimal.TryParse(discount.Trim('%', '$'), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount);
            DiscountAmount = amount;
            DiscountType = amount == 0 ? ProductDiscountType.None : DiscountIsPercent ? ProductDiscountType.Percent : ProductDiscountType.Amount;
        }

        /// <summary>What the chosen options add to the unit price.</summary>
        public decimal TypeAddAmount => SelectedTypes?.Sum(t => t.AddsToPrice) ?? 0m;

        /// <summary>Whether the line carries just these options (by name), in any order.</summary>
        public bool SelectedTypeMatches(Product.ProductType[] types) =>
            (SelectedTypes ?? new List<Product.ProductType>()).Select(t => t.Name).OrderBy(n => n).SequenceEqual((types ?? new Product.ProductType[0]).Select(t => t.Name).OrderBy(n => n));

        /// <summary>How many of the quantity a multi-buy ("any X for $Y") deal has discounted so far.</summary>
        public decimal DiscountedXForYQuantity { get; set; }

        /// <summary>
        /// The unit price with what each chosen option adds.
        /// </summary>
        public decimal PriceWithOptions => Price + TypeAddAmount;

        public int? DiscountId { get; set; }

        /// <summary>The multi-buy deal on the line: XForYCount items for XForYPrice.</summary>
        public decimal XForYCount { get; set; }
        public decimal XForYPrice { get; set; }

        private const int PaidShift = 2, PaidMask = 0xFFF << PaidShift;

        public bool GetSetting(SaleItemSettings setting) => ((SaleItemSettings)Settings & setting) == setting;

        public void SetSetting(SaleItemSettings setting, bool on) => Settings = (int)(on ? (SaleItemSettings)Settings | setting : (SaleItemSettings)Settings & ~setting);

        /// <summary>How much of the quantity has been paid for (split payments), kept in hundredths in Settings.</summary>
        public decimal GetPaid() => ((Settings & PaidMask) >> PaidShift) / 100m;

        public void SetPaid(decimal quantity) =>
            Settings = (Settings & ~PaidMask) | (((int)System.Math.Round(quantity * 100, System.MidpointRounding.AwayFromZero) << PaidShift) & PaidMask);

        public bool HasFeedback() => GetSetting(SaleItemSettings.CustomerFeedback_Negative) || GetSetting(SaleItemSettings.CustomerFeedback_Neutral) || GetSetting(SaleItemSettings.CustomerFeedback_Positive);

        public void SetDiscount(ProductDiscountType type, decimal amount)
        {
            DiscountType = type;
            DiscountAmount = amount;
            DiscountIsPercent = type == ProductDiscountType.Percent;
        }

        public Product GetProduct() => BackgroundSync.ProductSync.Products?.AllItems.FirstOrDefault(p => p.ID == ProductID) ?? Product.Deleted;

        public ProductCategory GetProductCategory() => GetProduct().GetCategory();

        public ProductCategory GetProductCategoryParent()
        {
            var category = GetProductCategory();
            return category?.ParentId == null ? category : BackgroundSync.ProductSync.Products?.Categories.FirstOrDefault(c => c.ID == category.ParentId) ?? category;
        }

        public string Name => GetProduct().Name;
        public string Code => GetProduct().Code;
        public bool SellInKg => GetProduct().SellInKg;
        public bool SellInL => GetProduct().SellInL;

        /// <summary>The chosen options as one line, " / " between them.</summary>
        public string UiTypes => SelectedTypes == null ? string.Empty : string.Join(" / ", SelectedTypes.Select(t => t.Name));

        public string SelectedType
        {
            get => UiTypes;
            set => SelectedTypes = (value ?? string.Empty).Split(new[] { " / " }, System.StringSplitOptions.RemoveEmptyEntries).Select(n => new Product.ProductType { Name = n, AddsToPrice = GetProduct().Types.FirstOrDefault(t => t.Name == n)?.AddsToPrice ?? 0 }).ToList();
        }

        public decimal Total => Api.Finance.GetItemTotal(this);
        public string QuantityUi => Quantity.ToStringTrimTrailingZeros();
        public string PriceUi => Api.Finance.Format(PriceWithOptions);
    }
}

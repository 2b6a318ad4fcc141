using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia
{
    /// <summary>
    /// The product catalogue as the XML API's GetProducts returns it: plain items, combos and gift vouchers
    /// in separate lists, with the categories, prices, discounts, options and stock matrix that go with them.
    /// LastEdit is sent back on the next load so that only changes come down.
    /// </summary>
    public class Products
    {
        public DateTime LastEdit { get; set; } = DateTime.MinValue;
        public List<Product> Items { get; set; } = new List<Product>();
        public List<Product> Combos { get; set; } = new List<Product>();
        public List<Product> GiftVouchers { get; set; } = new List<Product>();
        public List<ProductCategory> Categories { get; set; } = new List<ProductCategory>();
        public List<Api.Types.CustomerCategoryPricing> CustomerCategoryPricing { get; set; } = new List<Api.Types.CustomerCategoryPricing>();
        public List<Discount> Discounts { get; set; } = new List<Discount>();
        public List<ProductOption2Group> Options2Groups { get; set; } = new List<ProductOption2Group>();
        public List<ProductOption2Item> Options2Items { get; set; } = new List<ProductOption2Item>();
        public List<Api.Types.StockMatrix> StockMatrix { get; set; } = new List<Api.Types.StockMatrix>();
        public List<Supplier> Suppliers { get; set; } = new List<Supplier>();

        /// <summary>
        /// Counts each category's items afresh.
        /// </summary>
        public void UpdateCategoryProductCount()
        {
            foreach (var category in Categories)
                category.ProductCount = Items.Count(p => p.CategoryID == category.ID);
        }

        /// <summary>
        /// Items, combos and gift vouchers together.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<Product> AllItems => Items.Concat(Combos).Concat(GiftVouchers).ToList();
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ZenbeNia.Api;

namespace ZenbeNia
{
    /// <summary>
    /// A discount of the older till's catalogue, read from a Discounts element of the XML API's GetProducts:
    /// what it takes off (DiscountAmount, a percent when PercentDiscount), what it applies to (products,
    /// categories, or everything), to whom (customers only, of some categories) and when (dates, days, hours).
    /// AnyForX sells any DiscountAmount of the items for AnyForPrice; XthFree gives every DiscountAmount-th one
    /// free (counting the customer's history with XthFreeCustomerHistory); SalePercent takes the percent off the
    /// whole sale.
    /// </summary>
    public class Discount
    {
        public Discount()
        {
        }

        public Discount(XmlNode node)
        {
            ID = XmlHelper.SafeInnerInt(node, "ID");
            Name = XmlHelper.SafeInnerText(node, "Name");
            DiscountAmount = XmlHelper.SafeInnerDecimal(node, "DiscountAmount");
            PercentDiscount = XmlHelper.SafeInnerBool(node, "PercentDiscount");
            AnyForX = XmlHelper.SafeInnerBool(node, "AnyForX");
            AnyForPrice = XmlHelper.SafeInnerDecimal(node, "AnyForPrice");
            XthFree = XmlHelper.SafeInnerBool(node, "XthFree");
            XthFreeCustomerHistory = XmlHelper.SafeInnerBool(node, "XthFreeCustomerHistory");
            SalePercent = XmlHelper.SafeInnerBool(node, "SalePercent");
            CustomersOnly = XmlHelper.SafeInnerBool(node, "CustomersOnly");
            DiscountEverything = XmlHelper.SafeInnerBool(node, "DiscountEverything");
            Products = Ids(node, "Products");
            Categories = Ids(node, "Categories");
            var customerCategories = Ids(node, "CustomerCategories");
            CustomerCategories = customerCategories.Count == 0 ? null : customerCategories;
            ByDate = XmlHelper.SafeInnerBool(node, "ByDate");
            StartDate = XmlHelper.SafeInnerDateTime(node, "StartDate");
            FinishDate = XmlHelper.SafeInnerDateTime(node, "FinishDate");
            UsesStartTime = TimeSpan.TryParse(XmlHelper.SafeInnerText(node, "StartTime"), out var start);
            StartTime = start;
            UsesFinishTime = TimeSpan.TryParse(XmlHelper.SafeInnerText(node, "FinishTime"), out var finish);
            FinishTime = finish;
            var days = XmlHelper.SafeInnerText(node, "Days");
            ActiveDays = days == string.Empty ? Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToList()
                : days.Split(',').Select(d => (DayOfWeek)int.Parse(d)).ToList();
        }

        private static List<int> Ids(XmlNode node, string name) =>
            XmlHelper.SafeInnerText(node, name).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();

        public int ID { get; set; }
        public string Name { get; set; }
        public decimal DiscountAmount { get; set; }
        public bool PercentDiscount { get; set; }
        public bool AnyForX { get; set; }
        public decimal AnyForPrice { get; set; }
        public bool XthFree { get; set; }
        public bool XthFreeCustomerHistory { get; set; }
        public bool SalePercent { get; set; }
        public bool CustomersOnly { get; set; }
        public bool DiscountEverything { get; set; }
        public List<int> Products { get; set; } = new List<int>();
        public List<int> Categories { get; set; } = new List<int>();

        /// <summary>Null when customers of every category get the discount.</summary>
        public List<int> CustomerCategories { get; set; }

        public bool ByDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public bool UsesStartTime { get; set; }
        public TimeSpan StartTime { get; set; }
        public bool UsesFinishTime { get; set; }
        public TimeSpan FinishTime { get; set; }
        public List<DayOfWeek> ActiveDays { get; set; } = new List<DayOfWeek>();

        public bool AppliesNow
        {
            get
            {
                var now = DateTime.Now;
                return (!ByDate || (now.Date >= StartDate.Date && now.Date <= FinishDate.Date))
                       && ActiveDays.Contains(now.DayOfWeek)
                       && (!UsesStartTime || now.TimeOfDay >= StartTime)
                       && (!UsesFinishTime || now.TimeOfDay <= FinishTime);
            }
        }

        public bool AppliesToProduct(Product product) =>
            DiscountEverything || (product != null && (Products.Contains(product.ID) || (product.CategoryID.HasValue && Categories.Contains(product.CategoryID.Value))));

        public bool AppliesToCustomer(Customer customer) =>
            (!CustomersOnly || customer != null) &&
            (CustomerCategories == null || (customer?.CategoryId != null && CustomerCategories.Contains(customer.CategoryId.Value)));

        public override string ToString() => Name;
    }
}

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
            Products = XmlHelper.SafeInnerText(node, "Products");
            Categories = XmlHelper.SafeInnerText(node, "Categories");
            var customerCategories = Ids(XmlHelper.SafeInnerText(node, "CustomerCategories"));
            CustomerCategories = customerCategories.Count == 0 ? null : customerCategories;
            ByDate = XmlHelper.SafeInnerBool(node, "ByDate");
            StartDate = XmlHelper.SafeInnerText(node, "StartDate");
            FinishDate = XmlHelper.SafeInnerText(node, "FinishDate");
            StartTime = XmlHelper.SafeInnerText(node, "StartTime");
            UsesStartTime = TimeSpan.TryParse(StartTime, out _);
            FinishTime = XmlHelper.SafeInnerText(node, "FinishTime");
            UsesFinishTime = TimeSpan.TryParse(FinishTime, out _);
            var days = XmlHelper.SafeInnerText(node, "Days");
            ActiveDays = days == string.Empty ? Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>().ToList()
                : Ids(days).Select(d => (DayOfWeek)d).ToList();
        }

        private static List<int> Ids(string list) =>
            (list ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();

        private static DateTime Date(string text) =>
            DateTime.TryParseExact(text, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out var date) || DateTime.TryParse(text, out date) ? date : DateTime.MinValue;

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

        /// <summary>The ids of the products and of the categories it applies to, comma separated.</summary>
        public string Products { get; set; } = string.Empty;
        public string Categories { get; set; } = string.Empty;

        /// <summary>Null when customers of every category get the discount.</summary>
        public List<int> CustomerCategories { get; set; }

        public bool ByDate { get; set; }

        /// <summary>Dates as the discount editor writes them (dd/MM/yyyy), times as "HH:mm".</summary>
        public string StartDate { get; set; }
        public string FinishDate { get; set; }
        public bool UsesStartTime { get; set; }
        public string StartTime { get; set; }
        public bool UsesFinishTime { get; set; }
        public string FinishTime { get; set; }
        public List<DayOfWeek> ActiveDays { get; set; } = new List<DayOfWeek>();

        public bool ActiveSunday { get => Active(DayOfWeek.Sunday); set => Active(DayOfWeek.Sunday, value); }
        public bool ActiveMonday { get => Active(DayOfWeek.Monday); set => Active(DayOfWeek.Monday, value); }
        public bool ActiveTuesday { get => Active(DayOfWeek.Tuesday); set => Active(DayOfWeek.Tuesday, value); }
        public bool ActiveWednesday { get => Active(DayOfWeek.Wednesday); set => Active(DayOfWeek.Wednesday, value); }
        public bool ActiveThursday { get => Active(DayOfWeek.Thursday); set => Active(DayOfWeek.Thursday, value); }
        public bool ActiveFriday { get => Active(DayOfWeek.Friday); set => Active(DayOfWeek.Friday, value); }
        public bool ActiveSaturday { get => Active(DayOfWeek.Saturday); set => Active(DayOfWeek.Saturday, value); }

        private bool Active(DayOfWeek day) => ActiveDays.Contains(day);

        private void Active(DayOfWeek day, bool on)
        {
            ActiveDays.Remove(day);
            if (on)
                ActiveDays.Add(day);
        }

        /// <summary>The discount's fields as the XML API takes them.</summary>
        public string PostData =>
            "&id=" + ID + "&name=" + Uri.EscapeDataString(Name ?? string.Empty) + "&discountamount=" + DiscountAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "&percentdiscount=" + (PercentDiscount ? 1 : 0) + "&anyforx=" + (AnyForX ? 1 : 0) + "&anyforprice=" + AnyForPrice.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "&discounteverything=" + (DiscountEverything ? 1 : 0) + "&products=" + Products + "&categories=" + Categories + "&bydate=" + (ByDate ? 1 : 0) +
            "&startdate=" + Uri.EscapeDataString(StartDate ?? string.Empty) + "&finishdate=" + Uri.EscapeDataString(FinishDate ?? string.Empty) +
            "&starttime=" + (UsesStartTime ? StartTime : string.Empty) + "&finishtime=" + (UsesFinishTime ? FinishTime : string.Empty) +
            "&days=" + string.Join(",", ActiveDays.Select(d => (int)d));

        public void Add(string accessKey, int? staffId) =>
            ID = int.Parse(AdminApiFunctions.Call(ApiRequest.ApiAction.AddDiscount, accessKey, staffId, PostData).GetResponseProperty("ID"));

        public void Update(string accessKey, int? staffId) => AdminApiFunctions.Call(ApiRequest.ApiAction.UpdateDiscount, accessKey, staffId, PostData);

        public void Delete(string accessKey, int? staffId) => AdminApiFunctions.Call(ApiRequest.ApiAction.DeleteDiscount, accessKey, staffId, "&id=" + ID);

        public bool AppliesNow
        {
            get
            {
                var now = DateTime.Now;
                return (!ByDate || (now.Date >= Date(StartDate).Date && now.Date <= Date(FinishDate).Date))
                       && ActiveDays.Contains(now.DayOfWeek)
                       && (!UsesStartTime || now.TimeOfDay >= TimeSpan.Parse(StartTime))
                       && (!UsesFinishTime || now.TimeOfDay <= TimeSpan.Parse(FinishTime));
            }
        }

        public bool AppliesToProduct(Product product) =>
            DiscountEverything || (product != null && (Ids(Products).Contains(product.ID) || (product.CategoryID.HasValue && Ids(Categories).Contains(product.CategoryID.Value))));

        public bool AppliesToCustomer(Customer customer) =>
            (!CustomersOnly || customer != null) &&
            (CustomerCategories == null || (customer?.CategoryId != null && CustomerCategories.Contains(customer.CategoryId.Value)));

        public override string ToString() => Name;
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ZenbeNia.Api;
using ZenbeNia.BackgroundSync;

namespace ZenbeNia
{
    /// <summary>
    /// The older till's own sale, as the XML API and the local storage hold it; Legacy.BusinessLogic.Mapping
    /// converts it to and from the shared model's sale.
    /// </summary>
    public class Sale
    {
        public Sale()
        {
        }

        /// <summary>
        /// A new sale of the screen's items and payments, with its sale discount, notes, table and customer.
        /// </summary>
        public Sale(List<SaleItem> items, List<Payment> payments, int discountPercent, string notes, Table table, Customer customer)
        {
            Items = items;
            Payments = payments;
            DiscountPercent = discountPercent;
            Notes = notes;
            Table = table;
            TableId = table?.ID;
            CustomerId = customer?.ID;
            LoadCurrentRegisterDetails();
        }

        /// <summary>
        /// Reads a sale the XML API's SaleRecall returned; items whose product is not among the given products
        /// keep their product ID all the same.
        /// </summary>
        public Sale(XmlDocument xml, List<Product> products)
        {
            var node = xml.FirstChild;
            ID = XmlHelper.SafeInnerNullableInt(node, "ID");
            RecallId = node["RecallId"] == null ? (long?)null : long.Parse(node["RecallId"].InnerText);
            StaffId = XmlHelper.SafeInnerNullableInt(node, "StaffId");
            CustomerId = XmlHelper.SafeInnerNullableInt(node, "CustomerId");
            PointId = XmlHelper.SafeInnerText(node, "PointId");
            MachineName = XmlHelper.SafeInnerText(node, "MachineName");
            GuestCount = (byte?)XmlHelper.SafeInnerNullableInt(node, "Guests");
            DiscountPercent = XmlHelper.SafeInnerInt(node, "DiscountPercent");
            Notes = XmlHelper.SafeInnerText(node, "Notes");
            Completed = XmlHelper.SafeInnerBool(node, "Completed");
            TableId = XmlHelper.SafeInnerNullableInt(node, "TableId");
            if (node["Items"] != null)
                foreach (XmlNode itemNode in node["Items"])
                    Items.Add(new SaleItem(itemNode));
            if (node["Payments"] != null)
                foreach (XmlNode paymentNode in node["Payments"])
                    Payments.Add(new Payment
                    {
                        Type = XmlHelper.SafeInnerText(paymentNode, "Type"),
                        Amount = XmlHelper.SafeInnerDecimal(paymentNode, "Amount"),
                        Change = XmlHelper.SafeInnerDecimal(paymentNode, "Change")
                    });
        }

        public int? ID { get; set; }
        public long? RecallId { get; set; }
        public string MachineName { get; set; }
        public Table Table { get; set; }
        public int? StaffId { get; set; }
        public int? CustomerId { get; set; }
        public string PointId { get; set; }
        public byte? GuestCount { get; set; }
        public int DiscountPercent { get; set; }
        public string Notes { get; set; }
        public decimal CashOut { get; set; }
        public bool Completed { get; set; }
        public bool Refunded { get; set; }
        public int? TableId { get; set; }
        public DateTime? TableCheckDate { get; set; }
        public TakeAwayDetails TakeAwayDetails { get; set; }
        public Public.Model.Ecommerce.EcommerceOrder EcommerceOrder { get; set; }
        public List<SaleItem> Items { get; set; } = new List<SaleItem>();
        public List<Payment> Payments { get; set; } = new List<Payment>();

        /// <summary>
        /// Items refunded in part, with the quantity refunded of each.
        /// </summary>
        public Tuple<SaleItem, decimal>[] PartialRefundedItems { get; set; }

        /// <summary>
        /// Why the last submit of this sale failed, and the API's error code for it.
        /// </summary>
        public string FailReason { get; set; }
        public int FailCode { get; set; }

        public string Date { get; set; } = DateTime.Now.ToString();

        /// <summary>The payment a refund of this sale went back by.</summary>
        public Payment RefundPayment { get; set; }

        public Customer Customer => GetCustomerUnsafe();

        public decimal Change => Payments.Sum(p => p.Change);

        /// <summary>Fills in this point as the sale's point, for a sale started here.</summary>
        public Sale LoadCurrentRegisterDetails()
        {
            MachineName = Legacy.BusinessLogic.Settings.LocalSettings.Values.PointName;
            PointId = Helpers.MachineId.Get().ToString();
            return this;
        }

        /// <summary>Posts the sale through the XML API and keeps the ID it is given; an admin key posts for the account.</summary>
        public void Submit(string accessKey, string staffId, bool keyIsAdmin) =>
            Submit(accessKey, int.TryParse(staffId, out var id) ? id : (int?)null, keyIsAdmin);

        public void Submit(string accessKey, int? staffId, bool keyIsAdmin = false)
        {
            ID = StaffApiFunctions.PostSale(accessKey, keyIsAdmin ? null : staffId, this);
        }

        /// <summary>Whether two copies are the same sale: the same recall id, or else the same ID.</summary>
        public static bool Match(Sale a, Sale b) =>
            a.RecallId.HasValue || b.RecallId.HasValue ? a.RecallId == b.RecallId : a.ID == b.ID;

        public void SetItems(List<SaleItem> items) => Items = items;

        public void SetPayments(List<Payment> payments) => Payments = payments;

        /// <summary>
        /// The customer from the local customer list; null when the sale has none or the list does not hold it.
        /// </summary>
        public Customer GetCustomerUnsafe() => CustomerId == null ? null : CustomerSync.LookupCustomer(CustomerId.Value);

        public bool HasNonAccountPayments => Payments.Any(p => p.Type != "account");

        /// <summary>
        /// A recall id that no other till makes: the first eight bytes of a new GUID, kept positive.
        /// </summary>
        public static long GenerateRecallId() => BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0) & long.MaxValue;

        public void EnsureRecalId()
        {
            if (RecallId == null)
                RecallId = GenerateRecallId();
        }
    }
}

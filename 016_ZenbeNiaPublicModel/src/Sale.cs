/*
 * A sale record that holds its items and payments as arrays, links to customer, staff, table and
 * store, and keeps a Settings int that is read as SaleSettings flags. The add and remove methods
 * replace the arrays with new copies instead of changing them in place, and AddItem, RemoveItem
 * and AddPayment treat a null array as empty. CreateNew builds an empty sale, and EnsureRecallId
 * assigns a number built from elapsed seconds and a random digit once and then keeps it.
 */
using ZenbeNia.Public.Model.Time;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Public.Model
{
    public class Sale
    {
        /// <summary>
        /// Shared by all sales and seeded from the current millisecond, so only 1000 different
        /// seeds are possible.
        /// </summary>
        private static readonly Random Random = new Random(DateTime.UtcNow.Millisecond);

        public long? Id { get; set; }
        public long? RecallId { get; set; }
        public UtcDateTime Opened { get; set; }
        public UtcDateTime Completed { get; set; }
        public SaleItem[] Items { get; set; }
        public Payment[] Payments { get; set; }
        public int? CustomerId { get; set; }
        public int? StaffId { get; set; }
        public int? TableId { get; set; }
        public string Notes { get; set; }
        public byte? Guests { get; set; }
        [Obsolete] public decimal? CashOut { get; set; }
        public string MachineName { get; set; }
        public bool IsRefunded { get; set; }
        public decimal DiscountPercent { get; set; }
        [Obsolete] public decimal Change { get; set; }
        public string EmailReceipt { get; set; }
        public bool Ecommerce { get; set; }
        public int? StoreId { get; set; }
        public Guid PointId { get; set; }
        public byte? OrderNumber { get; set; }
        public int Settings { get; set; }
        public string ConnectionId { get; set; } = string.Empty;
        public string ConnectionQrUrl { get; set; } = string.Empty;
        public bool isConnectionAuthorized { get; set; }
        public string PaymentRequestId { get; set; } = string.Empty;
        public string PaymentRequestQrUrl { get; set; } = string.Empty;
        public long FinalAmount { get; set; }

        public void AddItem(SaleItem saleItem)
        {
            // Copies the current items into a list, appends the new one and stores a new array, so
            // earlier references to Items keep the old contents.
            Items = new List<SaleItem>(Items ?? Array.Empty<SaleItem>()) { saleItem }.ToArray();
        }
        public bool GetSetting(SaleSettings setting)
        {
            return ((SaleSettings)Settings).HasFlag(setting);
        }
        public void SetSetting(SaleSettings setting, bool value)
        {
            var settings = (SaleSettings)Settings;
            if (value)
                settings |= setting;
            else
                settings &= ~setting;
            Settings = (int)settings;
        }
        /// <summary>
        /// List.Remove uses Equals, which SaleItem does not override, so only the same instance is
        /// removed and only its first occurrence; a null Items becomes an empty array.
        /// </summary>
        public void RemoveItem(SaleItem saleItem)
        {
            var list = new List<SaleItem>(Items ?? Array.Empty<SaleItem>());
            list.Remove(saleItem);
            Items = list.ToArray();
        }
        public void AddPayment(Payment payment)
        {
            Payments = new List<Payment>(Payments ?? Array.Empty<Payment>()) { payment }.ToArray();
        }
        public void RemovePayment(Payment payment)
        {
            // Returns without changes when the payment is absent, so a null Payments stays null.
            if (Payments == null || Payments.Length == 0 || !Payments.Contains(payment))
                return;
            var list = new List<Payment>(Payments);
            list.Remove(payment);
            Payments = list.ToArray();
        }

        public int[] GetItemsIds()
        {
            // Ids are made distinct, so two lines of the same product yield one id.
            if (Items != null)
                return Items.Select(p => p.ProductId).Distinct().ToArray();
            else
                return Array.Empty<int>();
        }

        /// <summary>
        /// A store id equal to the main store's id is stored as a null StoreId, and a null machine
        /// name becomes a fixed default label.
        /// </summary>
        public static Sale CreateNew(string machineName, int? storeId, int? staffId, Guid pointId)
        {
            return new Sale
            {
                Items = Array.Empty<SaleItem>(),
                Payments = Array.Empty<Payment>(),
                MachineName = machineName ?? "Point #1",
                StoreId = storeId == Store.MainStore.Id ? null : storeId,
                StaffId = staffId,
                PointId = pointId
            };
        }

        public void EnsureRecallId()
        {
            if (RecallId.HasValue)
                return;

            RecallId = GenerateRecallId();
        }

        /// <summary>
        /// Whole seconds since a fixed epoch with one digit from 0 to 8 appended, because Next
        /// excludes its upper bound; e.g. 400000000 seconds and digit 7 give 4000000007.
        /// </summary>
        public static long GenerateRecallId()
        {
            var utc = (long)(DateTime.UtcNow - new DateTime(2010, 1, 1, 1, 1, 1)).TotalSeconds;
            var r = Sale.Random.Next(0, 9);

            return long.Parse(utc + r.ToString());
        }
    }
}

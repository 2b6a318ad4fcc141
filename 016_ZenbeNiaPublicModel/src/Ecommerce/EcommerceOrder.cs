/*
 * An online order entity tied to a sale, holding its state, shipping choice and destination, and
 * optional schedule and table. Helpers format the schedule and decide whether the order is a
 * pickup and whether it can be rescheduled.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    using System;

    public class EcommerceOrder : EntityBase
    {
        public EcommerceOrder(int id) : base(id)
        {
        }

        public long SaleId { get; set; }
        public DateTime CreatedUtc { get; set; }
        public EcommerceOrderState State { get; set; }
        public int? ShippingMethodId { get; set; }
        public int[] ShippingAddons { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingPhone { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingSuburb { get; set; }
        public string ShippingPostCode { get; set; }
        public string ShippingFirstName { get; set; }
        public string ShippingLastName { get; set; }
        public string ShippingEmail { get; set; }
        public string Key { get; set; }
        public DateTime? ShippingScheduled { get; set; }
        public bool Synced { get; set; }
        public int? TableId { get; set; }
        public string Details { get; set; }
        public bool OrderIsPaid { get; set; }
        /// <summary>
        /// Returns an empty string when nothing is scheduled. A time of exactly 00:00:00 prints as
        /// the date alone, while 14:30 prints the date followed by 02:30 and the PM designator. The
        /// "/" separator and the AM/PM text come from the current culture.
        /// </summary>
        public string ShippingScheduledToString()
        {
            if (ShippingScheduled == null)
            {
                return string.Empty;
            }

            if (ShippingScheduled.Value.Hour == 0 &&
                ShippingScheduled.Value.Minute == 0 &&
                ShippingScheduled.Value.Second == 0)
            {
                return ShippingScheduled.Value.ToString("dd/MM/yyyy");
            }

            return ShippingScheduled.Value.ToString("dd/MM/yyyy hh:mm tt");
        }
        /// <summary>
        /// Compares the shipping method id with the fixed in-store pickup product id, and a null
        /// ShippingMethodId never matches.
        /// </summary>
        public bool IsInStorePickup()
        {
            return ShippingMethodId == Product.EcommerceInStorePickup.Id;
        }
        /// <summary>
        /// Only scheduled orders can be rescheduled, and not when cancelled, complete or rejected;
        /// any other state qualifies.
        /// </summary>
        public bool CanReschedule()
        {
            return ShippingScheduled.HasValue &&
                   State != EcommerceOrderState.Cancelled &&
                   State != EcommerceOrderState.Complete &&
                   State != EcommerceOrderState.Rejected;
        }
    }
}

/*
 * Plain data holders for a take-away order and an e-commerce order. EcommerceOrder adds two
 * helpers: one formats the scheduled shipping time and one tells whether the shipping method is
 * in-store pickup.
 */
using System;
using ZenbeNia.Api;
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia
{
    public class TakeAwayDetails
    {
        public string CustomerPhone { get; set; }
        public string CustomerName { get; set; }
        public int? OrderNumber { get; set; }
        public string DeliveryService { get; set; }
        public long? Id { get; set; }
        public DateTime? Added { get; set; }
    }

    public class EcommerceOrder
    {
        public int Id { get; set; }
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
        public DateTime? ShippingScheduled { get; set; }
        public string Details { get; set; }
        public bool OrderIsPaid { get; set; }

        /// <summary>
        /// Returns an empty string when nothing is scheduled. A time of exactly 00:00:00 prints
        /// only day/month/year, and any other time adds a 12-hour clock, so 14:30 prints as 02:30
        /// with PM. The current culture supplies the date separator and the AM/PM text.
        /// </summary>
        public string ShippingScheduledToString()
        {
            if (!ShippingScheduled.HasValue)
                return string.Empty;
            if (ShippingScheduled.Value.Hour == 0 && ShippingScheduled.Value.Minute == 0 &&
                ShippingScheduled.Value.Second == 0)
                return ShippingScheduled.Value.ToString("dd/MM/yyyy");
            return ShippingScheduled.Value.ToString("dd/MM/yyyy hh:mm tt");
        }

        /// <summary>
        /// Compares against the ID of the built-in in-store pickup product; a null ShippingMethodId
        /// never matches.
        /// </summary>
        public bool IsInStorePickup()
        {
            return ShippingMethodId == Product.EcommerceInStorePickup.ID;
        }
    }
}

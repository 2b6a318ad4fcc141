/*
 * Result shapes for order syncing. The first carries the orders themselves and the second only a
 * count of new ones. Both repeat the pickup settings and the shipping method ids.
 * EcommerceOrdersResult pairs an order array with a separate count.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class EcommerceSyncResult
    {
        public EcommerceOrder[] Orders { get; set; }
        public bool InStorePickup { get; set; }
        public int InStorePickupWaitTime { get; set; }
        public ShippingMethodScheduling InStorePickupSchedule { get; set; }
        public int[] ShippingMethods { get; set; }
    }

    public class EcommerceSyncResult2
    {
        public int New { get; set; }
        public bool InStorePickup { get; set; }
        public int InStorePickupWaitTime { get; set; }
        public ShippingMethodScheduling InStorePickupSchedule { get; set; }
        public int[] ShippingMethods { get; set; }
    }

    public class EcommerceOrdersResult
    {
        public EcommerceOrder[] Orders { get; set; }
        public int Count { get; set; }
    }
}

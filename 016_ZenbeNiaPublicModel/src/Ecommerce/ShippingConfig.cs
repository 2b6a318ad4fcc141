/*
 * Shipping settings: in-store pickup with its wait time and schedule, plus lists of shipping
 * method and addon ids. GetInStorePickupProduct turns the pickup settings into a Product marked as
 * a shipping method.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class ShippingConfig
    {
        public bool InStorePickup { get; set; }
        public int InStorePickupWaitTime { get; set; } = 20;
        public ShippingMethodScheduling InStorePickupSchedule { get; set; }

        public int[] Methods { get; set; } = new int[] { };
        public int[] Addons { get; set; } = new int[] { };

        public bool HasShippingMethods()
        {
            return Methods != null &&
                   Methods.Length > 0;
        }

        /// <summary>
        /// Builds the product from the fixed pickup id and name, sets its shipping method setting
        /// and copies the schedule. The wait time, 20 by default, is applied only when scheduling
        /// is InsideBusinessHours.
        /// </summary>
        public Product GetInStorePickupProduct()
        {
            var product = new Product(Product.EcommerceInStorePickup.Id)
            {
                Name = Product.EcommerceInStorePickup.Name
            };

            product.SetSetting(Product.ProductSettings.ShippingMethod, true);
            product.SetShippingMethodScheduling(InStorePickupSchedule);

            if (product.GetShippingMethodScheduling() == ShippingMethodScheduling.InsideBusinessHours)
            {
                product.SetScheduledWaitTime(InStorePickupWaitTime);
            }

            return product;
        }

        /// <summary>
        /// True when pickup is the sole option: pickup is on and no shipping methods are listed,
        /// with null counting as none.
        /// </summary>
        public bool CanOnlyPickup()
        {
            return (Methods == null || Methods.Length == 0) &&
                    InStorePickup;
        }
        /// <summary>
        /// Same test as CanOnlyPickup, plus the condition that pickup scheduling is None.
        /// </summary>
        public bool CanOnlyPickupUnscheduled()
        {
            return (Methods == null || Methods.Length == 0) &&
                    InStorePickup && InStorePickupSchedule == ShippingMethodScheduling.None;
        }
    }
}

/*
 * Customer access switches for the online store. Each defaults to true, so a new config allows
 * everything.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class CustomersConfig
    {
        public bool AllowRegistration { get; set; } = true;
        public bool GuestPricesVisible { get; set; } = true;
        public bool GuestViewProducts { get; set; } = true;
        public bool AllowGuestCheckout { get; set; } = true;
    }
}

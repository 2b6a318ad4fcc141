
/*
 * Gathers the online store's settings into one object, with one config class per section. Every
 * section except Notes is created on construction, so a fresh instance has no other null section.
 * HasPaymentMethod and HasShippingMethod read the Payment and Shipping sections. They tell whether
 * checkout offers at least one way to pay and one way to receive goods.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class EcommerceConfig
    {
        public bool Online { get; set; } = true;

        public ProductConfig Products { get; set; } = new ProductConfig();
        public EcommerceSignInConfig SignIn { get; set; } = new EcommerceSignInConfig();
        public CustomersConfig Customers { get; set; } = new CustomersConfig();
        public HomePageConfig HomePage { get; set; } = new HomePageConfig();
        public ProductBookingConfig ProductBooking { get; set; } = new ProductBookingConfig();
        public StaffBookingConfig StaffBooking { get; set; } = new StaffBookingConfig();
        public NavigationConfig Navigation { get; set; } = new NavigationConfig();
        public ShippingConfig Shipping { get; set; } = new ShippingConfig();
        public PaymentConfig Payment { get; set; } = new PaymentConfig();
        public LanguageConfig Language { get; set; } = new LanguageConfig();
        public OrdersConfig Orders { get; set; } = new OrdersConfig();
        public TemplateConfig Template { get; set; } = new TemplateConfig();
        public ContactConfig Contact { get; set; } = new ContactConfig();
        public MyMealConfig MyMeal { get; set; } = new MyMealConfig();
        public string CustomStyle { get; set; }
        public string FaviconUrl { get; set; }
        public string LogoUrl { get; set; }
        public string GoogleAnalytics { get; set; }
        public string Javascript { get; set; }
        public EcommerceNotesSettings Notes { get; set; }
        public bool StoresEnabled { get; set; }
        public int[] StoreIds { get; set; }
        public bool AdvancedSeo { get; set; }

        /// <summary>
        /// Returns true on the first usable option: in-store payment together with in-store pickup,
        /// or both credential strings for PayPal, Windcave or Stripe. For example, PayPal with a
        /// client id but an empty secret does not count. The credential checks match
        /// PaymentConfig's IsPayPalConfigured, IsWindcaveConfigured and IsStripeConfigured.
        /// </summary>
        public bool HasPaymentMethod()
        {
            // Must be able to pickup in-store to allow in-store payment
            if (Payment.InStorePayment && Shipping.InStorePickup)
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Payment.PayPalClientId) && !string.IsNullOrEmpty(Payment.PayPalSecret))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Payment.WindcaveUsername) && !string.IsNullOrEmpty(Payment.WindcavePassword))
            {
                return true;
            }

            if (!string.IsNullOrEmpty(Payment.StripePublishKey) && !string.IsNullOrEmpty(Payment.StripeSecretKey))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when in-store pickup is on or at least one shipping method id is listed, and a null
        /// Methods array counts as none. It reads the same fields as
        /// ShippingConfig.HasShippingMethods, with pickup added.
        /// </summary>
        public bool HasShippingMethod()
        {
            return Shipping.InStorePickup ||
                   (Shipping.Methods != null && Shipping.Methods.Length > 0);
        }
    }
}

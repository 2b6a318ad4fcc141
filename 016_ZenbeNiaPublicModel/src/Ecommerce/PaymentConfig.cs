/*
 * Online payment settings: in-store payment switches, credentials for PayPal, Windcave and Stripe,
 * and an optional surcharge per method. Each Is…Configured check needs both of its credential
 * strings non-empty. StripeAccountId and PayPalSandbox play no part in these checks.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class PaymentConfig
    {
        public bool InStorePayment { get; set; }
        public bool GuestInStorePayment { get; set; }

        public string PayPalClientId { get; set; }
        public string PayPalSecret { get; set; }
        public bool PayPalSandbox { get; set; }

        public string WindcaveUsername { get; set; }
        public string WindcavePassword { get; set; }

        public string StripePublishKey { get; set; }
        public string StripeSecretKey { get; set; }
        public string StripeAccountId { get; set; }

        public bool IsWindcaveConfigured()
        {
            return
                !string.IsNullOrEmpty(WindcaveUsername) &&
                !string.IsNullOrEmpty(WindcavePassword);
        }

        public bool IsPayPalConfigured()
        {
            return
                !string.IsNullOrEmpty(PayPalClientId) &&
                !string.IsNullOrEmpty(PayPalSecret);
        }

        public bool IsStripeConfigured()
        {
            return
                    !string.IsNullOrEmpty(StripePublishKey) &&
                    !string.IsNullOrEmpty(StripeSecretKey);
        }

        #region Surcharge
        /// <summary>
        /// Nullable integers, so an unset surcharge stays distinct from zero.
        /// </summary>
        public int? InStorePaymentSurcharge { get; set; }
        public int? PayPalSurcharge { get; set; }
        public int? WindcaveSurcharge { get; set; }
        public int? StripeSurcharge { get; set; }
        #endregion Surcharge

    }
}

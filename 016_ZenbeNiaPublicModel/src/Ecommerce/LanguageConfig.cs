/*
 * Holds storefront label text and customer email wording that a store may override, with default
 * email texts kept as constants. GetValue reads a property chosen by a lambda. Its two-argument
 * form falls back to a given default when the value is empty, so a property can be paired with its
 * matching constant, such as CustomerEmailNew with CustomerEmailNewDefault.
 */
using System;
using System.Linq.Expressions;

namespace ZenbeNia.Public.Model.Ecommerce
{
    public class LanguageConfig
    {
        // Email templates - customer
        public const string CustomerEmailNewDefault = "Your order has been received";
        public const string CustomerEmailRejectedDefault = "Your order has been rejected";
        public const string CustomerEmailAcceptedDefault = "Your order has been accepted";
        public const string CustomerEmailCompletedDefault = "Your order has been completed";
        public const string CustomerEmailReadyForPickupDefault = "Your order is ready for pick up";
        public const string CustomerEmailShippedDefault = "Your order has been shipped";
        public const string CustomerEmailRescheduledDefault = "Your order ETA has been updated. Please see the new ETA below";
        
        // Booking templates - customer
        public const string BookingEmailNewDefault = "Your booking has been received";
        public const string BookingEmailRejectedDefault = "Your booking has been rejected";
        public const string BookingEmailAcceptedDefault = "Your booking has been accepted";

        public string Categories { get; set; }
        public string Products { get; set; }
        public string Home { get; set; }
        public string AllProducts { get; set; }
        public string Cart { get; set; }
        public string ShoppingCart { get; set; }
        public string ShippingMethod { get; set; }
        public string ShippingTo { get; set; }

        // Emails sent to customer
        public string CustomerEmailNew { get; set; }
        public string CustomerEmailRejected { get; set; }
        public string CustomerEmailAccepted { get; set; }
        public string CustomerEmailCompleted { get; set; }
        public string CustomerEmailReadyForPickup { get; set; }
        public string CustomerEmailShipped { get; set; }
        public string CustomerEmailRescheduled { get; set; }
        
        // Booking emails sent to customer
        public string BookingEmailNew { get; set; }
        public string BookingEmailRejected { get; set; }
        public string BookingEmailAccepted { get; set; }

        /// <summary>
        /// Get the value of a field
        /// </summary>
        public string GetValue(Expression<Func<LanguageConfig, string>> config)
        {
            var action = config.Compile();

            return action.Invoke(this);
        }
        /// <summary>
        /// Returns the selected value unless it is null or empty. For example, with
        /// CustomerEmailNew set to "" and CustomerEmailNewDefault passed, the default text comes
        /// back. A whitespace-only value is returned as is.
        /// </summary>
        public string GetValue(Expression<Func<LanguageConfig, string>> config, string defaultValue)
        {
            var value = GetValue(config);

            if (!string.IsNullOrEmpty(value))
            {
                return value;
            }

            return defaultValue;
        }
    }
}

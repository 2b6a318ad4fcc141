/*
 * Order handling settings: the default state, which customer notifications are enabled, addresses
 * for new-order emails, and a reply-to address with a fallback.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class OrdersConfig
    {
        public const string ReplyToDefault = "no-reply@shop.example";

        public EcommerceOrderState DefaultState { get; set; }
        public CustomerOrderNotifications CustomerNotifications 
        { 
            get; 
            set; 
        } = CustomerOrderNotifications.New 
            | CustomerOrderNotifications.Accepted
            | CustomerOrderNotifications.Rejected
            | CustomerOrderNotifications.ReadyForPickup
            | CustomerOrderNotifications.Shipped
            | CustomerOrderNotifications.Reschedule;

        public string[] EmailNewOrders { get; set; } = new string[] { };
        public string ReplyTo { get; set; }
        /// <summary>
        /// Returns ReplyTo, or ReplyToDefault when ReplyTo is null or empty. Whitespace-only values
        /// are returned unchanged.
        /// </summary>
        public string GetReplyToEmail()
        {
            if (string.IsNullOrEmpty(ReplyTo))
            {
                return ReplyToDefault;
            }

            return ReplyTo;
        }
    }
}

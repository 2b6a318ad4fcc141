/*
 * Turns order states into display labels. StateToString gives customer-facing wording, while
 * AdminStateToString keeps the enum names except for ReadyForPickup.
 */
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.Logic.Ecommerce
{
    public static class StringConversions
    {
                public static string StateToString(EcommerceOrderState state)
        {
            switch (state)
            {
                case EcommerceOrderState.New: return "Order Placed";
                case EcommerceOrderState.Accepted: return "Accepted";
                case EcommerceOrderState.Rejected: return "Rejected";
                case EcommerceOrderState.Complete: return "Completed";
                case EcommerceOrderState.Shipped: return "Shipped";
                case EcommerceOrderState.ReadyForPickup: return "Ready For Pick Up";
                default:
                    // States without a label here fall back to the enum name.
                    return state.ToString();
            }
        }

        /// <summary>
        /// Unlike StateToString, New stays "New" here instead of "Order Placed", and only
        /// ReadyForPickup gets spaced wording.
        /// </summary>
        public static string AdminStateToString(this EcommerceOrderState state)
        {
            if (state == EcommerceOrderState.ReadyForPickup)
            {
                return "Ready For Pick Up";
            }

            return state.ToString();
        }
    }
}

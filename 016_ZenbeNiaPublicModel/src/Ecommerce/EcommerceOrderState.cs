/*
 * States of an online order; the numbers put Rejected at 1, before Accepted at 2.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public enum EcommerceOrderState
    {
        New = 0,
        Rejected = 1,
        Accepted = 2,
        Complete = 3,
        ReadyForPickup = 4,
        Shipped = 5,
        Cancelled = 6,
    }
}

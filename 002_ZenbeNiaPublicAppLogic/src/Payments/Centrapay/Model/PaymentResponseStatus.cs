/*
 * Payment states with fixed values 0 to 4; Unknown is 3, not last.
 */
namespace ZenbeNia.Public.AppLogic.Payments.Centrapay.Model
{
    public enum PaymentResponseStatus
    {
        New = 0,
        Expired = 1,
        Paid = 2,
        Unknown = 3,
        Cancelled = 4
    }
}

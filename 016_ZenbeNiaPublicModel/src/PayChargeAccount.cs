/*
 * A payment toward a customer's charge account covering the listed sale ids, with the type
 * defaulting to Unspecified.
 */
namespace ZenbeNia.Public.Model
{
    public class PayChargeAccount
    {
        public int CustomerId { get; set; }
        public decimal Amount { get; set; }
        public long[] SaleIds { get; set; }
        public PaymentType PaymentType { get; set; } = PaymentType.Unspecified;
    }
}

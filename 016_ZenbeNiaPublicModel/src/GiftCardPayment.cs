/*
 * An amount to pay with the gift card given by its number.
 */
namespace ZenbeNia.Public.Model
{
    public class GiftCardPayment
    {
        public decimal Amount { get; set; }
        public string GiftCardNumber { get; set; }
    }
}

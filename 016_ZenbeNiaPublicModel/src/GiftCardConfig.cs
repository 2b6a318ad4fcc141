/*
 * Gift card expiry switch, with validity defaulting to 365 days.
 */
namespace ZenbeNia.Public.Model
{
    public class GiftCardConfig
    {
        public bool EnableGiftCardExpiry { get; set; }
        public int GiftCardDaysValidFor { get; set; } = 365;
    }
}

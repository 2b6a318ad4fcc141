/*
 * Whether a gift card is spent (0) or created (1).
 */
namespace ZenbeNia.Public.Model
{
    public enum GiftCardAction
    {
        Spend = 0,
        Create = 1
    }
}

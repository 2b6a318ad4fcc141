/*
 * Stages of handling a gift card, numbered 0 to 2.
 */
namespace ZenbeNia.Public.Model
{
    public enum GiftCardOperation
    {
        FirstTime = 0,
        Scan = 1,
        PrintAndEmail = 2
    }
}

/*
 * Two dining choices, DineIn as 0 and TakeAway as 1.
 */
namespace ZenbeNia.Legacy.BusinessLogic.TakeAway
{
    public enum DiningChoice
    {
        DineIn,
        TakeAway
    }
}

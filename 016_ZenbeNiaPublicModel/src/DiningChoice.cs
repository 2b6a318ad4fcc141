/*
 * Where an order is eaten: DineIn is 0 and TakeAway is 1.
 */
namespace ZenbeNia.Public.Model
{
    public enum DiningChoice
    {
        DineIn = 0,
        TakeAway = 1
    }
}

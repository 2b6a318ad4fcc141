/*
 * Charge account time limits, counted from None at 0, and one customer revenue type numbered 1.
 */
namespace ZenbeNia.Public.Model
{
    public enum ChargeAccountTimeLimit
    {
        None = 0,
        Day,
        Week,
        Month
    }
    
    public enum CustomerRevenueType
    {
        NonRevenue=1
    }
}

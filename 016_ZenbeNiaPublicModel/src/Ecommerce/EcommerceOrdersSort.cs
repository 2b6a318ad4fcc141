/*
 * Sort orders for online orders, by date or by scheduled time, either way.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public enum EcommerceOrdersSort
    {
        DateDesc = 0,
        DateAsc = 1,
        ScheduledDesc = 2,
        ScheduledAsc = 3
    }
}

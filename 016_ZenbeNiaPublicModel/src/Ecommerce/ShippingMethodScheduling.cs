/*
 * How a shipping method's time is scheduled, from None at 0 to CalendarDate at 3.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public enum ShippingMethodScheduling
    {
        None = 0,
        InsideBusinessHours = 1,
        InsideBusinessDays = 2,
        CalendarDate = 3
    }
}

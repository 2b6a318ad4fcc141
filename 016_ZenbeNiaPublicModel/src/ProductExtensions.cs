/*
 * Extension methods that keep shipping scheduling and surcharge data in existing Product fields.
 * The scheduling choice lives in three Product setting flags. The wait time, surcharge percent and
 * surcharge price reuse the Wholesale and Retail fields. Setters and getters must be used in
 * matching pairs, because the same Wholesale value is read back either as minutes or as a percent.
 */
using ZenbeNia.Public.Model.Ecommerce;

namespace ZenbeNia.Public.Model
{
    public static class ProductExtensions
    {
        /// <summary>
        /// Clears all three scheduling flags and then sets at most the one that matches the choice,
        /// so no more than one stays set; None leaves all three cleared.
        /// </summary>
        public static void SetShippingMethodScheduling(this Product product, ShippingMethodScheduling scheduling)
        {
            product.SetSetting(Product.ProductSettings.ShippingScheduledInsideBusinessHours, false);
            product.SetSetting(Product.ProductSettings.ShippingScheduledInsideBusinessDays, false);
            product.SetSetting(Product.ProductSettings.ShippingScheduledCalendarDate, false);

            product.SetSetting(Product.ProductSettings.ShippingScheduledInsideBusinessHours, scheduling == ShippingMethodScheduling.InsideBusinessHours);
            product.SetSetting(Product.ProductSettings.ShippingScheduledInsideBusinessDays, scheduling == ShippingMethodScheduling.InsideBusinessDays);
            product.SetSetting(Product.ProductSettings.ShippingScheduledCalendarDate, scheduling == ShippingMethodScheduling.CalendarDate);
        }
        /// <summary>
        /// Checks the flags in a fixed order, so if more than one were set, InsideBusinessHours
        /// wins over InsideBusinessDays, which wins over CalendarDate.
        /// </summary>
        public static ShippingMethodScheduling GetShippingMethodScheduling(this Product product)
        {
            if (product.HasSetting(Product.ProductSettings.ShippingScheduledInsideBusinessHours)) return ShippingMethodScheduling.InsideBusinessHours;
            if (product.HasSetting(Product.ProductSettings.ShippingScheduledInsideBusinessDays)) return ShippingMethodScheduling.InsideBusinessDays;
            if (product.HasSetting(Product.ProductSettings.ShippingScheduledCalendarDate)) return ShippingMethodScheduling.CalendarDate;

            return ShippingMethodScheduling.None;
        }
        public static bool ShippingMethodIsScheduled(this Product product)
        {
            if (product.HasSetting(Product.ProductSettings.ShippingScheduledInsideBusinessHours) ||
                product.HasSetting(Product.ProductSettings.ShippingScheduledInsideBusinessDays) ||
                product.HasSetting(Product.ProductSettings.ShippingScheduledCalendarDate)) return true;

            return false;
        }
        /// <summary>
        /// Day-based and calendar scheduling give a date-only pattern; business-hours scheduling
        /// and unscheduled products both get a date with 12-hour time and an AM/PM marker.
        /// </summary>
        public static string ScheduledShippingMethodDateFormat(this Product product)
        {
            if (product.HasSetting(Product.ProductSettings.ShippingScheduledInsideBusinessDays) ||
                product.HasSetting(Product.ProductSettings.ShippingScheduledCalendarDate)) return "dd/MM/yyyy";

            return "dd/MM/yyyy hh:mm tt";
        }

        public static void SetScheduledWaitTime(this Product product, int minutes)
        {
            product.Wholesale = minutes;
        }
        /// <summary>
        /// The decimal-to-int cast truncates toward zero, so a stored 12.7 returns 12.
        /// </summary>
        public static int GetScheduledWaitTime(this Product product)
        {
            return (int)product.Wholesale;
        }

        public static decimal GetSurcharcePrice(this Product product)
        {
            return product.Retail;
        }
        public static decimal GetSurcharcePercent(this Product product)
        {
            return product.Wholesale;
        }
        public static void SetSurcharcePrice(this Product product, decimal price)
        {
            product.Retail = price;
        }
        public static void SetSurcharcePercent(this Product product, decimal percent)
        {
            product.Wholesale = percent;
        }
    }
}

/*
 * Converts UTC model times to local time and gives a sale's time, falling back to now when the
 * sale has no completion time.
 */
using System;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    public static class DateTimeExtensions
    {
        public static LocalDateTime ToLocalTime(this UtcDateTime utc)
        {
            return utc == null ? null : new LocalDateTime(utc.Value.ToLocalTime());
        }

        public static DateTime ToLocalTimeUnsafe(this DateTime utc)
        {
            // Applies today's local offset rather than the offset at utc itself, and the two
            // differ across a daylight-saving change.
            var serverCurrentTime = utc + TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            return serverCurrentTime;
        }

        public static LocalDateTime GetSaleTime(this Sale sale)
        {
            return sale.Completed == null ? new LocalDateTime(DateTime.Now) : sale.Completed.ToLocalTime();
        }
    }
}

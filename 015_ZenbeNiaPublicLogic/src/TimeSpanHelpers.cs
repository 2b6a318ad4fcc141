/*
 * Formats a TimeSpan as a compact label in minutes, hours or days, picking the unit from its total
 * size.
 */
using System;
using System.Net.Http;

namespace ZenbeNia.Public.Logic
{
    public static class TimeSpanHelpers
    {
        public static string ToShortString(this TimeSpan ts)
        {
            // Negative spans always take this branch; minutes are rounded to a whole number, so
            // 59.7 minutes gives "60m".
            if (ts.TotalMinutes < 60.0)
            {
                return string.Format("{0}m", Math.Round(ts.TotalMinutes));
            }

            if (ts.TotalHours < 24.0)
            {
                return ToShortStringLt24h(ts);
            }

            return ToShortStringDays(ts);
        }

        private static string ToShortStringDays(TimeSpan ts)
        {
            // Seconds are ignored: 3 days 0h 0m gives "3d", 1 day 5 hours gives "1d 5h", and 1 day
            // 30 minutes gives "1d 0h 30m".
            if (ts.Hours == 0 && ts.Minutes == 0)
            {
                return string.Format("{0}d", Math.Round(ts.TotalDays));
            }

            if (ts.Hours != 0 && ts.Minutes == 0)
            {
                return string.Format("{0}d {1}h", ts.Days, ts.Hours);
            }

            return string.Format("{0}d {1}h {2}m", ts.Days, ts.Hours, ts.Minutes);
        }

        private static string ToShortStringLt24h(TimeSpan ts)
        {
            if (ts.Minutes == 0)
            {
                return string.Format("{0}h", Math.Round(ts.TotalHours));
            }

            return string.Format("{0}h {1}m", ts.Hours, ts.Minutes);
        }
    }
}

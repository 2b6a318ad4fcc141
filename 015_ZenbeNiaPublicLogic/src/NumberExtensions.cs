/*
 * Converts strings to int or long, returning null or a caller-chosen default when parsing fails.
 * It also picks a singular or plural word for a count, and the int and long Pluralise overloads
 * share one long-based helper.
 */
namespace ZenbeNia.Public.Logic
{
    public static class NumberExtensions
    {
        public static int? ToInt(this string value)
        {
            int result;
            if (int.TryParse(value, out result))
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// A null, empty, non-numeric or out-of-range string fails TryParse, so defaultValue is
        /// returned. A string that parses as 0 keeps 0.
        /// </summary>
        public static int ToIntSafe(this string value, int defaultValue = 0)
        {
            return value.ToInt() ?? defaultValue;
        }

        public static long? ToLong(this string value)
        {
            long result;
            if (long.TryParse(value, out result))
            {
                return result;
            }

            return null;
        }

        public static long ToLongSafe(this string value, long defaultValue = 0)
        {
            return value.ToLong() ?? defaultValue;
        }

        public static string Pluralise(this int value, string verbPrefix = "", bool prefixWithValue = false)
        {
            return ActualPluralise(value, verbPrefix, prefixWithValue);
        }

        public static string Pluralise(this long value, string verbPrefix = "", bool prefixWithValue = false)
        {
            return ActualPluralise(value, verbPrefix, prefixWithValue);
        }

        /// <summary>
        /// Only a value of exactly 1 is singular, so 0, negative and larger counts all get "s"
        /// appended. For example, Pluralise(2, "item", true) returns "2 items" and Pluralise(1,
        /// "item") returns "item".
        /// </summary>
        private static string ActualPluralise(long value, string verbPrefix, bool prefixWithValue)
        {
            if (prefixWithValue)
            {
                if (value == 1)
                {
                    return value + " " + verbPrefix;
                }
                return value + " " + verbPrefix + "s";
            }
            if (value == 1)
            {
                return verbPrefix;
            }
            return verbPrefix + "s";
        }
    }
}

/*
 * Converts between decimal currency values and integer counts of hundredths, in both directions,
 * for int, long and string inputs.
 */
using System;

namespace ZenbeNia.Eftpos
{
    public static class AmountHelpers
    {
        public static int DecimalToAmount(decimal amount)
        {
            // Math.Floor rounds toward negative infinity: 12.345 becomes 1234.5 and then 1234, and
            // -1.005 becomes -100.5 and then -101.
            return (int)Math.Floor(amount * 100);
        }

        public static decimal AmountToDecimal(string amount)
        {
            // Null or empty text yields 0; any other text must parse as an int, or int.Parse
            // throws.
            if (String.IsNullOrEmpty(amount))
            {
                return 0;
            }
            return AmountToDecimal(int.Parse(amount));
        }

        public static decimal AmountToDecimal(int amount)
        {
            return (decimal)amount / 100;
        }

        public static decimal? AmountToDecimal(int? amount)
        {
            if (amount == null)
            {
                return null;
            }
            return (decimal)amount.Value / 100;
        }

        public static decimal AmountToDecimal(long amount)
        {
            return (decimal)amount / 100;
        }

        public static long DecimalToAmountLong(decimal amount)
        {
            return (long)Math.Floor(amount * 100);
        }
    }
}

/*
 * Converts money between decimal units and whole-cent integers or strings: the Decimal* methods
 * scale by 100 and floor, and the AmountToDecimal overloads divide by 100m.
 */
using System;

namespace ZenbeNia.Eftpos.Helpers
{
    public static class AmountHelpers
    {
        /// <summary>
        /// Floors rather than rounds, so 12.349m gives 1234 and -1.005m gives -101. A value whose
        /// cents fall outside the int range makes the cast throw OverflowException.
        /// </summary>
        public static int DecimalToAmount(this decimal amount)
        {
            return (int)Math.Floor(amount * 100);
        }

        public static string DecimalToAmountString(this decimal amount)
        {
            return amount.DecimalToAmount().ToString();
        }

        public static decimal AmountToDecimal(this string amount)
        {
            // Null or empty text reads as zero; any other text that is not an integer makes
            // int.Parse throw.
            if (string.IsNullOrEmpty(amount)) return 0;
            return AmountToDecimal(int.Parse(amount));
        }

        /// <summary>
        /// int to decimal
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static decimal AmountToDecimal(this int amount)
        {
            return amount / 100m;
        }

        /// <summary>
        /// nullable int to nullable decimal
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static decimal? AmountToDecimal(this int? amount)
        {
            if (amount == null) return null;

            return amount.Value / 100m;
        }

        /// <summary>
        /// long to decimal
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static decimal AmountToDecimal(this long amount)
        {
            return amount / 100m;
        }

        /// <summary>
        /// Uses the same floor-then-cast as DecimalToAmount, but into long, so larger totals fit.
        /// </summary>
        public static long DecimalToAmountLong(this decimal amount)
        {
            return (long)Math.Floor(amount * 100);
        }
    }
}

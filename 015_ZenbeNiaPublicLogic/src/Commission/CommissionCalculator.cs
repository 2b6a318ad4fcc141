/*
 * Sums commissions over pairs of item total and commission text. A shared
 * StringCommissionConverter parses each text into a percent or fixed-dollar amount. A percent
 * applies to its item total and a dollar amount is added as is.
 */
using System;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic.Commission
{
    public static class CommissionCalculator
    {
        private static readonly StringCommissionConverter CommissionConverter = new StringCommissionConverter();

        public static decimal Calculate(Tuple<decimal, string>[] items)
        {
            // An empty array sums to 0.
            return items.Sum(s => Calculate(s.Item1, s.Item2));
        }

        static decimal Calculate(decimal itemTotal, string itemCommission)
        {
            var converted = CommissionConverter.Convert(itemCommission);
            // Text the converter rejects, such as "abc" or "5", adds 0 instead of throwing.
            if (converted == null)
                return 0;

            switch (converted.Type)
            {
                case AmountType.Percent:
                    // For example, 200 with "10%" gives 200 * (10 / 100) = 20.
                    return itemTotal * (converted.Amount / 100);

                case AmountType.Dollar:
                    // A cash commission is the fixed amount, e.g. 200 with "2$" gives 2.
                    return converted.Amount;

                default:
                    throw new NotSupportedException();
            }
        }
    }
}

/*
 * Turns payments and payment types into display labels, joins a list of payments into multi-line
 * text, and proposes tender amounts for a remaining balance. The Payment-based methods pass Type
 * on to the PaymentType overloads. GetAmounts uses GetPrevious and GetNextNote to step down and up
 * a 1/2/5/10/20/50/100 ladder around the balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
    public static class PaymentDisplay
    {
        public static string TypeToString(this Payment payment, BusinessProfile profile = null)
        {
            return TypeToString(payment.Type, profile);
        }

        [Obsolete]
        public static string TypeToShortString(this Payment payment, BusinessProfile profile = null)
        {
            return TypeToShortString(payment.Type, profile);
        }

        public static string TypeToString(this PaymentType paymentType, BusinessProfile profile = null)
        {
            switch (paymentType)
            {
                case PaymentType.Eftpos:
                    return "EFTPOS";

                case PaymentType.GiftVoucher:
                    return "Gift Card";

                case PaymentType.CreditCard:
                    return "Credit Card";

                case PaymentType.Account:
                    return "Customer Account";

                case PaymentType.CashOut:
                    return "EFTPOS Cash Out";

                case PaymentType.CashChange:
                    return "Change";

                case PaymentType.Paypal:
                    return "PayPal";

                case PaymentType.CashRounding:
                    return "Cash Rounding";

                case PaymentType.Bank:
                    return "Bank Deposit";

                case PaymentType.EftposCashOut:
                    return "Cash Out";

                case PaymentType.CashTotal:
                    return "Cash Total";

                case PaymentType.Unspecified:
                    return "Other";

                case PaymentType.Custom:
                    // Falls back to "Custom" when the profile or its configured name is null, and
                    // the other custom slots do the same.
                    return profile?.CustomPaymentName ?? "Custom";

                case PaymentType.Custom2:
                    return profile?.CustomPayment2Name ?? "Custom";

                case PaymentType.Custom3:
                    return profile?.CustomPayment3Name ?? "Custom";

                case PaymentType.Custom4:
                    return profile?.CustomPayment4Name ?? "Custom";

                case PaymentType.Custom5:
                    return profile?.CustomPayment5Name ?? "Custom";

                case PaymentType.Custom6:
                    return profile?.CustomPayment6Name ?? "Custom";

                // Types without a case, such as Cash, show their enum member name.
                default:
                    return paymentType.ToString();
            }
        }

        [Obsolete]
        public static string TypeToShortString(this PaymentType paymentType, BusinessProfile profile = null)
        {
            // Only Account gets a shorter label, and every other type uses the full TypeToString
            // text.
            if (paymentType == PaymentType.Account)
            {
                return "Account";
            }
            return paymentType.TypeToString(profile);
        }

        public static string TotalTypeToString(this Payment payment, BusinessProfile profile = null)
        {
            // The change text is added only for Cash payments whose CashReturned is positive.
            if ((payment.Type == PaymentType.Cash) && (payment.CashReturned > 0))
            {
                return Finance.Format(payment.Amount) + " - " + payment.TypeToString(profile) + " - " + Finance.Format(payment.CashReturned) + " Change";
            }
            return Finance.Format(payment.Amount) + " - " + payment.TypeToString(profile);
        }

        public static string PaymentsDisplay(this Payment[] payments)
        {
            if (payments == null || payments.Length == 0)
            {
                return string.Empty;
            }
            // No profile is passed here, so custom payment types show "Custom" rather than a
            // configured name.
            return String.Join(Environment.NewLine, payments.Select(p => p.TotalTypeToString()).ToArray());
        }

        /// <summary>
        /// The bool is true for the exact amount and its ceiling and false for note amounts. For
        /// 37.40, previous is 20, the one before it is 10, the ceiling is 38 and the next notes are
        /// 50, then 100, 100, 100. The result is 10, 20, 37.40 (true), 38 (true), 50, 100, because
        /// the repeated 100s fail the strictly-greater checks.
        /// </summary>
        public static Tuple<decimal, bool>[] GetAmounts(decimal remaining)
        {
            var list = new List<Tuple<decimal, bool>>();
            var exactAmount = remaining;
            var previous = GetPrevious(remaining);
            var prebFromPrevious = GetPrevious(previous);
            var ceilingAmount = Math.Ceiling(exactAmount);
            var n1 = GetNextNote(remaining);
            var n2 = GetNextNote(n1);
            var n3 = GetNextNote(n2);
            var n4 = GetNextNote(n3);
            // These checks skip the step-down amounts when the amount is too small. For 1, both
            // previous values are 1, so only 1, 2, 5, 10 and 20 are offered.
            if (prebFromPrevious < previous)
            {
                list.Add(new Tuple<decimal, bool>(prebFromPrevious, false));
            }
            if (previous < exactAmount)
            {
                list.Add(new Tuple<decimal, bool>(previous, false));
            }
            list.Add(new Tuple<decimal, bool>(exactAmount, true));
            if (ceilingAmount > exactAmount)
            {
                list.Add(new Tuple<decimal, bool>(ceilingAmount, true));
            }
            // Comparing with ceilingAmount avoids a duplicate entry. For 4.20 the ceiling is 5 and
            // n1 is also 5, so only the true entry stays.
            if ((n1 > exactAmount) && (n1 != ceilingAmount))
            {
                list.Add(new Tuple<decimal, bool>(n1, false));
            }
            if ((n2 > n1) && (n2 != ceilingAmount))
            {
                list.Add(new Tuple<decimal, bool>(n2, false));
            }
            if ((n3 > n2) && (n3 != ceilingAmount))
            {
                list.Add(new Tuple<decimal, bool>(n3, false));
            }
            if ((n4 > n3) && (n4 != ceilingAmount))
            {
                list.Add(new Tuple<decimal, bool>(n4, false));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns the largest of 50, 20, 10, 5 and 2 that is strictly below the amount, otherwise
        /// 1. This also holds for amounts under 1 and for negative amounts.
        /// </summary>
        private static decimal GetPrevious(decimal amount)
        {
            if (amount > 50)
            {
                return 50;
            }
            if (amount > 20)
            {
                return 20;
            }
            if (amount > 10)
            {
                return 10;
            }
            if (amount > 5)
            {
                return 5;
            }
            if (amount > 2)
            {
                return 2;
            }
            return 1;
        }

        /// <summary>
        /// Returns the smallest of 2, 5, 10, 20 and 50 that is strictly above the amount, otherwise
        /// 100, even for amounts over 100. For 150 nothing above the exact amount is added.
        /// </summary>
        private static decimal GetNextNote(decimal amount)
        {
            if (amount < 2)
            {
                return 2;
            }
            if (amount < 5)
            {
                return 5;
            }
            if (amount < 10)
            {
                return 10;
            }
            if (amount < 20)
            {
                return 20;
            }
            if (amount < 50)
            {
                return 50;
            }
            return 100;
        }
    }
}

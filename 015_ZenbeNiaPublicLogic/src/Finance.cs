using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.Logic
{
    public static class Finance
    {
        /// <summary>
        ///     Uses the current culture to format the amount with a currency symbol.
        /// </summary>
        public static string Format(this decimal amount)
        {
            // "C2" always shows two decimals; the symbol, separators and placement all follow the
            // current culture.
            return String.Format("{0:C2}", amount);
        }

        /// <summary>
        ///     Rounds the given amount using midpoint away from zero (2.505 -> 2.51 or -2.505 -> -2.51)
        /// </summary>
        public static decimal Round(this decimal amount)
        {
            // Two places with midpoint away from zero, so halves move outward on both signs
            // instead of to the even digit.
            return Math.Round(amount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        ///     Formats the amount with a currency symbol and then removes any ".00".
        /// </summary>
        public static string FormatTrimTrailingZeros(decimal amount)
        {
            var str = String.Format("{0:C}", amount);
            // Only a literal ".00" is stripped, so cultures that use a comma decimal separator
            // keep their trailing zeros.
            str = str.Replace(".00", "");
            return str;
        }

        /// <summary>
        ///     Gets the currency symbol for the current culture.
        /// </summary>
        public static string CurrencySymbol
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol; }
        }

        /// <summary>
        ///     Formats a number with NumberFormatInfo.CurrentInfo, decimals and a thousands separator but no currency symbol.
        /// </summary>
        public static string FormatWithoutCurrency(this decimal amount)
        {
            // "N2" rounds to two places and uses the current culture's group and decimal
            // separators.
            return amount.ToString("N2");
        }

        /// <summary>
        ///     Gets the amount of tax contained in an amount where tax has already been applied.
        /// </summary>
        /// <param name="taxAmount">The percentage (0-100) value of tax.</param>
        /// <param name="amount">The amount that includes tax.</param>
        public static decimal GetTaxAfterInclusion(decimal taxAmount, decimal amount)
        {
            // Amount and rate are checked before the division, so a rate of -100 can never reach a
            // zero divisor.
            if (amount < 0)
            {
                throw new ArgumentException("Cannot be less than 0", "amount");
            }
            if (taxAmount < 0)
            {
                throw new ArgumentException("Cannot be less than 0", "taxAmount");
            }
            if (taxAmount > 100)
            {
                throw new ArgumentException("Cannot be more than than 100%", "taxAmount");
            }
            // Example: amount 115 at 15% gives 115 - (115 / 115 * 100) = 15 of tax.
            return amount - ((amount / (100 + taxAmount)) * 100);
        }

        public static decimal AddTax(decimal amount, decimal taxPercentage)
        {
            // Example: 100 at 15% becomes 100 * 1.15 = 115; the result is not rounded.
            return amount * (1 + (taxPercentage / 100));
        }

        /// <summary>
        ///     Calculates the tax on a given price (tax is based only on the value of the price).
        /// </summary>
        public static decimal TaxOnAmount(decimal amount, decimal taxPercentage)
        {
            return amount * (taxPercentage / 100);
        }

        /// <summary>
        ///     Calculates it as the profit divided by the untaxed cost. Step 1) Removes tax from the price. Step 2) Removes cost tax if costIncludesTax.
        /// </summary>
        public static decimal? CalculateMarkup(decimal? cost, decimal taxPercent, decimal retail, bool costIncludesTax)
        {
            // stop if there is no cost
            if (cost == null)
            {
                // No cost means there is no markup, not a zero markup.
                return null;
            }
            // stop if the cost is 0 or less
            if (cost.Value <= 0)
            {
                // Cost is the divisor below, so zero is rejected here; negatives are rejected
                // along with it.
                return null;
            }
            // remove price tax
            var priceWithoutTax = RemovePriceTax(retail, taxPercent);
            // remove cost tax if cost includes
            var costWithoutTax = costIncludesTax ? RemoveCostTax(cost.Value, taxPercent) : cost.Value;
            // do calculation
            return Round(100 * ((priceWithoutTax - costWithoutTax) / costWithoutTax));
        }

        /// <summary>
        /// Example: a cost of 115 at 15% gives 115 / 1.15 = 100 before tax.
        /// </summary>
        public static decimal RemoveCostTax(decimal productsCost, decimal taxPercent)
        {
            return productsCost / (1 + (taxPercent / 100));
        }

        public static decimal RemovePriceTax(decimal productPrice, decimal taxPercent)
        {
            return productPrice / (1 + (taxPercent / 100));
        }

        public static decimal TaxFor(int? productId, List<Product> products, List<ProductCategory> categories, decimal defaultTax)
        {
            // An unknown or null productId gets the default rate.
            Product product = products.FirstOrDefault(p => p.Id == productId);
            if (product == null) return defaultTax;

            ProductCategory category = categories.FirstOrDefault(c => c.Id == product.CategoryId);
            // A product's own rate wins over its category's rate, and that wins over the default;
            // a missing category falls through to the default.
            return product.CustomTax ?? category?.CustomTax ?? defaultTax;
        }

        /// <summary>
        ///     True if the value is unchanged by the profile's cash rounding.
        /// </summary>
        public static bool CashAmountAllowed(this decimal value, BusinessProfile businessProfile)
        {
            // With no rounding method, or a null profile, every value passes because CashRound
            // returns it unchanged.
            return (CashRound(value, businessProfile) == value);
        }

        public static string CashAmountNotAllowedMessage(this BusinessProfile businessProfile)
        {
            // Without the 10c method the message names 0.05, even when the profile rounds neither
            // way.
            return "Cash must be in multiples of " + (businessProfile.HasPaymentMethod(PaymentMethods.CashRoundTo10) ? "0.10" : "0.05");
        }

        public static decimal CashChange(decimal total, decimal amountPaid, BusinessProfile profile)
        {
            // An amount tendered that cash rounding would change is rejected rather than silently
            // adjusted.
            if (!CashAmountAllowed(amountPaid, profile))
            {
                throw new ArgumentException(String.Format("Amount paid {0} isn't allowed for profile payment.", amountPaid));
            }
            var roundedTotal = CashRound(total, profile);
            var roundedPaid = CashRound(amountPaid, profile);
            // Underpayment returns zero change; it never returns a negative.
            if (roundedPaid >= roundedTotal)
            {
                return roundedPaid - roundedTotal;
            }
            return 0;
        }

        public static decimal CashRound(this decimal amount, BusinessProfile profile)
        {
            if (profile != null)
            {
                // The 10c check comes first, so it wins when both rounding methods are set.
                if (profile.HasPaymentMethod(PaymentMethods.CashRoundTo10))
                {
                    // Example: 2.45 * 10 = 24.5, which rounds to 25, and 25 / 10 = 2.50.
                    return Math.Round(amount * 10, MidpointRounding.AwayFromZero) / 10;
                }
                if (profile.HasPaymentMethod(PaymentMethods.CashRoundTo05))
                {
                    // Example: 2.37 * 20 = 47.4, which rounds to 47, and 47 / 20 = 2.35.
                    return Math.Round(amount * 20, MidpointRounding.AwayFromZero) / 20;
                }
            }
            return amount;
        }

        public static string FormatCustomerAccount(this decimal chargeBalance)
        {
            // A negative balance is shown as a positive amount with a CREDIT suffix.
            return (chargeBalance < 0) ? String.Format("{0} CREDIT", Format(-chargeBalance)) : Format(chargeBalance); // make credit nicer
        }

        /// <summary>
        ///     Combines cash payments in an enumerable list.
        /// </summary>
        /// <param name="payments">The payments to iterate.</param>
        /// <returns>An enumrable collection of payments with all cash payments merged.</returns>
        /// <remarks>The resulting cash payment (PaymentType.Cash) is appended after all other payments.</remarks>
        /// <example>Payments(Cash, Gift Card, PayPal, Cash, EFTPOS) becomes Payments(Gift Card, PayPal, EFTPOS, Cash).</example>
        /// <example>Payments(Credit Card, PayPal) means nothing changes due to 0 cash payments.</example>
        public static IEnumerable<Payment> ShrinkCash(this IEnumerable<Payment> payments)
        {
            // Materialised once so the source is enumerated a single time across the two passes
            // below.
            var paymentsArray = payments.ToArray();
            var cash = new Payment
            {
                Amount = paymentsArray.Where(p => p.Type.IsCashPayment()).Sum(p => p.Amount),
                Type = PaymentType.Cash
            };
            // If the cash lines net to zero, even when some exist, the original list is returned
            // unmerged.
            if (cash.Amount != 0)
            {
                return paymentsArray.Where(p => p.Type.IsCashPayment() == false).Concat(new[] { cash });
            }
            return paymentsArray;
        }

        public static bool IsCashPayment(this PaymentType type)
        {
            // Change and rounding lines count as cash, so they are folded into the single merged
            // cash amount.
            return type == PaymentType.Cash || type == PaymentType.CashChange || type == PaymentType.CashRounding;
        }

        public static bool IsValidCashAmount(decimal amount)
        {
            // True only when the amount has no digits past two decimal places.
            return Math.Round(amount, 2) == amount;
        }
    }
}

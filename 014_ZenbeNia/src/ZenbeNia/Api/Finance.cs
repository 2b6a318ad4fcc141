/*
 * Computes point-of-sale money values: item and sale totals after item and sale discounts, the tax
 * inside tax-inclusive prices, payment balances, charge-account and loyalty balances, and cash
 * rounding of totals and change. GetItemTotal subtracts GetDiscount from a line and rounds it to
 * cents, and GetSaleTotal sums those lines and applies the sale's percent and dollar discounts.
 * Tax, remaining balance and loyalty are all built on these two methods. Tax rates, loyalty
 * settings, currency and cash-rounding flags are read from BusinessProfile statics on each call,
 * so results follow that profile. Round keeps two decimals, with midpoint values rounded away from
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZenbeNia.Legacy.BusinessLogic;

namespace ZenbeNia.Api
{
    public static class Finance
    {
        /// <summary>
        /// Midpoint rule used by Round: 2.345 becomes 2.35 and -2.345 becomes -2.35, rather than
        /// rounding to the even digit.
        /// </summary>
        public const MidpointRounding RoundingMidpoint = MidpointRounding.AwayFromZero;
        /// <summary>
        /// Culture resolved by the Culture property for the code held in LastCurrencyCode.
        /// </summary>
        private static CultureInfo _culture;

        /// <summary>
        /// Gets what the tax amount is for the total price. Returns the tax amount.
        /// </summary>
        public static decimal GetTaxAmount(decimal amount, int discountPercent, decimal? taxAmount = null,
            decimal? discountDollars = null)
        {
            // Prices are tax-inclusive and taxAmount is a percentage rate that falls back to
            // BusinessProfile.Tax. The tax part is amount minus amount/(100+rate)*100, and the
            // discount percent is then taken off that tax through GetDiscountOn. Example: amount
            // 115 at rate 15 gives 115 - 100 = 15, and a 10 percent discount gives 15 - 1.50 =
            // 13.50. The result is not rounded.
            return (
                (
                    amount -
                    ((amount / ((decimal)100 + (taxAmount.HasValue ? taxAmount.Value : BusinessProfile.Tax)))
                        * 100)
                )
            ) - GetDiscountOn((amount - ((amount / ((decimal)100 + (taxAmount.HasValue ? taxAmount.Value : BusinessProfile.Tax))) * 100)), discountPercent);
        }

        public static decimal GetTaxAmount(List<SaleItem> salesListItems, int discountPercent, decimal discountDollars = 0)
        {
            // Each item uses the product's own tax rate, else its category's, else the business
            // rate. A dollar discount reduces the tax in proportion to its share of the sale total.
            var tax = salesListItems.Sum(
                                    item => GetTaxAmount(GetItemTotal(item), 
                                        discountPercent,
                                        item.GetProduct().CustomTax ?? item.GetProductCategory().CustomTax));
            // Total after the sale percent discount, used as the base for the dollar discount's
            // share.
            var total = GetSaleTotal(salesListItems, discountPercent);
            // The zero-total check keeps the division from throwing when the items sum to nothing.
            // Example: tax 15, discountDollars 10 and total 100 give 15 - 15*10/100 = 13.50.
            if (discountDollars != 0 && total != 0)
                tax -= tax * discountDollars / total;
            return tax;
        }

        /// <summary>
        /// Extension that uses the current thread culture's currency format, not the Culture
        /// property below.
        /// </summary>
        public static string Format(this decimal price)
        {
            return String.Format("{0:C}", price);
        }

        public static decimal ChargeAccountAfterSale(decimal currentChargeBalance, Sale sale)
        {
            // A null sale, or a null or empty payment list, leaves the balance unchanged.
            if (sale == null || sale.Payments == null || sale.Payments.Count == 0) return currentChargeBalance;
            // Only payments typed "account" add to the charge balance: a balance of 40 plus
            // account payments of 25 gives 65.
            return currentChargeBalance
                   + sale
                       .Payments
                       .Where(p => p.Type == "account")
                       .Sum(p => p.Amount);
        }

        public static decimal LoyaltyEarned(Sale sale, IEnumerable<Product> products)
        {
            // With loyalty off, or a required spend of zero, the result is 0. The zero check also
            // keeps LoyaltyAmount from dividing by zero.
            if (sale == null || sale.Items == null || sale.Items.Count == 0 || !BusinessProfile.CustomerLoyaltyEnabled || BusinessProfile.CustomerLoyaltyRequire == 0)
                return 0;
            decimal val = sale.Items.Sum(i => i.LoyaltyAmount(sale, products));
            // The sum is rounded to cents once, after every item has been added.
            return val.Round();
        }

        public static decimal LoyaltyAfterSale(decimal currentLoyalty, Sale sale, IEnumerable<Product> products)
        {
            // With loyalty off the balance passes through unchanged, so loyalty payments are not
            // deducted either.
            if (!BusinessProfile.CustomerLoyaltyEnabled || BusinessProfile.CustomerLoyaltyRequire == 0)
                return currentLoyalty;
            // Loyalty spent as payments of type "loyalty" is taken off before the newly earned
            // amount is added: 20 held, 5 spent and 2 earned give 17. Unlike LoyaltyEarned there
            // is no null check here, so sale and its Payments must be non-null.
            return currentLoyalty - sale.Payments.Where(p => p.Type == "loyalty").Sum(p => p.Amount)
                   + LoyaltyEarned(sale, products);
        }

        private static decimal LoyaltyAmount(this SaleItem item, Sale sale, IEnumerable<Product> products)
        {
            // The product is found by ID in the supplied list. An item whose product is not in the
            // list still earns loyalty.
            var product = products.FirstOrDefault(p => p.ID == item.ProductID);
            if (product != null && product.HasSetting(Product.ProductSettings.NoLoyalty))
                return 0;
            // Earned value is the item total after item and sale discounts, times reward per
            // required spend. It is not rounded here.
            return item.GetItemTotalWithSaleDiscount(sale) * (BusinessProfile.CustomerLoyaltyReward / BusinessProfile.CustomerLoyaltyRequire);
        }

        public static decimal GetRemaining(BusinessProfile.PaymentTypes rounding, Sale sale)
        {
            // The sale total includes item discounts and the sale percent, but no dollar discount.
            var saleTotal = GetSaleTotal(sale.Items, sale.DiscountPercent, 0);
            // GetPaymentTotal leaves cashout payments out.
            var paymentTotal = GetPaymentTotal(sale.Payments);
            var remaining = saleTotal - paymentTotal;
            // When the passed flags include CashRoundTo10, a leftover strictly between -0.10 and
            // 0.10 counts as settled: a total of 20.04 with 20.00 paid leaves 0.04, which becomes
            // 0. A positive result means money is still owed and a negative one means overpayment.
            if ((rounding.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10) && remaining < 0.1m && remaining > -0.1m))
            {
                remaining = 0;
            }
            return remaining;
        }

        public static decimal Round(this decimal amount)
        {
            return Math.Round(amount, 2, RoundingMidpoint);
        }

        public static decimal GetSaleTotal(this Sale sale)
        {
            // Uses the sale's percent discount and no dollar discount.
            return GetSaleTotal(sale.Items, sale.DiscountPercent);
        }

        public static decimal GetSaleTotal(this IEnumerable<SaleItem> items, int discountPercent, decimal discountDollars = 0)
        {
            // Each item total already has its own discount taken off and is rounded to cents.
            var sub = items.Sum(i => GetItemTotal(i));
            // Only a percent from 1 to 100 or from -100 to -1 is applied, and a negative percent
            // raises the total. A value of 0, or anything beyond ±100, leaves the sum unchanged.
            // Example: items of 50 at 10 percent give 45.
            if ((discountPercent > 0 && discountPercent <= 100) || (discountPercent < 0 && discountPercent >= -100))
            {
                sub -= sub * ((decimal)discountPercent / 100);
            }

            // The dollar discount is taken after the percent: 45 - 5 gives 40. There is no floor
            // at zero, so a larger dollar discount yields a negative total.
            var result = sub - discountDollars;
            return result.Round();
        }

        public static decimal GetSaleTotalWithoutDiscount(IEnumerable<SaleItem> salesItems)
        {
            decimal ret = 0;
            foreach (var item in salesItems)
            {
                // Adds each line's price with options times quantity, rounded per line, before any
                // item or sale discount. The sum is not rounded again.
                ret += GetItemTotalWithoutDiscount(item);
            }
            return ret;
        }

        public static decimal GetPaymentTotal(List<Payment> payments)
        {
            decimal total = 0;
            // Payments must be non-null. An empty list gives 0.
            foreach (var payment in payments)
            {
                if (payment.Type != "cashout") // we dont want it to count this value
                    total += payment.Amount;
            }
            return total;
        }

        /// <summary>
        /// Whether the sale's customer has a discount of their own: their category gives a discount percent.
        /// </summary>
        public static bool GetCustomerUsesExclusiveDiscount(IEnumerable<SaleItem> saleItems, Customer customer)
        {
            // False when there are no items, the customer is null, it has no category, or the
            // category percent is 0.
            return saleItems.Any() && (customer?.GetCategory()?.DiscountPercent ?? 0) != 0;
        }

        public static decimal GetCustomerCategoryDiscountAmount(IEnumerable<SaleItem> saleItems, int discountPercent)
        {
            // The percent is applied to the item total with item discounts but no sale discount:
            // 200 at 15 percent gives 30.
            return (GetSaleTotal(saleItems, 0) * ((decimal)discountPercent / 100)).Round();
        }

        public static decimal GetDiscountOn(decimal amount, int discountPercent)
        {
            // Example: 13.456 at 10 percent gives 1.3456, which rounds to 1.35. A negative percent
            // gives a negative amount.
            return (amount * ((decimal)discountPercent / 100)).Round();
        }

        public static decimal GetItemTotalWithoutDiscount(SaleItem item)
        {
            return (item.PriceWithOptions * item.Quantity).Round();
        }

        public static decimal GetItemTotal(SaleItem saleItem)
        {
            // The line value is price with options times quantity, less the item discount from
            // GetDiscount, rounded to cents: 3 units at 5.00 with 2.00 off each give 9.00.
            return (saleItem.PriceWithOptions * saleItem.Quantity - GetDiscount(saleItem)).Round();
        }

        public static decimal GetItemTotalWithSaleDiscount(this SaleItem saleItem, Sale sale)
        {
            var itemTotal = GetItemTotal(saleItem);
            // A zero sale discount returns the item total unchanged.
            if (sale.DiscountPercent == 0)
                return itemTotal;
            // The sale discount is rounded per item here: 45 at 10 percent gives 45 - 4.50 =
            // 40.50.
            return itemTotal - GetDiscountOn(itemTotal, sale.DiscountPercent);
        }

        public static decimal GetDiscount(SaleItem p)
        {
            // A null item means no discount.
            if (p == null) return 0;
            switch (p.DiscountType)
            {
                case (ProductDiscountType.Percent):
                    // Percent discount: 100 or more takes the whole line, unrounded. Otherwise the
                    // percent of the line is rounded to cents, so 2 units at 10.00 with 25 off
                    // give 5.00.
                    if (p.DiscountAmount >= 100)
                        return p.PriceWithOptions * p.Quantity;
                    return (p.PriceWithOptions * p.Quantity * (p.DiscountAmount / 100)).Round();

                case (ProductDiscountType.Amount):
                case (ProductDiscountType.AmountForX):
                    // Amount discounts are per unit. A per-unit discount above a positive unit
                    // price is capped to the whole line; otherwise it is multiplied by quantity,
                    // so 3 units with 2.00 off give 6.00.
                    if (p.DiscountAmount > p.PriceWithOptions && p.PriceWithOptions > 0)
                        return p.PriceWithOptions * p.Quantity;
                    return p.DiscountAmount * p.Quantity;

                case (ProductDiscountType.XForY):
                    // No deal applies below the bundle size, or when quantity, bundle size or
                    // bundle price is zero. The zero bundle-size check also prevents dividing by
                    // zero.
                    if (p.Quantity < p.XForYCount || p.Quantity == 0 || p.XForYCount == 0 || p.XForYPrice == 0)
                        return 0;
                    // Counts whole bundles only and drops leftover units.
                    int qtyStatify = (int)(p.Quantity / p.XForYCount);
                    decimal priceForOne = (p.XForYPrice / p.XForYCount);
                    // The saving per unit compares the base Price, not PriceWithOptions, with the
                    // bundle's per-unit price.
                    decimal discAmount = p.Price - priceForOne;
                    // Example: price 4.00, 3 for 9.00 and quantity 7 give 2 bundles at 3.00 each,
                    // a saving of 1.00 per unit, so 2*1.00*3 = 6.00. The seventh unit pays full
                    // price.
                    decimal r = (qtyStatify * discAmount * p.XForYCount).Round();
                    // A bundle dearer than buying singly gives a negative saving, which is clamped
                    // to 0.
                    return r >= 0 ? r : 0;

                default:
                    return 0;
            }
        }

        public static decimal GetTaxAfterInclusion(decimal taxAmount, decimal amount)
        {
            // Amount and rate are checked before the formula: negatives, and a rate over 100,
            // throw ArgumentException.
            if (amount < 0)
                throw new ArgumentException("Cannot be less than 0", "amount");

            if (taxAmount < 0)
                throw new ArgumentException("Cannot be less than 0", "taxAmount");

            if (taxAmount > 100)
                throw new ArgumentException("Cannot be more than than 100%", "taxAmount");

            // Same inclusive-tax formula as GetTaxAmount, without a discount: amount 115 at rate
            // 15 gives 15, and rate 0 gives 0.
            return amount - ((amount / (100 + taxAmount))) * 100;
        }

        /// <summary>
        /// Currency code of the last culture lookup, so Culture searches again only when the code
        /// changes.
        /// </summary>
        static string LastCurrencyCode { get; set; }

        /// <summary>
        /// Resolves a culture for BusinessProfile.CurrencyCode, using NZD when that code is empty.
        /// </summary>
        private static CultureInfo Culture {
            get
            {
                string currencyCode = null;

                if (string.IsNullOrEmpty(BusinessProfile.CurrencyCode))
                {
                    currencyCode = "NZD";
                }
                else
                {
                    currencyCode = BusinessProfile.CurrencyCode;
                }

                if (LastCurrencyCode != currencyCode)
                {
                    LastCurrencyCode = currencyCode;
                    // A failed lookup is swallowed, which leaves _culture as it was while
                    // LastCurrencyCode already holds the new code.
                    try { _culture = GetCultureInfo(currencyCode); }
                    catch { }
                }
                else
                    return _culture;

                // The read that ran a lookup returns the current thread culture. Later reads with
                // the same code return the cached _culture.
                return CultureInfo.CurrentCulture;
            }
        }

        private static CultureInfo GetCultureInfo(string currencyCode)
        {
            // Returns the first culture whose region's ISO currency code matches. When none
            // matches, the current thread culture is returned.
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                // Neutral cultures and the invariant culture (LCID 127) have no region, so they
                // are skipped. Any culture whose LCID still fails to build a RegionInfo is skipped
                // by the catch.
                if (!culture.IsNeutralCulture && culture.LCID != 127)
                {
                    try
                    {
                        RegionInfo ri = new RegionInfo(culture.LCID);
                        // The match is an exact, case-sensitive string comparison, so "nzd" finds
                        // nothing.
                        if (ri.ISOCurrencySymbol == currencyCode) {
                            return culture;
                        }
                    }
                    catch { }
                }
            }
            return CultureInfo.CurrentCulture;
        }

        public static string GetCurrencySymbol(string currencyCode)
        {
            // The symbol comes from the region of the matched culture, so an unmatched code yields
            // the current culture region's symbol.
            RegionInfo ri = new RegionInfo(GetCultureInfo(currencyCode).LCID);
            return ri.CurrencySymbol;
        }

        public static decimal RoundChange(decimal saleTotal, decimal cashGiven)
        {
            // Change starts as cash minus total and then moves by the same step RoundTotal applies
            // to the total, in the opposite direction.
            var returnValue = cashGiven - saleTotal;
            // Rounding reads the cent digit of the total, so 12.5 and 12.50 round alike.
            var lastCharacter = (char)('0' + (int)(Math.Abs(saleTotal) * 100 % 10));
            // Rounding to 0.05: cent digits 1, 2, 6 and 7 round the total down and 3, 4, 8 and 9
            // round it up, so the change grows or shrinks by the difference. Example: a total of
            // 12.32 and cash of 20 give 7.68, and adding 0.02 makes 7.70.
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
            {
                switch (lastCharacter)
                {
                    case '1':
                        returnValue += 0.01m;
                        break;
                    case '2':
                        returnValue += 0.02m;
                        break;
                    case '3':
                        returnValue -= 0.02m;
                        break;
                    case '4':
                        returnValue -= 0.01m;
                        break;
                    case '6':
                        returnValue += 0.01m;
                        break;
                    case '7':
                        returnValue += 0.02m;
                        break;
                    case '8':
                        returnValue -= 0.02m;
                        break;
                    case '9':
                        returnValue -= 0.01m;
                        break;
                    default:
                        break;
                }
            }
            // Rounding to 0.10: cent digits 1 to 4 round the total down and 5 to 9 round it up.
            // Example: a total of 12.35 and cash of 20 give 7.65, and taking off 0.05 makes 7.60.
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10))
            {
                switch (lastCharacter)
                {
                    case '1':
                        returnValue += 0.01m;
                        break;
                    case '2':
                        returnValue += 0.02m;
                        break;
                    case '3':
                        returnValue += 0.03m;
                        break;
                    case '4':
                        returnValue += 0.04m;
                        break;
                    case '5':
                        returnValue -= 0.05m;
                        break;
                    case '6':
                        returnValue -= 0.04m;
                        break;
                    case '7':
                        returnValue -= 0.03m;
                        break;
                    case '8':
                        returnValue -= 0.02m;
                        break;
                    case '9':
                        returnValue -= 0.01m;
                        break;
                    default:
                        break;
                }
            }
            return returnValue;
        }

        public static decimal RoundTotal(decimal saleTotal)
        {
            // Same cent-digit rule as RoundChange, applied to the total itself.
            var lastCharacter = (char)('0' + (int)(Math.Abs(saleTotal) * 100 % 10));
            // To 0.05: 12.31 becomes 12.30, 12.33 becomes 12.35 and 12.38 becomes 12.40. Cent
            // digits 0 and 5 stay.
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
            {
                switch (lastCharacter)
                {
                    case '1':
                        saleTotal -= 0.01m;
                        break;
                    case '2':
                        saleTotal -= 0.02m;
                        break;
                    case '3':
                        saleTotal += 0.02m;
                        break;
                    case '4':
                        saleTotal += 0.01m;
                        break;
                    case '6':
                        saleTotal -= 0.01m;
                        break;
                    case '7':
                        saleTotal -= 0.02m;
                        break;
                    case '8':
                        saleTotal += 0.02m;
                        break;
                    case '9':
                        saleTotal += 0.01m;
                        break;
                    default:
                        break;
                }
            }
            // To 0.10: 12.34 becomes 12.30 and 12.35 becomes 12.40, so a 5 rounds up.
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10))
            {
                switch (lastCharacter)
                {
                    case '1':
                        saleTotal -= 0.01m;
                        break;
                    case '2':
                        saleTotal -= 0.02m;
                        break;
                    case '3':
                        saleTotal -= 0.03m;
                        break;
                    case '4':
                        saleTotal -= 0.04m;
                        break;
                    case '5':
                        saleTotal += 0.05m;
                        break;
                    case '6':
                        saleTotal += 0.04m;
                        break;
                    case '7':
                        saleTotal += 0.03m;
                        break;
                    case '8':
                        saleTotal += 0.02m;
                        break;
                    case '9':
                        saleTotal += 0.01m;
                        break;
                    default:
                        break;
                }
            }
            return saleTotal;
        }

        public static decimal RoundChange(decimal cashGiven)
        {
            // Rounds an amount to the cash step with the same table as RoundTotal: with
            // CashRoundTo05, 7.68 becomes 7.70.
            var lastCharacter = (char)('0' + (int)(Math.Abs(cashGiven) * 100 % 10));
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
            {
                switch (lastCharacter)
                {
                    case '1':
                        cashGiven -= 0.01m;
                        break;
                    case '2':
                        cashGiven -= 0.02m;
                        break;
                    case '3':
                        cashGiven += 0.02m;
                        break;
                    case '4':
                        cashGiven += 0.01m;
                        break;
                    case '6':
                        cashGiven -= 0.01m;
                        break;
                    case '7':
                        cashGiven -= 0.02m;
                        break;
                    case '8':
                        cashGiven += 0.02m;
                        break;
                    case '9':
                        cashGiven += 0.01m;
                        break;
                    default:
                        break;
                }
            }
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10))
            {
                switch (lastCharacter)
                {
                    case '1':
                        cashGiven -= 0.01m;
                        break;
                    case '2':
                        cashGiven -= 0.02m;
                        break;
                    case '3':
                        cashGiven -= 0.03m;
                        break;
                    case '4':
                        cashGiven -= 0.04m;
                        break;
                    case '5':
                        cashGiven += 0.05m;
                        break;
                    case '6':
                        cashGiven += 0.04m;
                        break;
                    case '7':
                        cashGiven += 0.03m;
                        break;
                    case '8':
                        cashGiven += 0.02m;
                        break;
                    case '9':
                        cashGiven += 0.01m;
                        break;
                    default:
                        break;
                }
            }
            return cashGiven;
        }
    }
}

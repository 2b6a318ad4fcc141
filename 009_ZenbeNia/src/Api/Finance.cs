/*
 * Does the money arithmetic for sales: per-item discounts and line totals, sale totals with
 * percentage and dollar discounts, tax taken out of tax-inclusive amounts, payment totals, cash
 * rounding and finding a culture for a currency code. The sale-level methods build on the
 * item-level ones. GetSaleTotal sums each item's Total. The list overload of GetTaxAmount sums the
 * per-item tax and then scales it by the dollar discount's share of GetSaleTotal. The tax rate,
 * the currency code and the payment rounding flags are read from BusinessProfile on each call. The
 * only state kept here is a private culture cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZenbeNia.Api
{
    public static class Finance
    {
        #region Properties

        /// <summary>
        /// Currency code that the cached _culture was last resolved for; each read of Culture
        /// compares against it to decide whether to look the culture up again.
        /// </summary>
        private static string LastCurrencyCode
        {
            get;
            set;
        }

        private static CultureInfo _culture;
        /// <summary>
        /// Uses BusinessProfile.CurrencyCode, or NZD when that is null or empty. When the code
        /// equals LastCurrencyCode, the cached _culture is returned. Otherwise the code is
        /// recorded, _culture is looked up again, and that read returns CultureInfo.CurrentCulture.
        /// If the lookup throws, _culture keeps its earlier value.
        /// </summary>
        private static CultureInfo Culture
        {
            get
            {
                string currencyCode = null;
                if (string.IsNullOrEmpty(BusinessProfile.CurrencyCode))
                    currencyCode = "NZD";
                else
                    currencyCode = BusinessProfile.CurrencyCode;

                if (LastCurrencyCode != currencyCode)
                {
                    LastCurrencyCode = currencyCode;
                    try
                    {
                        _culture = GetCultureInfo(currencyCode);
                    }
                    catch
                    {

                    }
                }
                else
                    return _culture;

                return CultureInfo.CurrentCulture;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Skips neutral cultures and the invariant culture, and returns the first culture whose
        /// region reports the ISO currency code. Several cultures can share one code, so the match
        /// depends on enumeration order. Falls back to the current culture when no culture matches.
        /// </summary>
        private static CultureInfo GetCultureInfo(string currencyCode)
        {
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (culture.IsNeutralCulture || culture.LCID == CultureInfo.InvariantCulture.LCID)
                    continue;

                // Building a RegionInfo from some LCIDs throws; those cultures are passed over so
                // the scan can go on.
                try
                {
                    var region = new RegionInfo(culture.LCID);
                    if (region.ISOCurrencySymbol == currencyCode)
                    {
                        return culture;
                    }
                }
                catch
                {
                }
            }

            return CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// The symbol comes from the region of the matched culture, or from the current culture's
        /// region when no culture uses the code.
        /// </summary>
        public static string GetCurrencySymbol(string currencyCode)
        {
            var culture = GetCultureInfo(currencyCode);
            var regionInfo = new RegionInfo(culture.LCID);
            return regionInfo.CurrencySymbol;
        }

        #endregion

        /// <summary>
        /// Treats amount as tax-inclusive and takes the tax out of it: 115 at a 15% rate gives 115
        /// - 115/115*100 = 15. When taxAmount is given, it is used as the percentage rate in place
        /// of BusinessProfile.Tax. The percent discount is then taken off the tax, so 10% leaves 15
        /// - 1.50 = 13.50.
        /// </summary>
        public static decimal GetTaxAmount(decimal amount, int discountPercent, decimal? taxAmount = null, decimal? discountDollars = null)
        {
            var tax = amount - (amount / (100 + (taxAmount ?? BusinessProfile.Tax)) * 100);
            return tax - GetDiscountOn(tax, discountPercent);
        }

        public static decimal GetTaxAmount(List<SaleItem> salesListItems, int discountPercent, decimal discountDollars = 0m)
        {
            // The rate is chosen in this order: the product's own custom tax, then its category's,
            // then the business rate inside the single-amount overload.
            var tax = salesListItems.Sum(item => GetTaxAmount(item.Total,
                discountPercent, item.Product?.CustomTax ?? item.Product?.Category?.CustomTax));
            // A dollar discount reduces the tax in proportion to its share of the sale total.
            var total = GetSaleTotal(salesListItems, discountPercent);
            // Example: tax 15 on a total of 100 with a 10 dollar discount becomes 15 - 15*10/100 =
            // 13.50. A zero total skips the step, so there is no division by zero.
            if (discountDollars != 0m && total != 0m)
                tax -= tax * discountDollars / total;
            return tax;
        }

        public static string Format(decimal price)
        {
            // Formats with the thread's current culture, not with the Culture property.
            return string.Format("{0:C}", price);
        }

        public static decimal GetSaleTotal(IEnumerable<SaleItem> items, int discountPercent, decimal discountDollars = 0m)
        {
            var total = items.Sum(i => i.Total);

            // Only nonzero percents from -100 to 100 apply, and a negative percent raises the
            // total. Values outside that range are ignored, but discountDollars is still
            // subtracted. Example: items worth 50 with 10% and 2 dollars off give 50 - 5.00 - 2 =
            // 43.00.
            if ((discountPercent > 0 && discountPercent <= 100) || (discountPercent < 0 && discountPercent >= -100))
                total = total - Math.Round(total * ((decimal)discountPercent / 100), 2);
            return Math.Round(total - discountDollars, 2);
        }

        public static decimal GetSaleTotalWithoutDiscount(IEnumerable<SaleItem> salesItems)
        {
            decimal total = 0;
            foreach (SaleItem item in salesItems)
                total += GetItemTotalWithoutDiscount(item);
            return total;
        }

        public static decimal GetPaymentTotal(List<Payment> payments)
        {
            decimal total = 0;
            foreach (Payment p in payments)
                if (p.Type != "cashout")
                    total += p.Amount;
            return total;
        }

        public static decimal GetCustomerCategoryDiscountAmount(IEnumerable<SaleItem> saleItems, int discountPercent)
        {
            // The percentage is taken from the sale total before any sale-level discount and is
            // rounded to cents.
            return Math.Round(GetSaleTotal(saleItems, 0) * ((decimal)discountPercent / 100), 2);
        }

        public static decimal GetDiscountOn(decimal amount, int discountPercent)
        {
            return Math.Round(amount * ((decimal)discountPercent / 100), 2);
        }

        public static decimal GetItemTotalWithoutDiscount(SaleItem item)
        {
            return Math.Round((item.PriceWithOptions) * item.Quantity, 2);
        }

        public static decimal GetItemTotal(SaleItem saleItem)
        {
            return Math.Round(saleItem.PriceWithOptions * saleItem.Quantity - GetDiscount(saleItem), 2);
        }

        /// <summary>
        /// Returns the discount for a whole sale line according to its discount type. A null item
        /// or an unlisted type gives 0.
        /// </summary>
        public static decimal GetDiscount(SaleItem p)
        {
            if (p == null) return 0;
            switch (p.DiscountType)
            {
                case ProductDiscountType.Percent:
                    // A percent of 100 or more discounts the full line value.
                    if (p.DiscountAmount >= 100)
                        return p.PriceWithOptions * p.Quantity;
                    return Math.Round(p.PriceWithOptions * p.Quantity * (p.DiscountAmount / 100), 2);

                case ProductDiscountType.Amount:
                case ProductDiscountType.AmountForX:
                    // Amount types discount each unit, capped at the unit price with options.
                    if (p.DiscountAmount > p.PriceWithOptions)
                        return p.PriceWithOptions * p.Quantity;
                    return p.DiscountAmount * p.Quantity;

                case ProductDiscountType.XForY:
                    if (p.Quantity < p.XForYCount)
                        return 0;

                    if (p.Quantity == 0 || p.XForYCount == 0 || p.XForYPrice == 0)
                        return 0;

                    // x counts complete groups, and units outside a group keep full price.
                    // Example: Price 3, a deal of 3 for 6 and quantity 7 give x = 2, a unit price
                    // of 2 and a discount of 1 per unit, so the total is 2*1*3 = 6. The normal
                    // price is Price, not PriceWithOptions.
                    var x = (int)(p.Quantity / p.XForYCount);
                    var unitPrice = p.XForYPrice / p.XForYCount;
                    var discount = p.Price - unitPrice;
                    var roundedDiscount = Math.Round(x * discount * p.XForYCount, 2);
                    // A deal price above the normal price would give a negative discount, so the
                    // result is clamped to 0.
                    return roundedDiscount < 0 ? 0 : roundedDiscount;
            }
            return 0;
        }

        public static decimal RoundChange(decimal cashGiven)
        {
            // The rounding is based on the cent digit of the amount, so 1.5 and 1.50 round alike.
            var lastDigit = (char)('0' + (int)(Math.Abs(cashGiven) * 100 % 10));
            // Rounding to 0.05 moves cent digits 1-2 down, 3-4 up, 6-7 down and 8-9 up: 12.37
            // becomes 12.35 and 12.38 becomes 12.40.
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo05))
            {
                switch (lastDigit)
                {
                    case '1': cashGiven -= 0.01M; break;
                    case '2': cashGiven -= 0.02M; break;
                    case '3': cashGiven += 0.02M; break;
                    case '4': cashGiven += 0.01M; break;
                    case '6': cashGiven -= 0.01M; break;
                    case '7': cashGiven -= 0.02M; break;
                    case '8': cashGiven += 0.02M; break;
                    case '9': cashGiven += 0.01M; break;
                }
            }

            // Rounding to 0.10 moves cent digits 1-4 down and 5-9 up, so 12.34 becomes 12.30 and
            // 12.35 becomes 12.40. When both flags are set, this block uses the digit read before
            // the 0.05 adjustment.
            if (BusinessProfile.Payment.HasFlag(BusinessProfile.PaymentTypes.CashRoundTo10))
            {
                switch (lastDigit)
                {
                    case '1': cashGiven -= 0.01M; break;
                    case '2': cashGiven -= 0.02M; break;
                    case '3': cashGiven -= 0.03M; break;
                    case '4': cashGiven -= 0.04M; break;
                    case '5': cashGiven += 0.05M; break;
                    case '6': cashGiven += 0.04M; break;
                    case '7': cashGiven += 0.03M; break;
                    case '8': cashGiven += 0.02M; break;
                    case '9': cashGiven += 0.01M; break;
                }
            }
            return cashGiven;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Refund;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic
{
    public static class SaleCalculator
    {
        /// <summary>
        /// Calculates the amount the customer should receive after the full amount of the sale is paid in cash.
        /// </summary>
        public static decimal GetChange(this Sale sale, decimal amountPaid, BusinessProfile profile)
        {
	        // Works from the amount still due after earlier payments, not from the sale total.
	        return Finance.CashChange(sale.RemainingAmount(), amountPaid, profile);
        }

        public static decimal RemainingAmount(this Sale sale)
        {
	        if (sale == null)
	        {
		        throw new ArgumentNullException(nameof(sale));
	        }
	        
	        return sale.TotalAmountWithDiscount() - sale.PaymentsTotal();
        }
        
	    public static decimal TotalAmountWithDiscount(this Sale sale)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentNullException(nameof(sale));
		    }
		    
		    return sale.Items.TotalAmount(sale.DiscountPercent);
	    }

	    public static decimal TotalAmount(this Sale sale)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentNullException(nameof(sale));
		    }
		    
		    return sale.Items.Sum(i => i.TotalAmount(sale.DiscountPercent));
	    }
	    
	    public static decimal TotalAmountWithDiscountAndWithoutRefunded(this Sale sale)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentException(nameof(sale));
		    }

		    // Sums each line with its options, less its item discount. The sale-wide percent is
		    // not applied here.
		    return sale.Items.Length == 0 ? 0 : sale.Items.Sum(i => i.TotalAmountWithDiscountAndWithoutRefunded());
	    }

	    public static decimal TotalAmountWithDiscountAndWithoutRefunded(this SaleItem saleItem)
	    {
		    if (saleItem.GetSetting(SaleItemSettings.Refunded))
		    {
			    return 0;
		    }

		    return saleItem.TotalAmountWithoutDiscount() - saleItem.GetDiscount();
	    }

        public static decimal ChargeAccountAfterSale(decimal currentChargeBalance, Sale sale)
	    {
		    // No payments, no change
		    if (sale?.Payments == null || sale.Payments.Length == 0)
		    {
			    return currentChargeBalance;
		    }

		    // Only Account payments move the account balance; other payment types are
		    // ignored.
		    return currentChargeBalance + sale.Payments.Where(p => p.Type == PaymentType.Account)
			    .Sum(p => p.Amount);
	    }

	    public static decimal LoyaltyEarned(BusinessProfile profile, Sale sale, IEnumerable<Product> products)
	    {
		    // A LoyaltyRequired of zero would divide by zero in LoyaltyAmount, so it returns 0
		    // first.
		    if (sale?.Items == null || sale.Items.Length == 0 || !profile.LoyaltyEnabled || profile.LoyaltyRequired == 0)
		    {
			    return 0;
		    }

		    var amount = sale.Items.Sum(i => i.LoyaltyAmount(sale, products, profile));

		    // Points paid with loyalty do not earn points, and the result is clamped at zero.
		    amount -= sale.Payments?.Where(p => p.Type == PaymentType.Loyalty).Sum(p => p.Amount) ?? 0;

		    if (amount < 0) { amount = 0; }

		    return amount;
	    }

	    public static decimal LoyaltyAfterSale(decimal currentLoyalty, BusinessProfile profile, Sale sale, IEnumerable<Product> products)
	    {
		    if (!profile.LoyaltyEnabled || profile.LoyaltyRequired == 0)
		    {
			    return currentLoyalty;
		    }

		    // Used points are subtracted separately from the lower earned amount, so a sale paid
		    // in points can still leave a net drop.
		    var loyaltyUsed = sale.Payments?.Where(p => p.Type == PaymentType.Loyalty).Sum(p => p.Amount) ?? 0;

		    var earned = LoyaltyEarned(profile, sale, products);

		    return currentLoyalty - loyaltyUsed + earned;
	    }

	    private static decimal LoyaltyAmount(this SaleItem item, Sale sale, IEnumerable<Product> products, BusinessProfile profile)
	    {
		    var product = products.FirstOrDefault(p => p.Id == item.ProductId);

		    if (product != null && product.HasSetting(Product.ProductSettings.NoLoyalty)) return 0;

		    // Earns LoyaltyReward points per LoyaltyRequired spent, using the line total after
		    // item and sale discounts. Products not found in the list still earn points.
		    return item.TotalAmountWithSaleDiscount(sale) * (profile.LoyaltyReward / profile.LoyaltyRequired);

	    }

        public static decimal TotalAmountWithoutDiscount(this Sale sale)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentNullException(nameof(sale));
		    }
		    
		    return sale.Items.Sum(i => i.TotalAmountWithoutDiscount());
	    }
	    
	    public static decimal TaxAmount(this Sale sale, ProductCategory[] productCategories, Product[] products, decimal taxAmount)
	    {
		    // A zero default rate returns 0 even when products or categories carry their own
		    // custom rate.
		    if (taxAmount == 0) return 0;

		    return sale.Items?.Sum(s => s.TaxAmount(TaxFor(s, productCategories, products, taxAmount), sale.DiscountPercent)) ?? 0.00M;
	    }

	    private static decimal TaxFor(SaleItem saleItem, ProductCategory[] productCategories, Product[] products, decimal defaultTax)
	    {
		    // Precedence is product custom tax, then category custom tax, then the default; a
		    // product or category that cannot be found falls back to the default.
		    var product = products.FirstOrDefault(p => p.Id == saleItem.ProductId);
		    if (product == null) return defaultTax;
		    if (product.CustomTax != null) return product.CustomTax.Value;
		    if (product.CategoryId != null)
		    {
			    var category = productCategories.FirstOrDefault(c => c.Id == product.CategoryId);

			    if (category != null)
			    {
				    if (category.CustomTax != null) return category.CustomTax.Value;
			    }
		    }

		    return defaultTax;
	    }
	    
	    /// <summary>
	    /// This will return a payment that has the needed rounding amount to make the sale balance.
	    /// It supports both rounding down AND up. "payment" is the total cash given. Make sure "change" is also set.
	    /// </summary>
	    /// <returns>The new payment with the rounding amount/type, or null if no rounding is needed.</returns>
	    public static Payment GetCashPaymentRounding(this Sale sale, Payment payment, decimal change, BusinessProfile profile)
	    {
		    if (payment.Type != PaymentType.Cash)
		    {
			    throw new ArgumentException($"Payment must be cash, not {payment.Type}");
		    }
		    
		    // The payment amount is the cash handed over, so the change given back has to be
		    // passed in as well for the gap to come out right.
		    return GetRoundingPayment(payment.Amount, sale.RemainingAmount(), change, profile);
	    }

        public static Payment GetRoundingPayment(decimal paymentAmount, decimal saleRemaining, decimal change, BusinessProfile profile)
        {
		    // Remaining is the shortfall after the cash is applied and the change handed back:
		    // positive means still owed, negative means over-tendered. Example: 10.03 owed, 10.00
		    // paid, no change gives 0.03.
		    var remaining = saleRemaining - paymentAmount + change;

		    // With nickel rounding, any nonzero gap up to 5 cents either way is written off as a
		    // Rounding payment for the exact gap, so the sale balances to zero. Zero itself is
		    // excluded, so an exact balance returns null.
		    if (profile.HasPaymentMethod(PaymentMethods.CashRoundTo10) && remaining > -0.06M && remaining < 0.00M ||
		        profile.HasPaymentMethod(PaymentMethods.CashRoundTo10) && remaining > 0.00M && remaining < 0.05M)
		    {
			    return Payment.Create(PaymentType.CashRounding, remaining, null);
		    }

		    // Nickel rounding is checked first, so penny clearing only applies when nickel
		    // rounding is not enabled or the gap is outside its window; it covers gaps of at most
		    // 2 cents.
		    if (profile.HasPaymentMethod(PaymentMethods.CashRoundTo05) && remaining > -0.03M && remaining < 0.00M ||
		        profile.HasPaymentMethod(PaymentMethods.CashRoundTo05) && remaining > 0.00M && remaining < 0.03M)
		    {
			    return Payment.Create(PaymentType.CashRounding, remaining, null);
		    }

		    return null;
	    }

	    public static SaleState GetState(this Sale sale)
	    {
		    // A completed sale is checked for refund first, then for payment, then for partial
		    // refund; the checks run in that order.
		    if (sale.IsCompleted())
		    {
				if (sale.IsRefunded) return SaleState.Refunded;
			    if (!sale.IsPaid()) return SaleState.Unpaid;
			    if (sale.Items.Any(i => i.GetSetting(SaleItemSettings.Refunded))) return SaleState.PartiallyRefunded;

			    return SaleState.Completed;
		    }

		    // Incomplete and overpaid
		    if (sale.Payments != null && sale.GetOverpaidAmount() > 0)
		    {
			    return SaleState.Overpaid;
		    }

			// FB user might attempt to buy 0 products
		    if (sale.HasItems() && sale.IsPaid()) return SaleState.Paid;

		    return SaleState.Unpaid;
	    }

	    /// <summary>
	    /// This will return the additional amount paid in the sale, or 0 if the sale is not overpaid.
	    /// </summary>
	    public static decimal GetOverpaidAmount(this Sale sale)
	    {
		    // PaymentsTotal and TotalAmountWithDiscount are each worked out twice here.
		    return sale.PaymentsTotal() > sale.TotalAmountWithDiscount() ? sale.PaymentsTotal() - sale.TotalAmountWithDiscount() : 0;
	    }

	    public static decimal GetTaxComponent(decimal amount, decimal taxLevel)
	    {
			// Takes the tax out of a tax-inclusive amount. Example: 115 at 15% gives 115 -
			// 115/115*100 = 15.
			return amount - ((amount / (100 + taxLevel)) * 100);
	    }
	    
	    public static bool IsCompleted(this Sale sale) { return sale.Completed != null; }

		public static bool HasItems(this Sale sale) { return sale.Items?.Length > 0; }

	    public static decimal QuantitySum(this Sale sale) { return sale.Items?.Sum(i => i.Quantity) ?? 0; }

	    public static decimal EcommerceQuantitySumLessShippingAndSurcharge(this Sale sale, Product[] products)
	    {
		    return sale.Items?.Sum((i) => EcommerceQuantitySumLessShippingAndSurcharge(i, products)) ?? 0;
	    }

	    private static decimal EcommerceQuantitySumLessShippingAndSurcharge(SaleItem i, Product[] products)
	    {
		    var product = products.FirstOrDefault(p => p.Id == i.ProductId);

		    // Products that cannot be found count at their full quantity.
		    if (product == null) return i.Quantity;
		    // Shipping, surcharge and donation lines add nothing to the item count.
		    if (product.HasSetting(Product.ProductSettings.ShippingMethod) || product.HasSetting(Product.ProductSettings.PaymentSurcharge) ||
		        product.HasSetting2(ProductSettings2.IsDonationProduct)) return 0;
		    
		    // Each giftcard is 1 so it will mark on the ticket as 1
		    if (product.HasSetting(Product.ProductSettings.GiftVoucher)) return 1;

		    return i.Quantity;
	    }

	    public static bool IsPaid(this Sale sale)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentNullException(nameof(sale));
		    }
		    
		    return sale.PaymentsTotal() >= sale.TotalAmountWithDiscount();
	    }
	    
	    /// <summary>
	    /// This will calculate the total amount of the items with the given discount percent applied.
	    /// </summary>
	    public static decimal TotalAmount(this IEnumerable<SaleItem> items, decimal discountPercent)
	    {
		    var saleItems = items.ToArray();
		    
		    // The sale percent comes off the sum of item totals, which already carry item
		    // discounts. A refunded item counts as zero in that sum but still adds to the
		    // discount, because GetDiscountAmount ignores the refunded flag.
		    var preDiscountTotal = TotalAmount(saleItems);

		    var discountAmount = GetDiscountAmount(saleItems, discountPercent);
		    
		    return preDiscountTotal - discountAmount;
	    }
	    
	    public static decimal TotalAmount(this EcommerceCartItem item)
	    {
		    return Finance.Round(item.PriceWithOptions * item.Quantity);
	    }
	    
        public static decimal TotalAmount(this IEnumerable<EcommerceCartItem> items)
	    {
		    if (items == null) return 0;
		    
		    return items.Sum(TotalAmount);
	    }

	    public static decimal TotalAmountWithShipping(this EcommerceCart cart)
	    {
		    return cart.Items.TotalAmount() + cart.GetShippingTotal();
	    }

	    public static decimal GetDiscountAmount(this Sale sale)
	    {
		    // We're checking it here because we want to prevent Linq call when possible
		    if (sale.DiscountPercent == 0)
		    {
			    return 0;
		    }
		    // This is rounded twice, once here and once inside the overload; the second rounding
		    // does not change the value.
		    return Finance.Round(GetDiscountAmount(sale.Items, sale.DiscountPercent));
	    }

	    public static decimal GetDiscountAmount(IEnumerable<SaleItem> items, decimal discountPercent)
	    {
		    return Finance.Round(items.Sum(i => GetDiscountAmount(i, discountPercent)));
	    }

	    private static decimal GetDiscountAmount(SaleItem i, decimal discountPercent)
	    {
		    if (discountPercent == 0 || i.GetSetting(SaleItemSettings.IgnoreSaleDiscount))
		    {
			    return 0;
		    }
		    // The sale-wide percent applies to the line after its item discount, with refunds
		    // included.
		    return i.TotalAmount(false) * (discountPercent / 100);
	    }

	    public static decimal GetAmountWithDiscount(SaleItem item, decimal total, decimal saleDiscountPercent)
	    {
		    if (saleDiscountPercent == 0 || item.GetSetting(SaleItemSettings.IgnoreSaleDiscount)) { return total; }
		    var discountAmount = total * (saleDiscountPercent / 100);
		    // Rounded per line, so summing the lines can differ from applying the percent to the
		    // sale total.
		    return Finance.Round(total - discountAmount);
	    }
	    
	    public static decimal GetAmountWithDiscountNoRounding(SaleItem item, decimal total, decimal saleDiscountPercent)
	    {
		    if (saleDiscountPercent == 0 || item.GetSetting(SaleItemSettings.IgnoreSaleDiscount)) { return total; }
		    var discountAmount = total * (saleDiscountPercent / 100);
		    return total - discountAmount;
	    }

	    public static decimal TotalAmount(IEnumerable<SaleItem> items)
        {
            if (items == null) return 0.00M;
            return items.Sum(s => s.TotalAmount());
        }
	    
	    public static decimal TotalAmount(IEnumerable<RefundItem> items, Sale sale)
	    {
		    if (items == null) return 0.00M;
		    // Refund lines are summed unrounded and then rounded once, so the total does not build
		    // up per-line rounding differences.
		    return Finance.Round(items.Sum(s => GetAmountWithDiscountNoRounding(s.Item, s.TotalAmount(), sale.DiscountPercent)));
	    }

	    /// <summary>
	    /// Calculates the total for this sale item with the discount applied.
	    ///
	    /// Formula : Total w/o discount minus discount amount times the quantity of the item.
	    ///
	    /// E.g. 5 apples each with a total of $1.00 with a 75% discount would be:
	    ///
	    /// $1.00 - ($1.00 * (75%/100%)) = $0.25
	    /// $0.25 (75% discount) * 5 (qty) = $1.25
	    /// 
	    /// or
	    ///
	    /// 5 shirts each $55.00 with a 50% discount would be:
	    ///
	    /// $55.00 - ($55.00 * .50) = $27.50
	    /// $27.50 * 5 = $137.50
	    /// </summary>
	    /// <param name="ignoreRefunded">If this is not ignored, refunded items will come back as 0.</param>
        public static decimal TotalAmount(this SaleItem saleItem, bool ignoreRefunded = false)
	    {
		    // GetDiscount is subtracted from the full line, and it already scales with quantity.
		    if (saleItem.GetSetting(SaleItemSettings.Refunded) && !ignoreRefunded) { return 0; }
		    return Finance.Round((saleItem.TotalAmountWithoutDiscount()) - (saleItem.GetDiscount()));
	    }

        public static decimal TotalAmountWithSaleDiscount(this SaleItem saleItem, Sale sale)
        {
            return saleItem.TotalAmount(sale.DiscountPercent);
        }

	    /// <summary>
	    /// Same as above, except the sale-wide discount can be passed instead of the sales item containing the amount.
	    /// </summary>
	    public static decimal TotalAmount(this SaleItem saleItem, decimal saleDiscountPercent)
	    {
		    var amount = saleItem.TotalAmountWithoutDiscount() - saleItem.GetDiscount();

		    return Finance.Round(GetAmountWithDiscount(saleItem, amount, saleDiscountPercent));
	    }

	    public static decimal TotalAmount(this RefundItem saleItem)
	    {
		    return (saleItem.TotalAmountWithoutDiscount()) - (saleItem.GetDiscount());
	    }
	    
	    public static decimal TaxAmount(this SaleItem saleItem, decimal tax, decimal discountPercent)
	    {
		    var itemTotal = saleItem.TotalAmount(discountPercent);
		    
		    // The item total already includes tax, so this first gives the pre-tax part; the next
		    // line subtracts it to leave only the tax.
		    var taxComponent = itemTotal / (100 + tax) * 100;
		    
		    taxComponent = itemTotal - taxComponent;
		    
		    return taxComponent;
	    }

	    public static decimal TotalDiscount(this SaleItem saleItem, decimal saleDiscountPercent)
	    {
		    return saleItem.TotalAmountWithoutDiscount() - saleItem.TotalAmount(saleDiscountPercent);
	    }

	    /// <summary>
	    /// Calculates the total for this sale item BEFORE the discount was applied (if any was applied).
	    /// </summary>
	    public static decimal TotalAmountWithoutDiscount(this SaleItem saleItem)
	    {
		    return (saleItem.Price + saleItem.OptionsTotal()) * saleItem.Quantity;
	    }

	    public static decimal TotalAmountWithoutDiscount(this RefundItem refundItem)
	    {
		    if (refundItem?.Item == null) return 0;
		    
		    return (refundItem.Item.Price + refundItem.Item.OptionsTotal()) * refundItem.Quantity;
	    }

	    public static decimal OptionsTotal(this SaleItem saleItem)
	    {
		    // SelectedOptions2 takes priority when it is non-empty, and SelectedOptions is then
		    // ignored. A null option price counts as zero.
		    if (saleItem.SelectedOptions2 != null && saleItem.SelectedOptions2.Length > 0)
		    {
			    return saleItem.SelectedOptions2.Sum(x => x.Price ?? 0);
		    }
		    if (saleItem.SelectedOptions == null || saleItem.SelectedOptions.Length <= 0) { return 0; }

		    return saleItem.SelectedOptions.Sum(s => s.AddToPrice);
	    }

	    public static decimal SingleItemPrice(this SaleItem saleItem)
	    {
		    return saleItem.Price + saleItem.OptionsTotal();
	    }

	    public static decimal PaymentsTotal(this Sale sale)
        {
            if (sale == null)
            {
                throw new ArgumentNullException(nameof(sale));
            }
            return PaymentsTotal(sale.Payments);
        }

	    public static decimal PaymentsTotal(IEnumerable<Payment> payments)
	    {
		    if (payments == null) return 0.00M;
		    return payments.Sum(s => s.Amount);
	    }
	    
	    /// <summary>
	    /// Performs local state changes for a sale completion.
	    /// </summary>
	    public static void Complete(this Sale sale, int? staffId)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentNullException(nameof(sale));
		    }
		    
		    sale.StaffId = staffId;
		    // The recall id is set before Completed is stamped.
		    sale.EnsureRecallId();
		    sale.Completed = UtcDateTime.Now;
		    // Opened is only filled in if it was empty, so an earlier open time is kept.
		    sale.Opened = sale.Opened ?? UtcDateTime.Now;
	    }

	    public static void Park(this Sale sale)
	    {
		    if (sale == null)
		    {
			    throw new ArgumentNullException(nameof(sale));
		    }
		    
		    // The API will not send us a sale ID unless there are items
		    // Here, we generate the sale ID locally to ensure parked sales can be recalled
		    sale.EnsureRecallId();
	    }
	    
	    /// <summary>
	    /// This will calculate the discount amount of this refund item.
	    ///
	    /// Important: Assumes "item" was filled with ".AsDestinationType<SaleItem>().CopyTo(item)" and is not partially copied.
	    /// </summary>
	    private static decimal GetDiscount(this RefundItem refundItem)
	    {
		    if (refundItem?.Item == null) { return 0; }
		    
		    // Builds a temporary item that uses the refund quantity, so the discount scales to the
		    // part being refunded. It carries no settings, so the not-in-discount flag is not
		    // applied here.
		    return GetDiscount(new SaleItem()
			    {Quantity = refundItem.Quantity, DiscountAmount = refundItem.Item.DiscountAmount, DiscountType = refundItem.Item.DiscountType, SelectedOptions = refundItem.Item.SelectedOptions, SelectedOptions2 = refundItem.Item.SelectedOptions2, Price = refundItem.Item.Price, XForYCount = refundItem.Item.XForYCount, XForYPrice = refundItem.Item.XForYPrice});
	    }

	    public static decimal GetDiscount(this SaleItem p)
	    {
		    if (p == null) { return 0; }
		    
		    return p.GetDiscount(p.DiscountType, p.DiscountAmount);
	    }

	    public static bool HasOriginalAmount(this SaleItem p)
	    {
		    if (p == null) { return false; }
		    
		    return p.GetDiscount(p.DiscountType, p.DiscountAmount) > 0;
	    }

	    public static decimal OriginalAmount(this SaleItem p)
	    {
		    if (p == null) { return 0; }
		    
		    return p.TotalAmountWithoutDiscount();
	    }

	    public static decimal GetDiscount(this SaleItem p, ProductDiscountType type, decimal discountAmount)
	    {
		    if (p == null) { return 0; }
		    if (discountAmount == 0){ return 0; }
		    if (p.GetSetting(SaleItemSettings.IgnoreSaleDiscount))
		    {
			    return 0;
		    }
		    
		    // The PriceOverriden flag is masked off so an overridden price still takes the
		    // discount branch of its base type.
		    var mask = type & ~ProductDiscountType.PriceOverridden;
		    switch (mask)
		    {
			    //percent
			    case ProductDiscountType.Percent:
				    // A discount of 100% or more gives the full undiscounted line total, so a line
				    // never goes below zero.
				    if (discountAmount >= 100)
				    {
					    //if amount is 100% or more return full price of item
					    return p.SingleItemPrice() * p.Quantity;
				    }
				    return Finance.Round((p.SingleItemPrice() * p.Quantity) * (discountAmount / 100));
			    //set amount per item
			    case ProductDiscountType.Dollar:
				    // The Amount type is a fixed amount off each unit, so it scales with quantity.
				    return (discountAmount * p.Quantity);
			    //percent or amount reward
			    case ProductDiscountType.AmountForX:
			    case ProductDiscountType.IsAnyXForYDiscount:
				    var originalTotalAmount = p.TotalAmountWithoutDiscount();
				    //return discount not over the item amount
				    if (p.DiscountAmount * p.Quantity > originalTotalAmount && originalTotalAmount > 0)
				    {
					    return originalTotalAmount;
				    }
				    return p.DiscountAmount * p.Quantity;
			    //x for y
			    case ProductDiscountType.XForY:
				    //not enough quantity to look at
				    if(p.Quantity < p.XForYCount || p.Quantity == 0 || p.XForYCount == 0 || p.XForYPrice == 0)
				    {
					    return 0;
				    }
				    //howmany x-y discounts, rounded down
				    var ct = (int)(p.Quantity / p.XForYCount);
				    //xy price per item
				    var xyProductPrice = p.XForYPrice / p.XForYCount;
				    //discount amount per item
				    var perItemDiscount = p.Price - xyProductPrice;
				    //(qty / xycount) * (xyprice - price) * xycount
				    var discount = Finance.Round(ct * perItemDiscount * p.XForYCount);
				    // An X-for-Y price above the normal price would produce a negative discount,
				    // so it is clamped to no discount.
				    if (discount < 0) 
					    return 0;

				    return discount;
			    //default no discount
			    default:
				    return 0;
		    }
	    }

	    public static decimal GetCustomerCategoryDiscount(IEnumerable<SaleItem> salesItems, int discountPercent)
	    {
		    return Finance.Round(TotalAmount(salesItems) * ((decimal)discountPercent / 100));
	    }

	    public static decimal GetSurchargeAmount(this EcommerceCart cart, Product[] surchargeProducts, Product surchargeProduct)
	    {
		    if (surchargeProduct == null) { return 0; }
		    
		    surchargeProducts = surchargeProducts ?? Array.Empty<Product>();
		    // Every known surcharge line is left out so that surcharges are never surcharged. The
		    // amount is the fixed price plus the percent of items plus shipping.
		    var itemsWithoutSurcharges = cart.Items.Where(i => surchargeProducts.All(scp => scp.Id != i.ProductId));
		    var surchargeCalcPrice = surchargeProduct.GetSurcharcePrice();
		    var surchargeFraction = surchargeProduct.GetSurcharcePercent() / 100;
		    
		    return Finance.Round(surchargeCalcPrice + ((itemsWithoutSurcharges.TotalAmount() + cart.GetShippingTotal()) * surchargeFraction));
	    }

	    public static decimal GetSurchargeAmount(this EcommerceCart cart, Product surchargeProduct)
	    {
		    if (surchargeProduct == null) { return 0; }
		    
		    // Only this one surcharge product is left out, so any other surcharge lines in the
		    // cart are included in the base.
		    var itemsWithoutSurcharge = cart.Items.Where(i => i.ProductId != surchargeProduct.Id);
		    var surchargeCalcPrice = surchargeProduct.GetSurcharcePrice();
		    var surchargeFraction = surchargeProduct.GetSurcharcePercent() / 100;
		    
		    return Finance.Round(surchargeCalcPrice + ((itemsWithoutSurcharge.TotalAmount() + cart.GetShippingTotal()) * surchargeFraction));
	    }
    }
}

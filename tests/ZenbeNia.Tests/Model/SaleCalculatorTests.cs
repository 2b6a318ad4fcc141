/*
 * Checks sale arithmetic on one fixed three-line sale: line and sale discounts, included tax, cash
 * change and rounding, partial refunds, commission and loyalty. NewSale() builds a new sale on
 * every call, so one test changing it leaves the others untouched.
 */
using Xunit;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Commission;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Refund;

namespace ZenbeNia.Tests.Model
{
    public class SaleCalculatorTests
    {
        // 2 x 10.00; 3 x 5.00 less 10% on the line; 1 x 4.00 less 1.00 a unit; then 10% off the sale.
        private static Sale NewSale() => new Sale
        {
            DiscountPercent = 10,
            Items = new[]
            {
                new SaleItem { ProductId = 1, Price = 10, Quantity = 2 },
                new SaleItem { ProductId = 2, Price = 5, Quantity = 3, DiscountType = ProductDiscountType.Percent, DiscountAmount = 10 },
                new SaleItem { ProductId = 3, Price = 4, Quantity = 1, DiscountType = ProductDiscountType.Dollar, DiscountAmount = 1 },
            },
            Payments = new Payment[0]
        };

        [Fact]
        public void Totals_take_line_and_sale_discounts_and_hold_the_included_tax()
        {
            var sale = NewSale();
            // 3 x 5.00 = 15.00 less 10% = 13.50.
            Assert.Equal(13.50m, sale.Items[1].TotalAmount());
            // 4.00 less 1.00 = 3.00.
            Assert.Equal(3.00m, sale.Items[2].TotalAmount());
            // 20.00 + 15.00 + 4.00 = 39.00, before any discount.
            Assert.Equal(39.00m, sale.TotalAmountWithoutDiscount());
            // 20.00 + 13.50 + 3.00 = 36.50 after line discounts.
            Assert.Equal(36.50m, sale.TotalAmountWithDiscountAndWithoutRefunded());
            // 10% of 36.50 = 3.65; 36.50 - 3.65 = 32.85.
            Assert.Equal(3.65m, sale.GetDiscountAmount());
            Assert.Equal(32.85m, sale.TotalAmountWithDiscount());
            // 15% tax is included in the prices: 32.85 * 15 / 115.
            Assert.Equal(4.28m, System.Math.Round(sale.TaxAmount(new ProductCategory[0], new Product[0], 15), 2));
        }

        [Theory]
        [InlineData(PaymentMethods.CashRoundTo10, 7.10, -0.05)]
        [InlineData(PaymentMethods.CashRoundTo05, 7.15, null)]
        public void Cash_payment_is_rounded_as_the_business_rounds_cash(PaymentMethods rounding, decimal change, double? roundingAmount)
        {
            var sale = NewSale();
            var profile = new BusinessProfile { PaymentMethods = (int)(PaymentMethods.Cash | rounding) };
            // 40 - 32.85 = 7.15, which rounds down to 7.10 under 10-cent rounding and stays 7.15
            // under 5-cent rounding.
            Assert.Equal(change, sale.GetChange(40, profile));
            // A CashRounding payment of -0.05 is expected only when rounding changed the change;
            // otherwise none is returned.
            var payment = sale.GetCashPaymentRounding(Payment.Cash(40), change, profile);
            Assert.Equal(roundingAmount, (double?)payment?.Amount);
            if (payment != null)
                Assert.Equal(PaymentType.CashRounding, payment.Type);
        }

        [Fact]
        public void Refund_of_part_of_a_line_keeps_its_line_and_sale_discounts()
        {
            var sale = NewSale();
            var refund = new[] { new RefundItem { Item = sale.Items[1], Quantity = 1 } };
            // 5.00 less 10% on the line, less 10% on the sale.
            Assert.Equal(4.05m, SaleCalculator.TotalAmount(refund, sale));
        }

        [Fact]
        public void CashCommissionIsTheFixedAmountAndPercentCommissionAShareOfTheTotal()
        {
            // A fixed 2 plus 5% of 200 (10) gives 12.
            Assert.Equal(12m, CommissionCalculator.Calculate(new[] { System.Tuple.Create(200m, "2$"), System.Tuple.Create(200m, "5%") }));
        }

        [Fact]
        public void Reward_above_the_line_total_takes_the_whole_line_off()
        {
            var item = new SaleItem { ProductId = 1, Price = 2, Quantity = 3, DiscountType = ProductDiscountType.AmountForX, DiscountAmount = 10 };
            // A reward of 10 on a line of 3 x 2.00 = 6.00 takes the line to 0, not below it.
            Assert.Equal(0m, item.TotalAmount());
        }

        [Fact]
        public void Loyalty_is_earned_on_a_sale_with_no_payment_list()
        {
            var sale = NewSale();
            sale.Payments = null;
            var profile = new BusinessProfile { LoyaltyEnabled = true, LoyaltyRequired = 10, LoyaltyReward = 1 };
            // With null payments the sale still earns loyalty: 5 + 32.85 / 10 x 1 = 8.285.
            Assert.Equal(8.285m, SaleCalculator.LoyaltyAfterSale(5, profile, sale, new Product[0]));
        }
    }
}

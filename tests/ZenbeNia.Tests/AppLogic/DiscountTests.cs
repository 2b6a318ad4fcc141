/*
 * Tests for deals on lines whose quantity is more, or less, than one unit, run against a whole
 * till set up by SaleJobs.Selling. Most tests rebuild a sale with RecreateSale and then read the
 * totals from the sale manager's current sale. Some tests wait with till.Until, because the deals
 * are applied after the call returns. The two any-X-for-a-price line tests instead run the
 * AnyXForYDiscount processor directly, so they can assert right away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Tests.Jobs;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.AppLogic
{
    /// <summary>Deals on lines of more, or less, than one unit, through the till.</summary>
    [Collection("Till")]
    public class DiscountTests
    {
        /// <summary>
        /// This reads the sale manager's sale on every access, so after RecreateSale it returns the
        /// new sale and not the one passed in.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        /// <summary>
        /// The deal covers a single product and runs from a day ago to a day ahead, so it is in
        /// force whenever the test runs.
        /// </summary>
        private static Discount Deal(DiscountType type, int amount, decimal price, int product) => new Discount(1)
        {
            Name = "Deal", Type = type, Settings = (Discount.DiscountSettings)(0b1111111 << 3), Amount = amount, AnyForPrice = price, Products = new[] { product },
            StartDate = new UtcDateTime(DateTime.UtcNow.AddDays(-1)), FinishDate = new UtcDateTime(DateTime.UtcNow.AddDays(1))
        };

        [Fact]
        public void EveryThirdFreeMakesOneUnitFreeOfARecreatedLineOfThree()
        {
            var (till, _) = SaleJobs.Selling(t => t.Office.Discounts.Add(Deal(DiscountType.XthFree, 3, 0, 1)));
            using var _ = till;
            // A single line of three at 4.50 makes 13.50, and with one unit free it drops to the
            // 9.00 awaited below.
            var old = new Sale { Items = new[] { new SaleItem { ProductId = 1, Price = 4.50m, Quantity = 3 } } };
            Till.Get<ISaleManager>().RecreateSale(old);
            till.Until(() => Sale.TotalAmount() == 9.00m, "total 9.00 (is " + Sale.TotalAmount() + ")");
            Assert.Equal(3, Sale.Items.Sum(i => i.Quantity));
        }

        [Fact]
        public void EveryThirdFreeAsksOnceForAPurchaseHistoryThatFailsToLoad()
        {
            var deal = Deal(DiscountType.XthFree, 3, 0, 1);
            // This adds the customer-history setting to the every-third-free deal, so choosing a
            // customer makes the till ask for getproductsoldsummary.
            deal.Settings |= Discount.DiscountSettings.XthFreeCustomerHistory;
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Office.Customers.Add(SaleJobs.Ann);
                t.Office.Discounts.Add(deal);
            });
            using var _ = till;
            SaleJobs.Tap(till, sales, 1);
            // The customer is taken off the back office after it is fetched, so the history
            // request that follows cannot load.
            till.Office.Customers.Clear();
            Till.Get<ISaleManager>().SetCustomer(Till.Get<ISyncService>().GetCustomer(5));
            till.Until(() => till.Sent("getproductsoldsummary").Count > 0, "history asked for");
            // The pause gives any repeated request time to be sent before the test checks that
            // only one was.
            System.Threading.Thread.Sleep(500);
            Assert.Single(till.Sent("getproductsoldsummary"));
        }

        [Fact]
        public void AnyTwoForAPriceLeavesAWeighedRemnantOutOfTheSet()
        {
            var (till, _) = SaleJobs.Selling(t =>
            {
                t.Office.Products.Add(Till.Product(3, "Cheese", 2.50m));
                t.Office.Discounts.Add(Deal(DiscountType.AnyForPrice, 2, 4.00m, 3));
            });
            using var _ = till;
            // The half unit costs 1.25 and stays outside the set, while the two whole units fall
            // into the two-for-4.00 set: 1.25 + 4.00 = 5.25.
            var old = new Sale { Items = new[] { new SaleItem { ProductId = 3, Price = 2.50m, Quantity = 0.5m }, new SaleItem { ProductId = 3, Price = 2.50m, Quantity = 2 } } };
            Till.Get<ISaleManager>().RecreateSale(old);
            till.Until(() => Sale.TotalAmount() == 5.25m, "total 5.25 (is " + Sale.TotalAmount() + ")");
            Assert.Equal(2.5m, Sale.Items.Sum(i => i.Quantity));
        }

        /// <summary>
        /// This processes only the deal it is given, on the current sale, with no wait.
        /// </summary>
        private static void AnyXForY(Discount deal) => new Public.AppLogic.Discounts.AnyXForYDiscount(Till.Get<ISyncService>(), Till.Get<ISaleManager>()).Process(new List<Discount> { deal });

        [Fact]
        public void AnyXForAPriceKeepsAnotherDealOnALineItDoesNotCover()
        {
            var (till, _) = SaleJobs.Selling();
            using var _ = till;
            Till.Get<ISaleManager>().RecreateSale(new Sale { Items = new[] { new SaleItem { ProductId = 1, Price = 4.50m, Quantity = 2 }, new SaleItem { ProductId = 2, Price = 3.80m, Quantity = 1 } } });
            // With 0.80 taken off the 3.80 line, that line costs 3.00, and the two units at 4.50
            // become 8.00 under the deal, for a total of 11.00. The test checks that this deal
            // keeps the other line's discount.
            Till.Get<ISaleManager>().SetItemDiscount(Sale.Items[1], ProductDiscountType.IsAnyXForYDiscount, 0.80m);
            AnyXForY(Deal(DiscountType.AnyForPrice, 2, 8.00m, 1));
            Assert.Equal(11.00m, Sale.TotalAmount());
        }

        [Fact]
        public void AnyThreeForAPriceLeavesTheShortGroupOfAPartlyGroupedLineAtFullPrice()
        {
            var (till, _) = SaleJobs.Selling();
            using var _ = till;
            // Across the two lines there are five units: three make one group at 12.30, and the
            // two left over stay at 4.50 each, so 12.30 + 9.00 = 21.30.
            Till.Get<ISaleManager>().RecreateSale(new Sale { Items = new[] { new SaleItem { ProductId = 1, Price = 4.50m, Quantity = 4 }, new SaleItem { ProductId = 1, Price = 4.50m, Quantity = 1 } } });
            AnyXForY(Deal(DiscountType.AnyForPrice, 3, 12.30m, 1));
            Assert.Equal(21.30m, Sale.TotalAmount());
        }
    }
}

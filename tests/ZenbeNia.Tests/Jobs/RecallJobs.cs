/*
 * Drives a till through parking, recalling, refunding and exchanging sales. Each test starts a
 * till with SaleJobs.Selling, in most tests seeded with the completed sale from Sold, and disposes
 * it at the end. Recall opens the recall screen and submits an id without waiting, so the tests
 * then poll with till.Until until the recalled sale is loaded. Checks read the sale manager's
 * current sale, the back office's stored sales and refunds, and what the till printed or sent.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.ViewController.Sales.Refund;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Park, recall, refund, exchange.</summary>
    [Collection("Till")]
    public class RecallJobs
    {
        /// <summary>
        /// Each read calls Till.Get again, so after a recall or a new sale this returns whatever
        /// sale the manager holds at that moment, not an earlier one.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        /// <summary>A sale of two flat whites paid in cash, as the back office keeps it.</summary>
        public static void Sold(Till till) => till.Office.Sales.Add(new Sale
        {
            Id = 1, RecallId = 1001, Opened = UtcDateTime.Now, Completed = UtcDateTime.Now, StaffId = 7,
            Items = new[] { new SaleItem { Id = 11, ProductId = 1, Price = 4.50m, Quantity = 1 }, new SaleItem { Id = 12, ProductId = 2, Price = 3.80m, Quantity = 1 } },
            Payments = new[] { Payment.Cash(8.30m) }
        });

        /// <summary>
        /// Returns as soon as the id is accepted; loading the sale happens afterwards, so callers
        /// must wait on Sale.Id themselves.
        /// </summary>
        private static IRecallView Recall(Till till, Public.AppLogic.View.Sales.ISalesView sales, string id)
        {
            sales.Recall.Click();
            var recall = till.View<IRecallView>();
            recall.RecallId.Type(id);
            recall.RecallIdAccept.Click();
            return recall;
        }

        [Fact]
        public void ParkedSaleIsSyncedAndANewSaleStarts()
        {
            var (till, sales) = SaleJobs.Selling();
            using var _ = till;
            SaleJobs.Tap(till, sales, 2);
            sales.Park.Click();
            var parked = till.View<ISaleParkedView>();
            // Ticked before New Sale is clicked, so parking prints exactly one receipt, as the
            // assertion on PrintReceipt checks.
            parked.PrintReceipt.Checked = true;
            parked.NewSale.Click();
            // The parked sale is found by a null Completed time and a single item whose product
            // matches the one tapped; syncing is asynchronous, so this polls.
            till.Until(() => till.Office.Sales.Any(s => s.Completed == null && s.Items.Single().ProductId == 2), "parked sale synced");
            Assert.Single(till.Printed("PrintReceipt"));
            // Starting a new sale leaves the sale manager holding an empty sale.
            Assert.Empty(Sale.Items);
        }

        [Fact]
        public void SaleIsRecalledById()
        {
            var (till, sales) = SaleJobs.Selling(Sold);
            using var _ = till;
            Recall(till, sales, "1");
            till.Until(() => Sale.Id == 1, "recalled sale");
            Assert.Equal(8.30m, Public.Logic.SaleCalculator.TotalAmountWithDiscount(Sale));
            // Recalling must cost exactly one request to sale/looserecall.
            Assert.Single(till.Sent("sale/looserecall"));
        }

        [Fact]
        public void FullRefundToCash()
        {
            var (till, sales) = SaleJobs.Selling(Sold);
            using var _ = till;
            Recall(till, sales, "1");
            // Also waits for PayMenu to exist, because the refund choice is picked from that menu.
            till.Until(() => Sale.Id == 1 && sales.PayMenu != null, "refund menu");
            sales.PayMenu.Pick("Full Refund");
            // Set before Cash is clicked, so the prompt that click raises can be answered.
            till.Answers["refund to cash"] = "Refund";
            till.View<IRefundPaymentView>().Cash.Click();
            till.View<IRefundCompleteView>();
            var refund = till.Office.Refunds.Single();
            // Accepts either a single Payment or a one-element Payments list on the refund.
            var payment = refund.Payment ?? refund.Payments.Single();
            // The refund pays the whole 8.30 back, so it is recorded as cash of -8.30.
            Assert.Equal((PaymentType.Cash, -8.30m), (payment.Type, payment.Amount));
            Assert.NotEmpty(till.Printed("OpenCashDrawer"));
        }

        [Fact]
        public void ItemIsExchangedForAnother()
        {
            var (till, sales) = SaleJobs.Selling(Sold);
            using var _ = till;
            Recall(till, sales, "1");
            till.Until(() => Sale.Id == 1, "recalled sale");
            // The sales screen never offers its Exchange menu item (its condition is always false); the controller is pushed as the item would push it.
            till.Push<ExchangePart1Controller>();
            var part1 = till.View<IExchangePart1View>();
            // Rows are read as dynamic and tapped by running their ClickCommand with null; the
            // last row is the item given up.
            part1.Items.Items.Cast<dynamic>().Last().ClickCommand.Execute(null);
            var part2 = till.View<IExchangePart2View>();
            part2.Search.Type("flat");
            part2.Results.Items.Cast<dynamic>().Single().ClickCommand.Execute(null);
            // After the exchange the sale holds three items, and the second one is marked
            // IsExchange.
            till.Until(() => Sale.Items.Length == 3 && Sale.Items[1].GetSetting(SaleItemSettings.IsExchange), "flat white in exchange for the muffin");
        }
    }
}

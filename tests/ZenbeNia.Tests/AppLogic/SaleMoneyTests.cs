/*
 * Drives a test till through two money rules of a sale. The first is that a loyalty payment larger
 * than the customer's loyalty balance is refused even when the sale's payment list is null. The
 * second is that a negative sale discount keeps its sign after a round trip through the discount
 * screen while the chosen EFTPOS integration does not allow surcharges. Each test builds a till
 * with SaleJobs.Selling, taps product 1, and then works the views.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales;
using ZenbeNia.Public.AppLogic.ViewController.Sales.PaymentProcess;
using ZenbeNia.Public.Model;
using ZenbeNia.Tests.Jobs;
using ZenbeNia.Tests.Jobs.Platform;
using IPaymentView = ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;

namespace ZenbeNia.Tests.AppLogic
{
    [Collection("Till")]
    public class SaleMoneyTests
    {
        /// <summary>
        /// Reads the sale manager's current sale on every access, so each assertion sees whatever
        /// sale the till holds at that moment.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        [Fact]
        public void LoyaltyAboveTheBalanceIsRefusedOnASaleWithNoPaymentList()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Office.BusinessProfile.LoyaltyEnabled = true;
                var ann = SaleJobs.Ann;
                // A balance of 2 against a loyalty payment of 4.50 is what makes this redemption
                // exceed the balance.
                ann.Loyalty = 2m;
                t.Office.Customers.Add(ann);
            });
            using var _ = till;
            SaleJobs.Tap(till, sales, 1);
            Till.Get<ISaleManager>().SetCustomer(Till.Get<Public.AppLogic.Sync.ISyncService>().GetCustomer(5));
            // Nulling the payment list makes the loyalty check run on a sale that has no payments
            // at all, which is the case the test is named for.
            Sale.Payments = null;
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<IPaymentView>();
            // Waits until the payment controller holds the customer's account details before
            // loyalty is pressed.
            till.Until(() => ((PaymentController)Rec.Of(pay).Controller).CustomerAccountDetails != null, "account details");
            pay.Amount.Type("4.50");
            pay.Loyalty.Click();
            // Waits for either outcome, so a wrongly accepted payment fails the assertions below
            // instead of timing the test out.
            till.Until(() => Sale.Payments != null || till.Messages.ToList().Any(m => m.Title == "Error"), "loyalty refused or taken");
            Assert.Null(Sale.Payments);
            Assert.Contains("customer only has", till.Message("Error"));
        }

        [Fact]
        public void SurchargeStaysASurchargeWhenTheTerminalTakesNone()
        {
            var (till, sales) = SaleJobs.Selling();
            using var _ = till;
            SaleJobs.Tap(till, sales, 1);
            // A discount of -10 percent is the surcharge. The screen must show it as 10 and store
            // it back as -10 when Accept is pressed.
            Till.Get<ISaleManager>().SetSaleDiscount(-10m);
            var eftpos = Till.Get<IEftposService>();
            // Single fails the test unless exactly one available integration disallows surcharges.
            eftpos.Current = eftpos.Available.Single(p => !p.AllowsSurcharge);
            till.Push<ChangeSaleDiscountController>();
            var discount = till.View<IChangeSaleDiscountView>();
            Assert.Equal("10", discount.Discount.Text);
            discount.Accept.Click();
            // Waits until no discount view is open, so the percent is read only after Accept has
            // taken effect.
            till.Until(() => !till.Open().OfType<IChangeSaleDiscountView>().Any(), "discount screen closed");
            Assert.Equal(-10m, Sale.DiscountPercent);
        }
    }
}

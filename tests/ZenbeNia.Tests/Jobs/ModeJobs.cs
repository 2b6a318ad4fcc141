/*
 * Drives the till in its kiosk, self-checkout and pin pad modes through the views and the eftpos
 * prompt that the test plays. Each test builds a signed-in, started till and presses what a
 * customer would. It then waits on the back office for the card sale it records, or on the amount
 * display.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Kiosk;
using ZenbeNia.Public.AppLogic.View.SelfCheckout;
using ZenbeNia.Public.Model;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>The other selling modes.</summary>
    [Collection("Till")]
    public class ModeJobs
    {
        private static Till InMode(SalesMode mode) => new Till(mode).SignedIn().Start();

        /// <summary>
        /// Presses ACCEPTED on the newest card prompt. It then waits until the back office holds a
        /// completed sale, checks that this is its only sale and that the sale has one eftpos
        /// payment of the given total.
        /// </summary>
        private static void PaidByCard(Till till, decimal total)
        {
            till.Terminal("ACCEPTED");
            till.Until(() => till.Office.Sales.Any(s => s.Completed != null), "sale synced");
            var sale = till.Office.Sales.Single();
            Assert.Equal((PaymentType.Eftpos, total), (sale.Payments.Single().Type, sale.Payments.Single().Amount));
        }

        [Fact]
        public void KioskOrderIsPaidByCardAndTicketed()
        {
            using var till = InMode(SalesMode.Kiosk);
            var kiosk = till.View<IKioskView>();
            // Product 2 is the muffin at 3.80, so two presses make 7.60.
            kiosk.Raise("ProductClicked", Till.Synced(2));
            kiosk.Raise("ProductClicked", Till.Synced(2));
            till.Until(() => kiosk.Total.Text?.EndsWith("7.60") == true, "cart total");
            kiosk.Pay.Click();
            PaidByCard(till, 7.60m);
            till.Shown<IKioskCompleteView>();
            till.Until(() => till.Printed("PrintReceipt").Count == 1, "receipt");
        }

        [Fact]
        public void SelfCheckoutScansAndPaysByCard()
        {
            using var till = InMode(SalesMode.SelfCheckout);
            var checkout = till.View<ISelfCheckoutView>();
            // The code the flat white was given in the Till constructor, which prices the cart at
            // 4.50.
            till.Scan("9400000000018");
            till.Until(() => checkout.Total.Text?.EndsWith("4.50") == true, "scanned total");
            checkout.Pay.Click();
            PaidByCard(till, 4.50m);
            till.Shown<ISelfCheckoutCompleteView>();
        }

        [Fact]
        public void PinPadTakesAKeyedAmountOnTheTerminal()
        {
            using var till = InMode(SalesMode.PinPad);
            var pad = till.View<ITerminalView>();
            // Cleared first so the keyed digits are not added to a shown amount.
            pad.Amount.Text = "";
            foreach (var key in "12.50")
                pad.Raise("DigitClicked", key.ToString());
            pad.Pay.Click();
            // The newest eftpos prompt shown must carry the keyed amount in its title.
            Assert.Contains("12.50", ((Public.AppLogic.Hardware.PromptParameters)till.Prompt.To("Show").Last()[0]).Title);
            till.Terminal("ACCEPTED");
            till.Until(() => pad.Amount.Text == Public.Logic.Finance.Format(0m), "amount cleared after the card was accepted");
        }
    }
}

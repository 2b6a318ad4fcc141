/*
 * Tests the register and the cash drawer: opening with a float, closing, cash in and out, the
 * shift summary after an EFTPOS sale with cash out, opening the drawer with F4, printing today's
 * report and an EFTPOS logon. Opened turns on drawer balancing, enters a float of 100 on the
 * open-register screen and waits until the balancer can finish and the drawer menu exists. Most
 * tests then work from that menu. The expected-cash checks all follow from that float: 100 minus a
 * 20 withdrawal is 80, and 100 minus 20 of EFTPOS cash out is also 80.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View.Sales.CashDrawer;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Tests.Jobs.Platform;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Register and cash drawer.</summary>
    [Collection("Till")]
    public class RegisterJobs
    {
        /// <summary>
        /// The |= adds both flags and keeps any other bits already set in StaffSettings.
        /// </summary>
        private static void Balancing(Till till) => till.Office.BusinessProfile.StaffSettings |= (int)(StaffSettings.BalanceCashDrawer | StaffSettings.CashInOut);

        /// <summary>A till whose register was opened with a float of 100 through its screen.</summary>
        private static (Till, ISalesView) Opened(System.Action<Till> seed = null)
        {
            // Balancing runs before the caller's seed, so a seed can still change the same
            // business profile afterwards.
            var (till, sales) = SaleJobs.Selling(t => { Balancing(t); seed?.Invoke(t); });
            var open = till.View<IOpenRegisterView>();
            open.StartingBalance.Type("100");
            open.Complete.Click();
            // Both conditions are needed: the balancer must be ready to finish and the drawer's
            // context menu must exist before a test can pick from it.
            till.Until(() => Till.Get<ICashDrawerBalancer>().CanFinish && sales.CashDrawer.ContextMenu != null, "register open");
            return (till, sales);
        }

        [Fact]
        public void RegisterOpensWithACountedFloat()
        {
            var (till, _) = Opened();
            using var _t = till;
            // The second recorded argument of the single PrintCashDrawerStartingBalance call is
            // the float amount.
            Assert.Equal(100m, till.Printed("PrintCashDrawerStartingBalance").Single()[1]);
            // Syncing is asynchronous, so the test polls until a startingbalance request
            // containing 100 has been sent.
            till.Until(() => till.Sent("cashdrawer/startingbalance").Any(b => b.Contains("100")), "float synced");
        }

        [Fact]
        public void RegisterClosesAgainstTheExpectedCash()
        {
            var (till, sales) = Opened();
            using var _t = till;
            sales.CashDrawer.ContextMenu.Pick("Close Register");
            var close = till.View<ICloseRegisterView>();
            // EndsWith checks only the amount at the end of the label and ignores any text in
            // front of it; with no sales, the expected cash is the float.
            Assert.EndsWith("100.00", close.ExpectedCash.Text);
            close.ActualCash.Type("95");
            close.Complete.Click();
            till.Until(() => till.Office.ClosingBalances.Count == 1, "closing balance sent");
            // The closing balance keeps the counted 95, not the expected 100.
            Assert.Equal(95m, till.Office.ClosingBalances[0].ActualCash);
            till.Until(() => till.Printed("PrintCashDrawerClosingBalance").Count == 1, "closing report");
            // Once the register is closed, the balancer can no longer finish.
            Assert.False(Till.Get<ICashDrawerBalancer>().CanFinish);
        }

        [Fact]
        public void PettyCashOutIsRecorded()
        {
            var (till, sales) = Opened();
            using var _t = till;
            sales.CashDrawer.ContextMenu.Pick("Cash In/Out");
            var cash = till.View<ICashInOutView>();
            // Picks the first method whose text contains "Out", which makes this a withdrawal.
            cash.Method.SelectedItem = cash.Method.Items.First(i => i.ToString().Contains("Out"));
            cash.Amount.Type("20");
            cash.Notes.Type("Milk");
            // Set before Accept, so the withdrawal prompt raised by Accept is answered with Done.
            till.Answers["Please withdraw"] = "Done";
            cash.Accept.Click();
            till.Until(() => till.Sent("cashdrawer/cashwithdrawal").Any(b => b.Contains("Milk")), "withdrawal synced");
            sales.CashDrawer.ContextMenu.Pick("Sales Summary");
            // Float 100 minus the 20 withdrawn leaves 80 expected in the drawer.
            Assert.EndsWith("80.00", till.View<ICashDrawerStatusView>().ExpectedCash.Text);
        }

        [Fact]
        public void DrawerStatusShowsTheShift()
        {
            // Allows EFTPOS and EFTPOS with cash, so the payment screen offers EftposWithCash.
            var (till, sales) = Opened(t => t.Office.BusinessProfile.PaymentMethods = (int)(PaymentMethods.Eftpos | PaymentMethods.EftposWithCash));
            using var _t = till;
            SaleJobs.Tap(till, sales, 1);
            // Raises the pay event directly instead of clicking a control.
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<Public.AppLogic.View.Sales.PaymentProcess.IPaymentView>();
            pay.Amount.Type("4.50");
            pay.EftposWithCash.Click();
            var cashOut = till.View<Public.AppLogic.View.Sales.PaymentProcess.ICashOutView>();
            cashOut.CashOut.Type("20");
            cashOut.Accept.Click();
            // The simulated terminal approves the transaction.
            till.Terminal("ACCEPTED");
            till.View<Public.AppLogic.View.Sales.PaymentProcess.IPaymentReceivedView>().Complete.Click();
            // An empty item list on the current sale shows that the finished sale was cleared.
            till.Until(() => Till.Get<Public.AppLogic.SaleManager.ISaleManager>().Sale.Items.Length == 0, "sale done");
            sales.CashDrawer.ContextMenu.Pick("Sales Summary");
            var status = till.View<ICashDrawerStatusView>();
            Assert.EndsWith("4.50", status.EftposSales.Text);
            Assert.EndsWith("20.00", status.EftposCashOut.Text);
            // The 4.50 went to EFTPOS, while the 20 of cash out left the drawer, so 100 - 20 = 80.
            Assert.EndsWith("80.00", status.ExpectedCash.Text);
        }

        [Fact]
        public void F4OpensTheDrawerWithoutASale()
        {
            var (till, sales) = SaleJobs.Selling();
            using var _t = till;
            sales.Raise("F4Pressed");
            Assert.Single(till.Printed("OpenCashDrawer"));
            // An F4 drawer opening with no sale prints one drawer kick and sends one staff event.
            till.Until(() => till.Sent("staff/event").Count == 1, "staff event");
        }

        [Fact]
        public void TodaysReportIsPrinted()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                // Gives the staff member the Reports permission, without which the test expects no
                // Reports menu entry.
                t.Staff.Permissions = Staff.StaffPermission.Reports;
                RecallJobs.Sold(t);
            });
            using var _t = till;
            // Waits for the Print menu to list Reports before picking from it.
            till.Until(() => sales.Print.ContextMenu?.Any(i => i.Label == "Reports") == true, "reports menu");
            sales.Print.ContextMenu.Pick("Reports");
            till.Select("All");
            till.Until(() => till.Printed("PrintReport").Count == 1, "report printed");
            // The report is the second argument of the print call; the seeded sale's products earn
            // 4.50 + 3.80 = 8.30.
            var report = (ZTapeReport)till.Printed("PrintReport")[0][1];
            Assert.Equal(8.30m, report.Products.Sum(p => p.Revenue));
        }

        [Fact]
        public void EftposAdminFunctionRunsOnTheTerminal()
        {
            // Declared before the till, so the terminal is disposed after the till.
            using var terminal = new Eftpos.VxLinkTerminal();
            var (till, sales) = SaleJobs.Selling(t =>
            {
                // Saved in the seed, so the EFTPOS service settings point at the local terminal's
                // port before selling starts.
                var settings = Till.Get<ISettings>();
                settings.Save("EftposService_Address", "127.0.0.1");
                settings.Save("EftposService_Port", terminal.Port);
                settings.Save("EftposService_Current", "Verifone VXLink");
            });
            using var _t = till;
            sales.EftposAdmin.ContextMenu.Pick("Logon");
            till.Until(() => terminal.Received.Count > 0, "logon at the terminal");
        }
    }
}

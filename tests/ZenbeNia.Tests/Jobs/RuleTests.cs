/*
 * Checks the till's business rules end to end: deals and customer-category discounts on a running
 * sale, EAN-13 check digits and price-embedded labels, order number wrapping, offline staff
 * sign-in, cash drawer balancing, and the async UI task helper of view controllers. Most tests
 * create a Till, seed its back office, sign in, and drive real services fetched through the static
 * Till.Get. Sales and sync finish asynchronously, so results are polled with Until. The class is
 * in the same "Till" xUnit collection as SaleJobs, so xUnit does not run them in parallel.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using ZenbeNia.Public.AppLogic.Barcode;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.MasterX.OrderNumber;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.ViewController;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>The rules the jobs rest on, each through the till as it runs them.</summary>
    [Collection("Till")]
    public class RuleTests
    {
        /// <summary>
        /// Reads the sale manager's current sale on every access, so each poll inside Until sees
        /// the latest sale rather than a captured one.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        /// <summary>
        /// Sets seven adjacent flag bits, 3 to 9 (0b1111111 &lt;&lt; 3 = 1016), cast to the
        /// settings enum; the customer test below ORs CustomersOnly onto it.
        /// </summary>
        private const Discount.DiscountSettings EveryDay = (Discount.DiscountSettings)(0b1111111 << 3);

        /// <summary>
        /// Product 1 rings up at 4.50. XthFree: three taps are 13.50 less one free, giving 9.00,
        /// and two taps stay at 9.00. AnyForPrice: two cost 8.00, and a third adds 4.50 for 12.50.
        /// Dollar: 2 × (4.50 − 1) = 7.00.
        /// </summary>
        [Theory]
        // Every 3rd flat white free.
        [InlineData(DiscountType.XthFree, 3, 0, 3, 9.00)]
        [InlineData(DiscountType.XthFree, 3, 0, 2, 9.00)]
        // Any two flat whites for 8.
        [InlineData(DiscountType.AnyForPrice, 2, 8, 2, 8.00)]
        [InlineData(DiscountType.AnyForPrice, 2, 8, 3, 12.50)]
        // A dollar off each.
        [InlineData(DiscountType.Dollar, 1, 0, 2, 7.00)]
        public void DiscountsOnTheProductApplyAsItemsAreAdded(DiscountType type, int amount, decimal price, int taps, decimal total)
        {
            // The seed runs before sign-in, so the deal is in the back office when the till syncs.
            // Products limits it to product 1, and the start and finish dates sit a day either
            // side of now so the deal is current.
            var (till, sales) = SaleJobs.Selling(t => t.Office.Discounts.Add(new Discount(1)
            {
                Name = "Deal", Type = type, Settings = EveryDay, Amount = amount, AnyForPrice = price, Products = new[] { 1 },
                StartDate = new UtcDateTime(System.DateTime.UtcNow.AddDays(-1)), FinishDate = new UtcDateTime(System.DateTime.UtcNow.AddDays(1))
            }));
            // Disposes the till when the test ends, whichever way it exits.
            using var _ = till;
            // Tap waits for each line before the next tap, so every tap counts once.
            for (var i = 0; i < taps; i++)
                SaleJobs.Tap(till, sales, 1);
            // Polls until the deal has been applied, since discounts are worked out asynchronously
            // after items are added.
            till.Until(() => Sale.TotalAmount() == total, "total " + total + " (is " + Sale.TotalAmount() + ")");
        }

        /// <summary>
        /// 10% category discount on 4.50 gives 4.05. With the category at 0%, the 20%
        /// customers-only deal gives 3.60.
        /// </summary>
        [Theory]
        // The category's own percent, or a customers-only sale discount for the category.
        [InlineData(10, null, 4.05)]
        [InlineData(0, 20, 3.60)]
        public void CustomerCategoryDiscountsTheSaleOnceTheCustomerIsSet(int categoryPercent, int? dealPercent, decimal total)
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Office.CustomerCategories.Add(new CustomerCategory(2) { Name = "Staff", DiscountPercent = categoryPercent });
                // Ann is a fresh Customer on each read, so setting her category here does not leak
                // into other tests.
                var ann = SaleJobs.Ann;
                ann.CategoryId = 2;
                t.Office.Customers.Add(ann);
                if (dealPercent != null)
                    t.Office.Discounts.Add(new Discount(3) { Name = "Staff deal", Type = DiscountType.SalePercent, Amount = dealPercent.Value, Settings = EveryDay | Discount.DiscountSettings.CustomersOnly, CustomerCategories = new[] { 2 } });
            });
            using var _ = till;
            SaleJobs.Tap(till, sales, 1);
            // The full 4.50 before a customer is set shows the category discount waits for the
            // customer.
            Assert.Equal(4.50m, Sale.TotalAmount());
            // Sets the customer as the till synced it from the back office, carrying category 2.
            Till.Get<ISaleManager>().SetCustomer(Till.Get<Public.AppLogic.Sync.ISyncService>().GetCustomer(5));
            till.Until(() => Sale.TotalAmount() == total, "total " + total + " (is " + Sale.TotalAmount() + ")");
        }

        [Theory]
        [InlineData("940000000001", 6)]
        [InlineData("400638133393", 1)]
        public void CheckDigitIsTheEan13One(string code, int digit) => Assert.Equal(digit, CheckDigit.CalculateCheckDigit(code));

        [Theory]
        // Prefix 02, PLU 12345, price 007.50, check digit, from a scanner that dropped the leading zero.
        [InlineData("212345007501", true, "12345", 7.50)]
        [InlineData("0212345007508", false, null, 0)]
        [InlineData("0312345007501", false, null, 0)]
        public void PriceEmbeddedLabelsAreRead(string code, bool valid, string plu, decimal price)
        {
            using var till = new Till();
            // A Till must exist for Till.Get to resolve the system settings the parser reads.
            Assert.Equal(valid, EmbeddedBarcode.TryParse(Till.Get<ISystemSettings>(), code, out var label));
            // On a failed parse label is null, so the tuple becomes (null, 0) and matches the
            // invalid rows.
            Assert.Equal((plu, price), (label?.Plu, label?.Value ?? 0));
        }

        [Fact]
        public void OrderNumbersRunWithinTheirRangeAndWrap()
        {
            using var till = new Till();
            var master = OrderNumberMaster.Instance;
            // The range 5 to 7 holds three numbers, so the fourth of four draws must repeat the
            // first.
            master.SetMinMax(5, 7);
            var numbers = Enumerable.Range(0, 4).Select(_ => master.NextOrderNumber()).ToArray();
            Assert.All(numbers, n => Assert.InRange(n, (byte)5, (byte)7));
            Assert.Equal(numbers[0], numbers[3]);
        }

        [Fact]
        public void StaffSignInWorksOfflineOnceKnownAndIsConfirmedWhenSalesOpensOnline()
        {
            using var till = new Till().SignedIn();
            var signIn = Till.Get<ISignInManager>();
            // Signs out first so the next sign-in has to use what the till already knows about the
            // staff member.
            signIn.SignOut().Wait();
            var port = till.Office.Port;
            // The port is kept so the office can come back at the same address the till talks to.
            till.Office.Stop();
            // With the office down, a wrong password must still fail.
            Assert.ThrowsAny<System.Exception>(() => signIn.SignIn("sam", "wrong").Wait());
            Assert.Equal(SignInResult.Sales, signIn.SignIn("sam", "pw").Result);
            // Staff 7 is signed in locally, and one sign-in is waiting for confirmation.
            Assert.Equal((7, 1), (Till.Get<IUserSession>().StaffId, signIn.OfflineCount));
            till.Office.Start(port);
            // Restarts the till's background work so the pending sign-in is sent to the restored
            // office.
            till.Start();
            till.Until(() => signIn.OfflineCount == 0, "sign-in confirmed");
            // Counts every post to signin/staff during the test, including the one from the
            // initial SignedIn.
            Assert.Equal(2, till.Sent("signin/staff").Count);
        }

        [Fact]
        public void DrawerExpectsFloatPlusCashLessCashOutAndWithdrawalsThenSendsTheCount()
        {
            using var till = new Till();
            // Set before SignedIn so the till syncs a profile that already has drawer balancing
            // turned on.
            till.Office.BusinessProfile.StaffSettings |= (int)StaffSettings.BalanceCashDrawer;
            till.SignedIn();
            var drawer = Till.Get<ICashDrawerBalancer>();
            drawer.Start(100);
            var sales = Till.Get<ISaleManager>();
            sales.AddProduct(Till.Synced(1), 4.50m).Wait();
            // Cash 10 less change 5.50 leaves 4.50 of cash sales. The −20 cash-out is counted
            // under EftposCashOut.
            foreach (var payment in new[] { Payment.Cash(10), Payment.Create(PaymentType.CashChange, -5.50m), Payment.Create(PaymentType.CashOut, -20) })
                sales.AddPayment(payment);
            sales.Complete();
            // Petty −15 is counted as 15 in and petty 30 as 30 out. Eftpos 10 adds to the sale's
            // 20, giving an EftposCashOut of 30.
            foreach (var (type, amount) in new[] { (Public.Model.CashDrawer.CashWidthDrawalType.Petty, -15m), (Public.Model.CashDrawer.CashWidthDrawalType.Petty, 30m), (Public.Model.CashDrawer.CashWidthDrawalType.Eftpos, 10m) })
                drawer.AddWithdrawal(new Public.Model.CashDrawer.CashWithdrawal { WithdrawalType = type, Amount = amount });
            Assert.Equal((4.50m, 30m, 15m, 30m), (drawer.CashSales, drawer.EftposCashOut, drawer.PettyCashIn, drawer.PettyCashOut));
            // Float 100 + cash sales 4.50 − EFTPOS cash-out 30 + petty in 15 − petty out 30 =
            // 59.50.
            Assert.Equal(100 + 4.50m - 30 + 15 - 30, drawer.ExpectedCash);
            // Counts 59 in the drawer, so the closing balance sent to the office holds 59.50
            // expected against 59 actual.
            drawer.Finish(59).Wait();
            var closing = till.Office.ClosingBalances.Single();
            Assert.Equal((59.50m, 59m, 4.50m), (closing.ExpectedCash, closing.ActualCash, closing.TotalSales));
            Assert.True(drawer.CanStart);
        }

        /// <summary>A controller whose view has not been attached yet.</summary>
        private class Unattached : ViewControllerBase<IView>
        {
            public Unattached() : base(Till.Get<IViewService>(), Till.Get<IMessageBox>())
            {
            }

            /// <summary>
            /// Runs an already completed task with busy text "Working" and failure text "Failed",
            /// calling done only on success.
            /// </summary>
            public Task Run(System.Action done) => RunAsyncUiTaskAsync(() => Task.CompletedTask, "Working", "Failed", completedSuccessfullyAction: done);
        }

        [Fact]
        public void AsyncUiTaskRunsBeforeAViewIsAttached()
        {
            using var till = new Till();
            var done = false;
            new Unattached().Run(() => done = true).Wait();
            Assert.True(done);
            // No message box was raised although no view was attached.
            Assert.Empty(till.Messages);
        }

        /// <summary>A controller on a view, whose task fails on its first run.</summary>
        private class FailsOnce : ViewControllerBase<IView>
        {
            /// <summary>
            /// Counts the calls of the task lambda, so only the first call fails.
            /// </summary>
            private int _runs;

            public FailsOnce(IView view) : base(Till.Get<IViewService>(), Till.Get<IMessageBox>()) => SetView(view);

            /// <summary>
            /// The first call throws straight out of the lambda instead of returning a faulted
            /// task. Later calls complete.
            /// </summary>
            public Task Run() => RunAsyncUiTaskAsync(() => _runs++ == 0 ? throw new System.Exception("Offline") : Task.CompletedTask, "Working", "Failed");
        }

        [Fact]
        public void RetriedTaskThatSucceedsClearsTheBusyMessage()
        {
            using var till = new Till();
            // Answers the "Offline" failure message with its Retry button, so the task runs a
            // second time.
            till.Answers["Offline"] = "Retry";
            // A recording view: Rec.Of(view) lists the calls made on it.
            var view = Rec.New<IView>();
            new FailsOnce(view).Run().Wait();
            // The last busy-message call must be a hide, so the busy text shown for the retry is
            // cleared.
            Assert.Equal("HideBusyMessage", Rec.Of(view).Calls.Last(c => c.Name.EndsWith("BusyMessage")).Name);
            Assert.False(view.IsBusy);
        }
    }
}

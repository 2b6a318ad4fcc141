using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Barcode;
using ZenbeNia.Public.AppLogic.MasterX.OrderNumber;
using ZenbeNia.Public.AppLogic.Products;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.UserSession;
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
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        private const Discount.DiscountSettings EveryDay = (Discount.DiscountSettings)(0b1111111 << 3);

        [Theory]
        // Every 3rd flat white free.
        [InlineData(DiscountType.XthFree, 3, 0, 3, 9.00)]
        [InlineData(DiscountType.XthFree, 3, 0, 2, 9.00)]
        public void DiscountsOnTheProductApplyAsItemsAreAdded(DiscountType type, int amount, decimal price, int taps, decimal total)
        {
            var (till, sales) = SaleJobs.Selling(t => t.Office.Discounts.Add(new Discount(1)
            {
                Name = "Deal", Type = type, Settings = EveryDay, Amount = amount, AnyForPrice = price, Products = new[] { 1 },
                StartDate = new UtcDateTime(System.DateTime.UtcNow.AddDays(-1)), FinishDate = new UtcDateTime(System.DateTime.UtcNow.AddDays(1))
            }));
            using var _ = till;
            for (var i = 0; i < taps; i++)
                SaleJobs.Tap(till, sales, 1);
            till.Until(() => Sale.TotalAmount() == total, "total " + total + " (is " + Sale.TotalAmount() + ")");
        }

        [Theory]
        [InlineData("940000000001", 6)]
        [InlineData("021234500750", 1)]
        [InlineData("400638133393", 1)]
        public void CheckDigitIsTheEan13One(string code, int digit) => Assert.Equal(digit, CheckDigit.CalculateCheckDigit(code));

        [Theory]
        // A 13-digit label: prefix 02, PLU 12345, price 007.50, check digit.
        [InlineData("0212345007501", true, "12345", 7.50)]
        // A scanner that dropped the leading zero.
        [InlineData("212345007501", true, "12345", 7.50)]
        [InlineData("0212345007508", false, null, 0)]
        [InlineData("0312345007501", false, null, 0)]
        public void PriceEmbeddedLabelsAreRead(string code, bool valid, string plu, decimal price)
        {
            using var till = new Till();
            Assert.Equal(valid, EmbeddedBarcode.TryParse(Till.Get<ISystemSettings>(), code, out var label));
            Assert.Equal((plu, price), (label?.Plu, label?.Value ?? 0));
        }

        [Fact]
        public void OrderNumbersRunWithinTheirRangeAndWrap()
        {
            using var till = new Till();
            var master = OrderNumberMaster.Instance;
            master.SetMinMax(5, 7);
            var numbers = Enumerable.Range(0, 4).Select(_ => master.NextOrderNumber()).ToArray();
            Assert.All(numbers, n => Assert.InRange(n, (byte)5, (byte)7));
            Assert.Equal(numbers[0], numbers[3]);
        }

        [Fact]
        public void StaffSignInWorksOfflineOnceKnownAndOnlyWithItsPassword()
        {
            using var till = new Till().SignedIn();
            var signIn = Till.Get<ISignInManager>();
            signIn.SignOut().Wait();
            till.Office.Stop();
            Assert.Equal(SignInResult.Sales, signIn.SignIn("sam", "pw").Result);
            Assert.Equal(7, Till.Get<IUserSession>().StaffId);
            Assert.Equal(1, signIn.OfflineCount);
            Assert.ThrowsAny<System.Exception>(() => signIn.SignIn("sam", "wrong").Wait());
        }
    }
}

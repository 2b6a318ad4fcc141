/*
 * Checks that a full cash refund made before any drawer balance is started does not carry into the
 * next one. With drawer balancing on, the test recalls sale 1, refunds it to cash, and then starts
 * a drawer at 100.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.CashDrawerBalance;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales.Refund;
using ZenbeNia.Public.Model;
using ZenbeNia.Tests.Jobs;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.AppLogic
{
    [Collection("Till")]
    public class CashDrawerTests
    {
        [Fact]
        public void CashRefundedWhileNoDrawerIsOpenIsNotTakenFromTheNextShift()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Office.BusinessProfile.StaffSettings |= (int)StaffSettings.BalanceCashDrawer;
                RecallJobs.Sold(t);
            });
            using var _ = till;
            sales.Recall.Click();
            var recall = till.View<IRecallView>();
            recall.RecallId.Type("1");
            recall.RecallIdAccept.Click();
            till.Until(() => Till.Get<ISaleManager>().Sale.Id == 1 && sales.PayMenu != null, "refund menu");
            sales.PayMenu.Pick("Full Refund");
            till.Answers["refund to cash"] = "Refund";
            till.View<IRefundPaymentView>().Cash.Click();
            till.View<IRefundCompleteView>();
            Assert.Single(till.Office.Refunds);

            var drawer = Till.Get<ICashDrawerBalancer>();
            drawer.Start(100);
            // The refund already exists when Start(100) runs, so 100 expected and 0 refunds show
            // that the earlier cash was not taken from the new float.
            Assert.Equal((100m, 0m), (drawer.ExpectedCash, drawer.RefundsTotal));
        }
    }
}

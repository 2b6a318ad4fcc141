/*
 * Checks that a sale still reaches the back office after the sync service is stopped and started
 * again. The test pays the sale in cash, completes it, and watches the office for the completed
 * sale.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Tests.Jobs;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.AppLogic
{
    [Collection("Till")]
    public class SyncTests
    {
        [Fact]
        public void SaleIsSyncedAfterSyncIsStoppedAndStartedAgain()
        {
            var (till, _, pay) = PaymentJobs.Paying();
            using var _t = till;
            // As a sales screen closing and the next one opening do.
            var sync = Till.Get<ISyncService>();
            sync.Stop("View Unloaded");
            sync.Start();

            pay.Amount.Type("4.50");
            pay.Cash.Click();
            till.View<IPaymentReceivedView>().Complete.Click();
            // Success is seen on the office side, where a sale carrying a Completed value must
            // arrive.
            till.Until(() => till.Office.Sales.Any(s => s.Completed != null), "sale synced");
        }
    }
}

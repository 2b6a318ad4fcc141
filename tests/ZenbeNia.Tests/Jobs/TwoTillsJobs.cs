using System.Diagnostics;
using System.Linq;
using Xunit;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.MasterX.Tables;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>
    /// Tills that talk to each other and to a customer display over loopback. The container and
    /// MasterX state are one per process, so the second till runs in a process of its own: this
    /// test assembly, started by Main below.
    /// </summary>
    [Collection("Till")]
    public class TwoTillsJobs
    {
        /// <summary>
        /// The second till: a client of the master on loopback. Every table call crosses MasterX
        /// TCP to the master's listener, which answers from the master's tables.
        /// </summary>
        internal static void Main()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                HospitalityJobs.Tables(t);
                MasterManagerX.Role = MasterXRole.Client;
                MasterManagerX.ServerAddress = "127.0.0.1";
            });
            using var _ = till;
            HospitalityJobs.OpenTable(till, sales, "T1");
            till.Until(() => Till.Get<ISaleManager>().Sale.Items?.Single().ProductId == 1, "the master's item on T1");
            SaleJobs.Tap(till, sales, 2);
            sales.Park.Click();
            till.Until(() => Till.Get<ISaleManager>().Table == null, "T1 parked on the master");
            TableClientX.CreateTemporaryTableAsync("Bar 1").Wait();
        }

        // This till is the master: the process may hold port 1321 already, and the listener
        // answers from the tables of the till live at the time.
        [Fact]
        public void TableOpenedOnTheMasterIsSeenAndAddedToOnTheClient()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                HospitalityJobs.Tables(t);
                MasterManagerX.Role = MasterXRole.Server;
            });
            using var _ = till;
            HospitalityJobs.Serve(till, sales, "T1", 1);

            using var client = Process.Start(new ProcessStartInfo("dotnet", $"\"{typeof(TwoTillsJobs).Assembly.Location}\"") { RedirectStandardError = true });
            try
            {
                var error = client.StandardError.ReadToEndAsync();
                Assert.True(client.WaitForExit(60000), "the client till is still running");
                Assert.True(client.ExitCode == 0, error.Result);
            }
            finally
            {
                if (!client.HasExited)
                    client.Kill(true);
            }

            Assert.Contains(TableClientX.GetTableDataAsync().Result.TemporaryTables, t => t.Name == "Bar 1");
            HospitalityJobs.OpenTable(till, sales, "T1");
            till.Until(() => Till.Get<ISaleManager>().Sale.Items?.Select(i => i.ProductId).OrderBy(i => i).SequenceEqual(new[] { 1, 2 }) == true, "both items on T1");
        }

        [Fact]
        public void SaleIsMirroredOnTheCustomerDisplay()
        {
            var server = new CustomerDisplayServer();
            var seen = Displays.CustomerDisplayTests.Answer(server);
            server.Start();
            try
            {
                var (till, sales) = SaleJobs.Selling(t =>
                {
                    Till.Get<ISettings>().Save("CustomerDisplayIpAddress", "127.0.0.1");
                    Till.Get<ISettings>().Save("CurrentCustomerDisplay", "Remote Display");
                });
                using var _ = till;
                SaleJobs.Tap(till, sales, 1);
                till.Until(() => seen.OfType<UpdateItemsRequest>().Any(u => u.Items?.Any(i => i.Name.Contains("Flat White")) == true), "items on the display");
            }
            finally
            {
                server.Stop();
            }
        }
    }
}

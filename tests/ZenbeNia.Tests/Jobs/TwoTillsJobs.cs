using System;
using System.Collections.Concurrent;
using System.Linq;
using Xunit;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.CustomerDisplay.Model.Messages.Response;
using ZenbeNia.Public.AppLogic.MasterX;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.RemoteDisplay.Model;
using ZenbeNia.Tests.Jobs.Platform;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>
    /// Tills that talk to each other and to a customer display over loopback. The container and
    /// MasterX state are one per process, so the one till here plays the master, then a client of
    /// it, then the master again.
    /// </summary>
    [Collection("Till")]
    public class TwoTillsJobs
    {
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

            // The till becomes a client of the master on loopback: every table call now crosses
            // MasterX TCP to the master's listener, which answers from the master's tables.
            MasterManagerX.Role = MasterXRole.Client;
            MasterManagerX.ServerAddress = "127.0.0.1";
            HospitalityJobs.Serve(till, sales, "T1", 2);

            MasterManagerX.Role = MasterXRole.Server;
            sales.Raise("F6Pressed");
            var t1 = HospitalityJobs.Button(till, "T1");
            t1.Raise("Clicked", t1);
            till.Until(() => Till.Get<ISaleManager>().Sale.Items?.Select(i => i.ProductId).OrderBy(i => i).SequenceEqual(new[] { 1, 2 }) == true, "both items on T1");
        }

        [Fact]
        public void J63_SaleIsMirroredOnTheCustomerDisplay()
        {
            var server = new CustomerDisplayServer();
            var seen = new ConcurrentQueue<Message>();
            var display = Guid.NewGuid();
            server.MessageReceived += (from, m) =>
            {
                seen.Enqueue(m);
                if (m is PingRequest)
                    server.Send(from, new ZenbeNia.CustomerDisplay.Model.Messages.Response.PingResponse { Id = m.Id, IsPaired = true, DeviceId = display });
                else if (m is UdpResendMessage)
                    server.Send(from, new AcknowledgeResponse { Id = m.Id, DeviceId = display });
            };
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

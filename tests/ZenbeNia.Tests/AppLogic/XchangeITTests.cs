using System;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.Model.XchangeIT;
using ZenbeNia.Stubs.BackOffice;
using Xunit;

namespace ZenbeNia.Tests.AppLogic
{
    public class XchangeITTests
    {
        /// <summary>The service started, store S1 signing in as till/pw, with one slip from terminal 3: two of product 7 at 1.50.</summary>
        internal static XchangeITServer Started()
        {
            var server = new XchangeITServer();
            server.Stores.Add(new XchangeITStore { StoreIdentifier = "S1", UserName = "till", Password = "pw" });
            server.Messages.Add(new XchangeITMessage { StoreIdentifier = "S1", SessionUpc = "0287499000017", IssuerOutletTerminal = "3", IssuedUTC = DateTime.UtcNow, Transactions = { new XchangeITTransaction { ProductId = 7, Quantity = 2, UnitPrice = 1.5m } } });
            server.Start(0);
            return server;
        }

        /// <summary>Job 53: slips left by other terminals are listed, taken by barcode, then deleted.</summary>
        [Fact]
        public async Task ClientListsTakesAndDeletesSlips()
        {
            var server = Started();
            try
            {
                var client = new XchangeITAPIClient();
                Assert.False(client.SetCredentials("S1", "till", "pw", "not a url"));
                Assert.True(client.SetCredentials("S1", "till", "wrong", server.Address + "xchange/"));
                Assert.ThrowsAny<Exception>(() => client.GetAllMessages());

                Assert.True(client.SetCredentials("S1", "till", "pw", server.Address + "xchange/"));
                var message = client.GetAllMessages().Single();
                Assert.Equal(3m, message.SessionBalance);
                Assert.Equal(7, (await client.GetMessageAsync("0287499000017")).Transactions.Single().ProductId);

                client.DelMessage("0287499000017");
                Assert.Null(await client.GetMessageAsync("0287499000017"));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json;
using Xunit;
using ZenbeNia.KitchenDisplay.Logic;
using ZenbeNia.KitchenDisplay.Model;
using ZenbeNia.Public.Model;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.Tests.Displays
{
    // KitchenDisplayClient always sends to TCP 30001: tests that use that port share this collection.
    [Collection("TCP 30001")]
    public class KitchenDisplayTests
    {
        // With no server listening the client hands the error back; with one, the order arrives whole.
        [Fact]
        public void Order_sent_by_client_arrives_whole_at_server()
        {
            var server = new KitchenDisplayTcpServer();
            var got = new ConcurrentQueue<Message>();
            server.MessageReceived += (session, m) => got.Enqueue(m);
            KitchenDisplayClient.Print("127.0.0.1", new KitchenDisplayRequest { Id = 1 }, out var refused);
            Assert.NotNull(refused);
            server.Start();
            try
            {
                // Far longer than one 250-byte read, so the server joins it from many reads.
                var order = new KitchenDisplayRequest
                {
                    Id = 9,
                    Sale = new Sale { Id = 42, Notes = "no onions", TableId = 3 },
                    Items = Enumerable.Range(1, 20).Select(i => new SaleItem { ProductId = i, Quantity = i, Notes = "seat " + i }).ToArray(),
                    Table = new Table(3) { Name = "Window" },
                    Date = new DateTime(2026, 1, 2, 3, 4, 5),
                };
                KitchenDisplayClient.Print("127.0.0.1", order, out var ex);

                Assert.Null(ex);
                Assert.True(CustomerDisplayTests.WaitFor(() => got.Count == 1));
                var received = Assert.IsType<KitchenDisplayRequest>(got.Single());
                Assert.Equal(9, received.Id);
                Assert.Equal(JsonConvert.SerializeObject(order), JsonConvert.SerializeObject(received));
            }
            finally { StopAndWaitForPort(server); }
        }

        // A start that fails on a busy port leaves the server free to start once the port is free.
        [Fact]
        public void ServerStartsAfterAStartOnABusyPortFailed()
        {
            var server = new KitchenDisplayTcpServer();
            var busy = new TcpListener(IPAddress.Any, server.PortId);
            busy.Start();
            try
            {
                server.Start();
                Assert.True(server.ErrorState);
            }
            finally { busy.Stop(); }

            server.Start();
            try
            {
                KitchenDisplayClient.Print("127.0.0.1", new KitchenDisplayRequest { Id = 1 }, out var ex);
                Assert.Null(ex);
            }
            finally { StopAndWaitForPort(server); }
        }

        // Stop leaves closing the listener to its accept thread: wait until the port is free again.
        private static void StopAndWaitForPort(KitchenDisplayTcpServer server)
        {
            server.Stop();
            Assert.True(CustomerDisplayTests.WaitFor(() =>
            {
                var probe = new TcpListener(IPAddress.Any, server.PortId);
                try { probe.Start(); probe.Stop(); return true; }
                catch (SocketException) { return false; }
            }));
        }
    }
}

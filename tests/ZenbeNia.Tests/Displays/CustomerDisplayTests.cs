/*
 * Exercises the customer display's UDP link on fixed test ports, with a server subclass and a
 * client subclass talking over loopback. Answer plays the display app by acknowledging resent
 * messages, and WaitFor polls for asynchronous results; the kitchen display tests reuse WaitFor.
 * The tests cover resending until a message is acknowledged, reading an unknown command inside a
 * datagram of several frames, and a broadcaster's announcement reaching the finder.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;
using ZenbeNia.CustomerDisplay.BusinessLogic;
using ZenbeNia.CustomerDisplay.BusinessLogic.Udp;
using ZenbeNia.CustomerDisplay.Model.Logic;
using ZenbeNia.CustomerDisplay.Model.Messages;
using ZenbeNia.CustomerDisplay.Model.Messages.Request;
using ZenbeNia.CustomerDisplay.Model.Messages.Response;
using ZenbeNia.CustomerDisplay.Model.Model.Request;
using ZenbeNia.CustomerDisplay.Model2.Logic;
using ZenbeNia.RemoteDisplay.Logic.Broadcaster;
using ZenbeNia.RemoteDisplay.Model;

namespace ZenbeNia.Tests.Displays
{
    // The display on ports of its own, so these tests never meet a real display or another test.
    class TestDisplayServer : CustomerDisplayServer
    {
        /// <summary>
        /// The server's and client's port numbers mirror each other across the two classes, so each
        /// side sends to the port where the other listens.
        /// </summary>
        public override int ServerPort => 21001;
        public override int ClientPort => 21002;
    }

    class TestDisplayClient : UdpClientBase
    {
        public override int ClientPort => 21002;
        public override int ServerPort => 21001;
        /// <summary>
        /// The mapper turns command names read off the wire into message types for this client.
        /// </summary>
        public override MessageMap Mapper { get; } = new CustomerDisplayMessageMapping();
    }

    public class CustomerDisplayTests
    {
        /// <summary>
        /// Created once per test run and used both in acknowledgements and to pick this run's
        /// broadcaster out of whatever the finder hears.
        /// </summary>
        static readonly Guid Device = Guid.NewGuid();

        internal static bool WaitFor(Func<bool> done)
        {
            // Polls every 50 ms for at most 100 rounds, about five seconds, then checks once more.
            // A condition that comes true during the last pause still counts.
            for (var i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
            return done();
        }

        // Plays the display app: acknowledges resend messages, the first `ignore` of them left
        // unanswered. Returns what the server read.
        internal static ConcurrentQueue<Message> Answer(CustomerDisplayServer server, int ignore = 0)
        {
            var seen = new ConcurrentQueue<Message>();
            server.MessageReceived += (from, m) =>
            {
                seen.Enqueue(m);
                // The lambda captures ignore, so one counter is shared by every call.
                // Interlocked.Decrement returns the new value: with ignore 2 the first two resends
                // give 1 and 0 and go unanswered, and the third gives -1 and is acknowledged.
                if (m is UdpResendMessage && Interlocked.Decrement(ref ignore) < 0)
                    server.Send(from, new AcknowledgeResponse { Id = m.Id, DeviceId = Device });
            };
            return seen;
        }

        [Fact]
        public void Unacknowledged_message_is_resent_until_acknowledged()
        {
            var server = new TestDisplayServer();
            var client = new TestDisplayClient();
            // Ignoring two resends means the server should read message 5 three times before the
            // client's queue empties.
            var seen = Answer(server, ignore: 2);
            server.Start();
            client.Start("127.0.0.1");
            try
            {
                client.SendMessage(new ShowCokeQrRequest { Id = 5, Data = "qr" });
                // The queue emptying shows the client dropped the message once it was
                // acknowledged.
                Assert.True(WaitFor(() => client.QueueCount == 0));
                Assert.Equal(3, seen.Count(m => m is ShowCokeQrRequest { Id: 5 }));
            }
            finally { client.Stop(); server.Stop(); }
        }

        [Fact]
        public void Unknown_command_is_read_as_no_message()
        {
            var server = new TestDisplayServer();
            var seen = Answer(server);
            server.Start();
            try
            {
                using (var udp = new UdpClient())
                {
                    // One datagram holding three frames, each a header line with a command and an
                    // id followed by a "{}" body. The middle command, NOPE, is one the mapper does
                    // not know.
                    var data = Encoding.UTF8.GetBytes("PING 6 2\r\n{}NOPE 7 2\r\n{}CLEARCOKEQR 8 2\r\n{}");
                    udp.Send(data, data.Length, "127.0.0.1", server.ServerPort);
                }
                Assert.True(WaitFor(() => seen.Count == 3));
                // The unknown frame is still reported to the handler, as null, and the frame after
                // it is read normally with id 8.
                Assert.Collection(seen, m => Assert.IsType<PingRequest>(m), Assert.Null, m => Assert.Equal(8, m.Id));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void Display_announced_by_broadcaster_is_found_by_finder()
        {
            // The broadcast address is static and set to loopback here, so announcements stay on
            // this machine; the setting remains for later tests.
            RemoteDisplayBroadcaster.BroadcastAddress = "127.0.0.1";
            var finder = new CustomerDisplayFinder();
            finder.Start();
            new CustomerDisplayBroadcaster(Device).Start();
            try
            {
                // Matches on this run's device id, the CDU client type and the loopback address,
                // so other announcements heard on the machine don't satisfy the wait.
                Assert.True(WaitFor(() => finder.Servers.Any(s => s.DeviceId == Device && s.ClientType == "CDU" && s.IpAddress == "127.0.0.1")));
            }
            finally { finder.Stop(); }
        }
    }
}

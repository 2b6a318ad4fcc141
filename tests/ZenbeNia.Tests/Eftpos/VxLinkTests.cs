using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ZenbeNia.Eftpos.Verifone.VXLink;
using ZenbeNia.Eftpos.Verifone.VXLink.Messages;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Settings;
using Xunit;

namespace ZenbeNia.Tests.Eftpos
{
    /// <summary>
    /// Verifone VXLink, whose TCP framing is the till's own: purchase, then each error path, against
    /// a stand-in terminal at the address and port of the settings the integration reads.
    /// </summary>
    public class VxLinkTests : IDisposable
    {
        private readonly VxLinkTerminal _terminal = new VxLinkTerminal();
        private readonly Prompt _prompt = new Prompt();
        private readonly ISettings _settings;
        private readonly TestEftposService _service;

        public VxLinkTests()
        {
            _settings = Fake.Of<ISettings>(("EftposService_Address", "127.0.0.1"), ("EftposService_Port", _terminal.Port));
            _service = TestEftposService.Choose("Verifone VXLink", _settings, _prompt);
        }

        public void Dispose() => _terminal.Dispose();

        [Fact]
        public void PurchaseIsApprovedAndItsAmountHandedBack()
        {
            var amount = _service.Purchase(12.50m);

            Assert.Equal(12.50m, amount.Result().Total);
            Assert.Contains("PU?", _terminal.Received);
        }

        /// <summary>
        /// The terminal closes the link while it works on the purchase; the till connects again
        /// and takes the result of that purchase.
        /// </summary>
        [Fact]
        public void PurchaseGoesOnAfterTheTerminalClosesTheLink()
        {
            _terminal.DropAfterStart = true;
            var amount = _service.Purchase(12.50m);

            Assert.Equal(12.50m, amount.Result().Total);
            _prompt.WaitFor("RECONNECTING");
        }

        [Fact]
        public void DeclinedPurchaseHandsNothingBack()
        {
            _terminal.Result = VXLinkResult.Declined;
            var amount = _service.Purchase(12.50m);

            _prompt.WaitFor("DECLINED");
            Assert.False(amount.IsCompleted);
        }

        [Fact]
        public void PurchaseCancelledFromTheTillHandsNothingBack()
        {
            _terminal.Cancel = true;
            var amount = _service.Purchase(12.50m);

            _prompt.WaitFor("PROCESSING").Button1CallBack();
            _prompt.WaitFor("CANCELLED");
            Assert.Contains("XC", _terminal.Received);
            Assert.False(amount.IsCompleted);
        }

        /// <summary>
        /// The till goes down while the terminal works on a purchase; started again, it asks the
        /// terminal for that transaction before the next sale.
        /// </summary>
        [Fact]
        public void InterruptedPurchaseIsRecoveredWithTheLastTransactionCall()
        {
            _terminal.Result = VXLinkResult.TxInProgress;
            _service.Purchase(12.50m, 0, a => { });
            _prompt.WaitFor("PROCESSING");

            using var back = new VxLinkTerminal();
            _settings.Save("EftposService_Port", back.Port);
            var (recovered, amount) = Wait.For<EftposAmount>();
            TestEftposService.Choose("Verifone VXLink", _settings, _prompt).StartSales(recovered);

            Assert.Equal(12.50m, amount.Result().Total);
        }

        /// <summary>
        /// The settings' connection test, with no terminal listening at the port: its failure is
        /// reported once.
        /// </summary>
        [Fact]
        public void TestWithNoTerminalFailsOnce()
        {
            var nobody = new TcpListener(IPAddress.Loopback, 0);
            nobody.Start();
            var port = ((IPEndPoint)nobody.LocalEndpoint).Port;
            nobody.Stop();

            var failures = new List<string>();
            var (failed, failure) = Wait.For<string>();
            ((VerifoneVXLink)_service.Current).Test("127.0.0.1", port, () => { }, e =>
            {
                lock (failures) failures.Add(e);
                failed(e);
            });

            failure.Result();
            Thread.Sleep(500);
            lock (failures) Assert.Single(failures);
        }

        [Fact]
        public void RefundAndSettlementAreAccepted()
        {
            var (refunded, refund) = Wait.For<bool>();
            _service.Refund(5m, () => refunded(true));
            Assert.True(refund.Result());

            _terminal.Result = VXLinkResult.SettledOK;
            var (settled, settlement) = Wait.For<bool>();
            _service.Settlement(() => settled(true), () => settled(false));
            Assert.True(settlement.Result());
            Assert.Contains("RF?", _terminal.Received);
            Assert.Contains("ST?", _terminal.Received);
        }
    }
}

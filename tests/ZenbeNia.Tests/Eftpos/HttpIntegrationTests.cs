/*
 * Runs one 12.50 purchase through each integration that TestEftposService.Choose picks by name,
 * and checks the total handed back and what the host was sent. For most tests a faked ISettings
 * points the integration at a local CardHost. Each CardHost answer is keyed by method and path,
 * and Requests keeps what arrived so that index 0 is the first call and index 1 the second. On
 * most of these wires amounts go in cents, so 12.50 is sent as 1250 and 5.00 of cash out as 500.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using POSLinkSemiIntegration;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using Xunit;

namespace ZenbeNia.Tests.Eftpos
{
    /// <summary>
    /// One purchase through each of the other integrations, against a stand-in of its service or
    /// terminal at the address of the settings it reads: approved, with the amounts the terminal
    /// received and the amount handed back.
    /// </summary>
    public class HttpIntegrationTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test has its own prompt to wait on and
        /// press.
        /// </summary>
        private readonly Prompt _prompt = new Prompt();

        /// <summary>
        /// The purchase is fixed at 12.50, and only the cash out and the setting pairs change. Each
        /// pair becomes a value of the fake settings, and Result blocks until the amount comes
        /// back.
        /// </summary>
        private EftposAmount Purchase(string name, decimal cashOut, params (string, object)[] settings) =>
            TestEftposService.Choose(name, Fake.Of<ISettings>(settings), _prompt).Purchase(12.50m, cashOut).Result();

        [Fact]
        public void SmartConnect()
        {
            using var host = new CardHost();
            // The first answer hands back a polling address on the same host, and the GET on it
            // reports completed with OK-ACCEPTED and the total in cents.
            host.On("POST", "Transaction", r => new { Data = new { PollingUrl = host.Address + "poll" } })
                .On("GET", "poll", r => new { transactionStatus = "completed", Data = new { TransactionResult = "OK-ACCEPTED", AmountTotal = "1250" } });

            Assert.Equal(12.50m, Purchase("SmartConnect", 0, ("SC_ApiUrl", host.Address.TrimEnd('/'))).Total);
            // The request body carries AmountTotal=1250, which is the 12.50 in cents.
            Assert.Contains("AmountTotal=1250", host.Requests[0].Body);
        }

        [Fact]
        public void Spice()
        {
            using var host = new CardHost();
            host.On("POST", "purchase", r => new { Response = new { success = true, purchase_amount = 1250 } });

            Assert.Equal(12.50m, Purchase("Spice", 5m, ("Spice_Server", host.Address)).Total);
            var sent = host.Requests[0].Read<dynamic>();
            // Purchase and cash out go as separate cent fields, 12.50 as 1250 and 5.00 as 500.
            Assert.Equal((1250, 500), ((int)sent.purchaseAmount, (int)sent.cashoutAmount));
        }

        [Fact]
        public void LinklyMpos()
        {
            using var host = new CardHost();
            host.On("POST", "transaction", r => new { Response = new { Success = true, AmtPurchase = 1250, PurchaseAnalysisData = new { REF = "R1" } } });

            // Here host and port are two settings rather than one address, and the port is the
            // host's own.
            var amount = Purchase("Linkly MPOS", 5m, ("LinklyMpos_Host", "127.0.0.1"), ("LinklyMpos_Port", host.Port));
            Assert.Equal((12.50m, "R1"), (amount.Total, amount.Reference));
            var sent = host.Requests[0].Read<dynamic>().Request;
            // TxnType stays P even with cash out, whereas the PaySuite test below expects PC.
            Assert.Equal((1250, 500, "P"), ((int)sent.AmtPurchase, (int)sent.AmtCash, (string)sent.TxnType));
        }

        [Fact]
        public void LinklyMposRefundSendsTheSaleCardPaymentReference()
        {
            using var host = new CardHost();
            // Two refunds run against one sale: first with no payments, then with a cash payment
            // and a card payment whose reference is R1.
            host.On("POST", "transaction", r => new { Response = new { Success = true } });
            var sale = new Sale();
            // IoC hands the integration a sale manager whose Sale is this object, so changing its
            // Payments between passes changes what the refund sees.
            IoC.Register(() => Fake.Of<ISaleManager>(("get_Sale", sale)));
            var service = TestEftposService.Choose("Linkly MPOS", Fake.Of<ISettings>(("LinklyMpos_Host", "127.0.0.1"), ("LinklyMpos_Port", host.Port)), _prompt);

            foreach (var payments in new[] { new Payment[0], new[] { Payment.Cash(5m), Payment.Eftpos(7.50m, "R1") } })
            {
                sale.Payments = payments;
                var (accepted, done) = Wait.For<bool>();
                service.Refund(5m, () => accepted(true));
                // This waits for the refund's callback, so the two requests reach the host in
                // order and line up with the two payment lists checked below.
                done.Result();
            }
            // With no card payment no reference is sent; with the card payment its R1 is sent.
            Assert.Equal(new[] { null, "R1" }, host.Requests.Select(r => (string)r.Read<dynamic>().Request.PurchaseAnalysisData.REF));
        }

        [Fact]
        public void LinklyCloud()
        {
            using var host = new CardHost();
            host.On("POST", "cloudpos", r => new { Token = "T", ExpirySeconds = 600 })
                .On("POST", "transaction", r => new { response = new { success = true, amtPurchase = 1250, txnRef = "R1", purchaseAnalysisData = new { } } });

            // The cloudpos call comes first and hands back token T, and the transaction call that
            // follows must carry it.
            var amount = Purchase("Linkly Cloud", 0, ("LinklyCloud.Secret", "S"), ("LinklyCloud.UrlBase", host.Address + "sessions"), ("LinklyCloud.AuthUrl", host.Address.TrimEnd('/')));
            Assert.Equal((12.50m, "R1"), (amount.Total, amount.Reference));
            // The transaction is the second request and carries the token as a bearer header.
            Assert.Equal("Bearer T", host.Requests[1].Headers["Authorization"]);
        }

        [Fact]
        public void LinklyCloudApprovalWithALetteredAuthCode()
        {
            using var host = new CardHost();
            // authCode holds letters as well as digits, and the purchase must still come back
            // approved with R1.
            host.On("POST", "cloudpos", r => new { Token = "T", ExpirySeconds = 600 })
                .On("POST", "transaction", r => new { response = new { success = true, amtPurchase = 1250, authCode = "A1B2C3", txnRef = "R1", purchaseAnalysisData = new { } } });

            var amount = Purchase("Linkly Cloud", 0, ("LinklyCloud.Secret", "S"), ("LinklyCloud.UrlBase", host.Address + "sessions"), ("LinklyCloud.AuthUrl", host.Address.TrimEnd('/')));
            Assert.Equal((12.50m, "R1"), (amount.Total, amount.Reference));
        }

        [Fact]
        public void VerifoneVcloud()
        {
            using var host = new CardHost();
            host.On("POST", "purchase", r => new { result = "SUCCESS", total_amount = 12.50m });

            Assert.Equal(12.50m, Purchase("Verifone VCloud", 5m, ("VCloud_ApiUrl", host.Address)).Total);
            var sent = host.Requests[0].Read<dynamic>();
            // Unlike Spice, total_amount is purchase plus cash out (12.50 + 5.00 = 17.50), and it
            // is sent in dollars rather than cents.
            Assert.Equal((17.50m, 5m), ((decimal)sent.total_amount, (decimal)sent.cash_amount));
        }

        [Fact]
        public void Jalrera()
        {
            using var host = new CardHost(tls: true);
            // The transaction answer reports Status 2, and the querytransaction answer then gives
            // Status 1 with the authorised total of 1250.
            host.On("POST", "transaction", r => new { Response = new { Status = 2 } })
                .On("GET", "querytransaction", r => new { Response = new { Status = 1, Transaction = new { Success = "1", lAuthorizedTotal = 1250 } } });

            Assert.Equal(12.50m, Purchase("PaySuite", 5m, ("Jalrera_Host", "127.0.0.1"), ("Jalrera_Port", host.TlsPort)).Total);
            var sent = host.Requests[0].Read<dynamic>();
            // With cash out the transaction type is PC.
            Assert.Equal((1250, 500, "PC"), ((int)sent.Amount, (int)sent.AmtCash, (string)sent.TxnType));
        }

        [Fact]
        public void JalreraPosLinkApprovesAndDeclinesAsTheTerminalSays()
        {
            Assert.Equal(12.50m, Purchase("JALRERA POSLink", 0).Total);

            // POSLinkSemi.ResponseCode is static, and with it set to 100002 the purchase ends at a
            // Cancelled prompt and never completes.
            POSLinkSemi.ResponseCode = "100002";
            try
            {
                var amount = TestEftposService.Choose("JALRERA POSLink", Fake.Of<ISettings>(), _prompt).Purchase(12.50m);
                _prompt.WaitFor("Cancelled");
                Assert.False(amount.IsCompleted);
            }
            finally
            {
                // The code goes back to 000000, under which the first purchase above was approved,
                // so later tests are not affected.
                POSLinkSemi.ResponseCode = "000000";
            }
        }

        /// <summary>Skyzer's purchase builds its message but does not send it yet; choosing it opens the link.</summary>
        [Fact]
        public void SkyzerConnectsToItsTerminal()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var terminal = new TcpListener(IPAddress.Loopback, 0);
            terminal.Start();
            try
            {
                // No purchase is made here, because choosing the integration alone must open the
                // connection.
                TestEftposService.Choose("Skyzer", Fake.Of<ISettings>(("SkyzerIpAddress", "127.0.0.1"), ("SkyzerIpPort", ((IPEndPoint)terminal.LocalEndpoint).Port)), _prompt);
                // The test waits at most ten seconds for that connection to arrive.
                Assert.True(terminal.AcceptTcpClientAsync().Wait(TimeSpan.FromSeconds(10)));
            }
            finally
            {
                terminal.Stop();
            }
        }

        [Fact]
        public void ManualAsksTheOperator()
        {
            var amount = TestEftposService.Choose("Manual", Fake.Of<ISettings>(), _prompt).Purchase(12.50m, 5m);

            // Button1 answers yes to ACCEPTED?, and the total comes back as purchase plus cash
            // out, 17.50.
            _prompt.WaitFor("ACCEPTED?").Button1CallBack();
            Assert.Equal((17.50m, 5m), (amount.Result().Total, amount.Result().CashOut));
        }
    }
}

using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Xunit;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Payments.Centrapay;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Model;
using ZenbeNia.Public.AppLogic.Payments.Centrapay.Payment;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Epay.EziPay.Product;
using ZenbeNia.Tests.Jobs.Platform;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;
using IPaymentView = ZenbeNia.Public.AppLogic.View.Sales.PaymentProcess.IPaymentView;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Take payment.</summary>
    [Collection("Till")]
    public class PaymentJobs
    {
        /// <summary>
        /// The sale is read again on each use, so it follows the sale manager onto the new sale
        /// once one completes.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        /// <summary>A flat white (4.50) rung up and Pay pressed.</summary>
        public static (Till, ISalesView, IPaymentView) Paying(System.Action<Till> seed = null, params int[] products)
        {
            // The seed runs when selling is set up, to add cards, customers or settings to the
            // back office.
            var (till, sales) = SaleJobs.Selling(seed);
            // Passing no product ids means product 1 alone, while Paying(null, 1, 2) taps 1 then
            // 2.
            foreach (var id in products.DefaultIfEmpty(1))
                SaleJobs.Tap(till, sales, id);
            // This is the event that Pay or F1 raises, after which the payment view is the one the
            // till shows.
            sales.Raise("PayClickedOrF1Pressed");
            return (till, sales, till.View<IPaymentView>());
        }

        private static Sale Completed(Till till)
        {
            // Complete is pressed, then the test waits for the back office to hold a sale marked
            // completed. Single throws if more than one sale was synced.
            till.View<IPaymentReceivedView>().Complete.Click();
            till.Until(() => till.Office.Sales.Any(s => s.Completed != null), "sale synced");
            return till.Office.Sales.Single();
        }

        [Fact]
        public void CashGivesChangeAndOpensTheDrawer()
        {
            var (till, _, pay) = Paying();
            using var _t = till;
            pay.Amount.Type("10");
            pay.Cash.Click();
            var change = till.View<IPaymentGiveChangeView>();
            // 10.00 tendered on a 4.50 sale leaves 5.50 change.
            Assert.EndsWith("5.50", change.Change.Text);
            Assert.Single(till.Printed("OpenCashDrawer"));
            change.Done.Click();
            var sale = Completed(till);
            // Change is kept as a negative CashChange payment, so 10.00 and -5.50 net to the 4.50
            // owed.
            Assert.Equal(new[] { (PaymentType.Cash, 10m), (PaymentType.CashChange, -5.50m) }, sale.Payments.Select(p => (p.Type, p.Amount)));
        }

        [Fact]
        public void CardPaymentIsTakenOnTheTerminal()
        {
            var (till, _, pay) = Paying();
            using var _t = till;
            pay.Amount.Type("4.50");
            pay.Eftpos.Click();
            // The card terminal is answered with ACCEPTED.
            till.Terminal("ACCEPTED");
            var sale = Completed(till);
            Assert.Equal((PaymentType.Eftpos, 4.50m), (sale.Payments.Single().Type, sale.Payments.Single().Amount));
        }

        [Fact]
        public void BillSplitBetweenPeople()
        {
            // Products 1 and 2 together come to 8.30, so two people pay 4.15 each.
            var (till, _, pay) = Paying(null, 1, 2);
            using var _t = till;
            pay.PeopleSplit.Click();
            var people = till.View<ISplitButtonsView>();
            Rec.Find<ISplitButton>(people, "2 People").Click();
            // The share is filled into the amount box after the split is picked, so the test waits
            // for that text instead of reading it at once.
            till.Until(() => pay.Amount.Text == "4.15", "first share " + pay.Amount.Text);
            pay.Cash.Click();
            // NewPayment goes back from the received screen to take the second share.
            till.View<IPaymentReceivedView>().NewPayment.Click();
            till.Until(() => pay.Amount.Text == "4.15", "second share");
            pay.Cash.Click();
            // The sale counts as paid only once both 4.15 shares are in its payment list.
            till.Until(() => SaleCalculator.IsPaid(Sale), "paid in two");
            Assert.Equal(new[] { 4.15m, 4.15m }, Sale.Payments.Select(p => p.Amount));
        }

        /// <summary>A sale for Ann, whose account details have loaded on the payment screen.</summary>
        private static (Till, IPaymentView) PayingOnAccount(decimal? chargeBalanceLimit = null)
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                // This adds the CustomerChargeAccount flag without clearing any other business
                // setting.
                t.Office.BusinessProfile.Settings |= (int)BusinessSettings.CustomerChargeAccount;
                var ann = SaleJobs.Ann;
                // Null leaves Ann with no limit, while the limit test passes 1.00.
                ann.ChargeBalanceLimit = chargeBalanceLimit;
                t.Office.Customers.Add(ann);
            });
            SaleJobs.Tap(till, sales, 1);
            // Ann is fetched through the sync service by id 5 and set on the sale before Pay is
            // pressed.
            Till.Get<ISaleManager>().SetCustomer(Till.Get<Public.AppLogic.Sync.ISyncService>().GetCustomer(5));
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<IPaymentView>();
            // Account details load after the payment screen opens, so the controller behind the
            // Rec view is polled until they are there.
            till.Until(() => ((Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentController)Rec.Of(pay).Controller).CustomerAccountDetails != null, "account details");
            return (till, pay);
        }

        [Fact]
        public void ChargedToTheCustomerAccount()
        {
            var (till, pay) = PayingOnAccount();
            using var _t = till;
            pay.Amount.Type("4.50");
            pay.Account.Click();
            var sale = Completed(till);
            Assert.Equal((PaymentType.Account, 4.50m), (sale.Payments.Single().Type, sale.Payments.Single().Amount));
            // Exactly one request to customer/currentdetails reaches the back office for this
            // payment.
            Assert.Single(till.Sent("customer/currentdetails"));
        }

        [Fact]
        public void AccountLimitHoldsWhenTheSaleHasNoPaymentList()
        {
            var (till, pay) = PayingOnAccount(1m);
            using var _t = till;
            // The sale is left with no payment list at all, and the limit check must still hold in
            // that case.
            Sale.Payments = null;
            pay.Amount.Type("4.50");
            pay.Account.Click();
            // 4.50 on an account limited to 1.00 is refused with an error, and afterwards the sale
            // still has no payment list.
            Assert.Contains("account limit of", till.Message("Error"));
            Assert.Null(Sale.Payments);
        }
    
        /// <summary>4.50 of the sale paid with the gift card GC100, whose number is entered by hand.</summary>
        private static Till RedeemingGiftCard(GiftCard card)
        {
            // The caller owns the returned till and disposes it, which the tests do with using.
            var (till, _, pay) = Paying(t => t.Office.GiftCards.Add(card));
            pay.Amount.Type("4.50");
            pay.GiftCard.Click();
            var entry = till.View<IBarcodeEntryView>();
            entry.ManualBarcode.Type("GC100");
            entry.ManualBarcodeAccept.Click();
            return till;
        }

        [Fact]
        public void GiftCardIsRedeemed()
        {
            using var till = RedeemingGiftCard(new GiftCard { Id = 1, Code = "GC100", Balance = 20m });
            var sale = Completed(till);
            Assert.Equal(PaymentType.GiftVoucher, sale.Payments.Single().Type);
            // 20.00 less the 4.50 paid leaves 15.50 on the card in the back office.
            Assert.Equal(15.50m, till.Office.GiftCards.Single().Balance);
        }

        [Fact]
        public void GiftCardPaysPartOfOneShareOfASplit()
        {
            var (till, _, pay) = Paying(t => t.Office.GiftCards.Add(new GiftCard { Id = 1, Code = "GC100", Balance = 20m }), 1, 2);
            using var _t = till;
            pay.PeopleSplit.Click();
            Rec.Find<ISplitButton>(till.View<ISplitButtonsView>(), "2 People").Click();
            till.Until(() => pay.Amount.Text == "4.15", "first share");
            // Only 2.00 of the first 4.15 share goes on the gift card.
            pay.Amount.Type("2");
            pay.GiftCard.Click();
            var entry = till.View<IBarcodeEntryView>();
            entry.ManualBarcode.Type("GC100");
            entry.ManualBarcodeAccept.Click();
            var payment = (Public.AppLogic.ViewController.Sales.PaymentProcess.PaymentController)Rec.Of(pay).Controller;
            // 4.15 less 2.00 leaves 2.15 of that share.
            till.Until(() => payment.SplitPaymentRemaining == 2.15m, "share left");
        }

        /// <summary>A gift card (25.00) tapped onto the sale, its number screen open.</summary>
        private static (Till, ISalesView, IBarcodeEntryView) NumberingAGiftCard()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                var card = Till.Product(4, "Gift Card", 25m, "GIFT");
                // The product is flagged as a gift voucher, so tapping it sells a new card rather
                // than an ordinary item.
                card.Settings |= Product.ProductSettings.GiftVoucher;
                t.Office.Products.Add(card);
            });
            // In Scan mode, tapping the card product opens the number entry view that this helper
            // returns.
            Till.Get<Public.AppLogic.Settings.ISettings>().Save("GiftCard.Operation", (int)GiftCardOperation.Scan);
            sales.Raise("ProductClicked", Till.Synced(4));
            return (till, sales, till.View<IBarcodeEntryView>());
        }

        [Fact]
        public void NewGiftCardIsNumberedSoldAndIssued()
        {
            var (till, sales, entry) = NumberingAGiftCard();
            using var _t = till;
            entry.ManualBarcode.Type("GC555");
            entry.ManualBarcodeAccept.Click();
            // The typed number is kept as the sale line's Notes.
            till.Until(() => Sale.Items?.SingleOrDefault()?.Notes == "GC555", "card number on the line");
            // The second argument of the PrintGiftCard call is the card number.
            Assert.Equal("GC555", till.Printed("PrintGiftCard").Single()[1]);
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<IPaymentView>();
            pay.Amount.Type("25");
            pay.Cash.Click();
            Completed(till);
            // After the sale completes, the back office holds GC555 with a 25.00 balance.
            till.Until(() => till.Office.GiftCards.Any(c => c.Code == "GC555" && c.Balance == 25m), "card issued");
        }

        [Fact]
        public void NewGiftCardNumberIsNotTakenWhileTheBackOfficeIsUnreachable()
        {
            var (till, _, entry) = NumberingAGiftCard();
            using var _t = till;
            // Stopping the office makes the number check fail.
            till.Office.Stop();
            entry.ManualBarcode.Type("GC555");
            entry.ManualBarcodeAccept.Click();
            till.Message("Failed to check barcode number");
            // No number is written on the line and no card is printed.
            Assert.Null(Sale.Items.Single().Notes);
            Assert.Empty(till.Printed("PrintGiftCard"));
        }

        [Fact]
        public void ExpiredGiftCardIsRefusedBeforeItIsCharged()
        {
            // The card expired a day before the test.
            using var till = RedeemingGiftCard(new GiftCard { Id = 1, Code = "GC100", Balance = 20m, ExpiryDate = System.DateTime.Now.AddDays(-1) });
            till.Message("Gift Card Expired");
            // The refusal comes before any charge, since nothing was sent to
            // giftcard/paymentextended.
            Assert.Empty(till.Sent("giftcard/paymentextended"));
        }

        [Fact]
        public void CentrapayBarcodePaysFromTheWallet()
        {
            var (till, _, pay) = Paying(t =>
            {
                t.Extended("Centrapay", new Public.Model.Settings.Model.CentrapayConfig { ConfigId = "c1", MerchantId = "m1", AssetType = "centrapay.nzd.main" });
                // The wallet balance is in cents, so 1000 is 10.00.
                t.Office.CentrapayWallets["CP123"] = 1000;
            });
            using var _t = till;
            pay.Amount.Type("4.50");
            pay.Centrapay.Click();
            var entry = till.View<IBarcodeEntryView>();
            entry.ManualBarcode.Type("CP123");
            entry.ManualBarcodeAccept.Click();
            var sale = Completed(till);
            Assert.Equal((PaymentType.Centrapay, 4.50m), (sale.Payments.Single().Type, sale.Payments.Single().Amount));
            // 1000 less the 450 paid leaves 550.
            Assert.Equal(550, till.Office.CentrapayWallets["CP123"]);
        }

        [Fact]
        public void EpayVoucherIsSoldThenActivatedAfterPayment()
        {
            var epay = new Stubs.BackOffice.EpayServer();
            epay.Terminals.Add(new Stubs.BackOffice.EpayTerminal { TerminalId = "T1", Username = "u", Password = "p" });
            epay.Start(0);
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Extended("EpayEpay", new Public.Model.Epay.Epay.EpayConfig { TerminalId = "T1", Username = "u", Password = "p", Endpoints = epay.Address, ProductList = "NZ" });
                t.Office.EpayProductLists["NZ"] = new() { new() { ProductTypeCode = Public.Model.Epay.Epay.EpayProductType.PIN, ProductCategoryCode = "C", ProductGroupCode = "G", ProductCode = "P20", ProductTitle = "Voucher 20", Value = 20, BarCode = "9300000000020" } };
                // Product 5 is the Epay entry put in the back office, and the voucher to sell is
                // found below as an Epay product with another id.
                var line = Till.Product(5, "Epay", 0m);
                line.ProductType = ProductType.Epay;
                t.Office.Products.Add(line);
            });
            using var _t = till;
            // A forced sync brings the products down before the buttons are searched.
            Till.Get<Public.AppLogic.Sync.ISyncService>().SyncNow(true).Wait();
            Product voucher = null;
            // The second argument of each ShowProductButtons call is the Product array shown, and
            // the wait ends once an Epay product other than 5 appears there.
            till.Until(() => (voucher = Rec.Of(sales).To("ShowProductButtons").SelectMany(a => (Product[])a[1]).FirstOrDefault(p => p.ProductType == ProductType.Epay && p.Id != 5)) != null, "voucher button");
            sales.Raise("ProductClicked", voucher);
            till.Until(() => Sale.Items?.SingleOrDefault()?.Price == 20m, "voucher line");
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<IPaymentView>();
            pay.Amount.Type("20");
            // Activate is the answer to the epay content prompt that the cash payment brings up.
            till.Answers["epay content"] = "Activate";
            pay.Cash.Click();
            till.Until(() => till.Printed("PrintEpayVoucher").Count == 1, "voucher printed");
            // The voucher's barcode goes as PRODUCTID and its 20.00 value in cents as AMOUNT,
            // 2000.
            Assert.Equal(("9300000000020", 2000), ((string)epay.Sales.Single().Sent["PRODUCTID"], (int)epay.Sales.Single().Sent["AMOUNT"]));
            // The line is marked activated once the server has taken the sale.
            till.Until(() => Sale.Items.Single().GetSetting(SaleItemSettings.Activated), "line activated");
            epay.Stop();
        }

        [Fact]
        public void EziPayCardIsActivatedAfterPayment()
        {
            var ezipay = new Stubs.BackOffice.EziPayServer();
            ezipay.Terminals.Add(new Stubs.BackOffice.EpayTerminal { TerminalId = "T2", Username = "u" });
            ezipay.Start(0);
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Extended("Epay", new Public.Model.Epay.EziPay.Config.EziPayConfig { TerminalId = "T2", Username = "u", Password = "p", Endpoints = ezipay.Address });
                var card = Till.Product(6, "Gift card", 0m);
                card.ProductType = ProductType.EziPay;
                // The product's settings are stored compressed and list one card, Card 25, whose
                // value is the string 2500.
                card.SettingsJson = Public.AppLogic.Settings.CompressedExtendedSettingHelper.Compress(new EpayProductSettings
                {
                    TransactionTypes = new[] { new TransactionType { Type = "2", Name = "Cards", Items = new[] { new TransactionTypeItem { Ean = "9300000000037", Value = "2500", Title = "Card 25" } } } }
                });
                t.Office.Products.Add(card);
            });
            using var _t = till;
            sales.Raise("ProductClicked", Till.Synced(6));
            // Card 25 is picked from the choices the product offers.
            till.Select("Card 25");
            till.Until(() => Sale.Items?.SingleOrDefault()?.Price == 25m, "card line");
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<IPaymentView>();
            pay.Amount.Type("25");
            till.Answers["epay content"] = "Activate";
            pay.Cash.Click();
            till.Until(() => till.Printed("PrintEziPayMerchant").Count == 1, "merchant receipt printed");
            var sent = ezipay.Activations.Single().Sent;
            // The XML activation sends the item's Value string, 2500, as AMOUNT.
            Assert.Equal(("9300000000037", "2500"), (sent.Element("PRODUCTID")?.Value, sent.Element("AMOUNT")?.Value));
            Assert.Contains("Ref E1", Till.Get<Public.AppLogic.ThirdParty.IEziPayManager>().LastEziPayMerchantReceiptRows);
            ezipay.Stop();
        }

        [Fact]
        public void CompletedSaleIsSyncedAndItsReceiptPrinted()
        {
            var (till, _, pay) = Paying(t =>
            {
                // The till asks for an email after completion, and Ann is the customer before Pay
                // is pressed.
                t.Office.BusinessProfile.Settings |= (long)BusinessSettings.AskEmailAfterComplete;
                t.Office.Customers.Add(SaleJobs.Ann);
                Till.Get<ISaleManager>().SetCustomer(SaleJobs.Ann);
            });
            using var _t = till;
            pay.Amount.Type("4.50");
            pay.Cash.Click();
            var received = till.View<IPaymentReceivedView>();
            // Ann's address is filled in, but the email receipt is left unticked.
            Assert.Equal(("ann@example.com", false), (received.EmailReceiptAddress.Text, received.EnableEmailReceipt.Checked));
            received.PrintReceipt.Checked = true;
            var sale = Completed(till);
            Assert.Equal(1, sale.Items.Single().ProductId);
            // The last PrintReceipt call's second argument is a Sale, and its RecallId matches the
            // synced sale.
            Assert.Equal(sale.RecallId, ((Sale)till.Printed("PrintReceipt").Last()[1]).RecallId);
            // The till then moves on to a new, empty sale.
            till.Until(() => Till.Get<ISaleManager>().Sale.Items.Length == 0, "new sale");
        }

        [Fact]
        public void PaymentOnTheSaleIsSeenAndRemoved()
        {
            var (till, sales, pay) = Paying(null, 1, 2);
            using var _t = till;
            pay.Amount.Type("2");
            pay.Cash.Click();
            // Back leaves the sale part paid, with the one 2.00 cash payment.
            till.View<IPaymentReceivedView>().Back.Click();
            till.Until(() => Sale.Payments?.Length == 1, "part paid");
            // This returns to the sales screen so that its View Payments button can be pressed.
            Till.Get<Public.AppLogic.Platform.IViewService>().PopToView<Public.AppLogic.ViewController.SalesController>();
            sales.ViewPayments.Click();
            var paid = till.View<IViewPaymentsView>();
            // The prompt asking to remove the cash payment is answered Remove Payment.
            till.Answers["Remove Cash Payment"] = "Remove Payment";
            ((System.Collections.Generic.IEnumerable<Public.AppLogic.ViewModel.PaymentViewModel>)paid.Payments.Items).Single().ClickCommand.Execute(null);
            // Running the only payment's command, with the answer above, empties the payment list.
            till.Until(() => Sale.Payments.Length == 0, "payment removed");
        }

        /// <summary>The back office as the till reaches it, but the answer to the first Centrapay refund is lost on its way back.</summary>
        public class FirstRefundAnswerLost : DispatchProxy
        {
            public IApiFunctionsAsync Office { get; set; }
            private bool _lost;

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Every call goes to the real back office first, so the refund is made there even
                // when its answer is dropped.
                var answer = method.Invoke(Office, args);
                // Other methods, and any refund after the first, come back untouched.
                if (method.Name != nameof(IApiFunctionsAsync.CentraPayRefundRequest) || _lost)
                    return answer;
                _lost = true;
                // The first refund's real task still runs, but the caller sees a timeout
                // WebException in place of its answer.
                return ((Task<WrappedPaymentResponse>)answer).ContinueWith<WrappedPaymentResponse>(_ => throw new WebException("The operation has timed out", WebExceptionStatus.Timeout));
            }
        }

        [Fact]
        public async Task CentrapayRefundTriedAgainAfterALostAnswerIsMadeOnce()
        {
            using var till = new Till().SignedIn();
            // Centrapay request pr1 has already been paid 450 cents from the NZD asset.
            var paid = new Stubs.BackOffice.CentrapayRequest { Id = "pr1", Sent = new Newtonsoft.Json.Linq.JObject(), Status = "paid", Amount = 450 };
            paid.PaidBy.Add(("centrapay.nzd.main", 450));
            till.Office.CentrapayRequests.Add(paid);
            // Create returns the interface type, so the cast to the proxy class goes through
            // object, and Office is set to the till's own API.
            var api = DispatchProxy.Create<IApiFunctionsAsync, FirstRefundAnswerLost>();
            ((FirstRefundAnswerLost)(object)api).Office = Till.Get<IApiFunctionsAsync>();
            var refund = new CentrapayRefund(new CentrapayApiClient(api, Till.Get<Public.AppLogic.UserSession.IUserSession>()));
            // The first attempt throws the timeout even though the office has already refunded.
            await Assert.ThrowsAsync<WebException>(() => refund.InitiateRefund(2m, "pr1"));
            Assert.True(await refund.InitiateRefund(2m, "pr1"));
            // Refunded holds 200 cents, one 2.00 refund rather than 400, so the second attempt did
            // not refund again.
            Assert.Equal(200, paid.Refunded);
        }
    }
}

/*
 * Helpers and tests that drive a test till through hospitality and order flows: tables on a floor
 * plan, moving items between tables, the table overview, kitchen printing, a take-away queue,
 * ecommerce orders, calendar appointments, and taking a sale from another terminal through a test
 * XchangeIT server. Each test builds a till with SaleJobs.Selling, whose callback shapes the
 * office data, then works the views and uses till.Until to wait for the till's asynchronous
 * effects. The helpers build on each other: Button waits for a table's button, OpenTable clicks
 * it, and Serve opens a table, adds a product and parks it.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.View.Sales.Tables;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.ViewModel.Sales;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Stubs.BackOffice;
using ZenbeNia.Tests.Jobs.Platform;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Hospitality and orders.</summary>
    [Collection("Till")]
    public class HospitalityJobs
    {
        /// <summary>
        /// Read afresh on every access, so an assertion always sees the sale the manager holds now.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        public static void Tables(Till till)
        {
            // ORs in the Tables flag so other business settings stay set, then adds tables 1 and 2
            // named T1 and T2.
            till.Office.BusinessProfile.Settings |= (int)BusinessSettings.Tables;
            till.Office.Tables.Add(new Table(1) { Name = "T1" });
            till.Office.Tables.Add(new Table(2) { Name = "T2" });
        }

        /// <summary>The floor plan's button of that table, once the plan shows.</summary>
        public static ITableButton Button(Till till, string name)
        {
            var plan = till.View<ITableRecallView>();
            ITableButton button = null;
            // Until re-runs the scan of every control the plan has made, so the button is found
            // once the plan fills. LastOrDefault takes the most recently made button of that name
            // when the plan has been drawn more than once.
            till.Until(() => (button = Rec.Of(plan).Made.Select(m => m.Made).OfType<ITableButton>().LastOrDefault(b => b.Table?.Name == name)) != null, "table " + name);
            return button;
        }

        /// <summary>Shows the floor plan and clicks the table's button.</summary>
        public static void OpenTable(Till till, ISalesView sales, string table)
        {
            sales.Raise("F6Pressed");
            var button = Button(till, table);
            // The button passes itself as the Clicked event's argument.
            button.Raise("Clicked", button);
        }

        /// <summary>Opens the table from the floor plan, adds the product and parks it back.</summary>
        public static void Serve(Till till, ISalesView sales, string table, int product)
        {
            OpenTable(till, sales, table);
            // Waits for the table to be open before tapping, so the product lands on that table's
            // sale.
            till.Until(() => Till.Get<ISaleManager>().Table?.Name == table, "table open");
            SaleJobs.Tap(till, sales, product);
            sales.Park.Click();
            // Waiting for no table to be open means the next step starts from a parked state.
            till.Until(() => Till.Get<ISaleManager>().Table == null, "table parked");
        }

        [Fact]
        public void TableIsOpenedAddedToParkedAndRecalled()
        {
            var (till, sales) = SaleJobs.Selling(Tables);
            using var _ = till;
            Serve(till, sales, "T1", 1);
            sales.Raise("F6Pressed");
            var button = Button(till, "T1");
            // HasItems on T1's button shows the parked sale was kept against that table.
            Assert.True(button.HasItems);
            button.Raise("Clicked", button);
            // The recall counts only when the sale holds exactly one item, and that item is
            // product 1.
            till.Until(() => Sale.Items?.Length == 1 && Sale.Items[0].ProductId == 1, "table sale recalled");
        }

        [Fact]
        public void ItemsMoveToAnotherTable()
        {
            var (till, sales) = SaleJobs.Selling(Tables);
            using var _ = till;
            Serve(till, sales, "T1", 1);
            sales.Raise("F6Pressed");
            // Transfer is chosen from T1's menu, and the T2 click that follows names the
            // destination.
            Button(till, "T1").Menu.Pick("Transfer");
            var t2 = Button(till, "T2");
            t2.Raise("Clicked", t2);
            var move = till.View<ITableItemTransferView>();
            // Waits until Accept's Enabled has been set at least once, which shows the transfer
            // view has loaded T1's items.
            till.Until(() => Rec.Of(move.Accept).To("set_Enabled").Count > 0, "items of T1");
            Assert.False(move.Accept.Enabled);
            // Accept starts disabled and is enabled by choosing T1's single row.
            move.From.Items.Cast<dynamic>().Single().ClickCommand.Execute(null);
            Assert.True(move.Accept.Enabled);
            move.Accept.Click();
            // Button is called inside the wait, so each check reads the newest buttons of both
            // tables.
            till.Until(() => Button(till, "T2").HasItems && !Button(till, "T1").HasItems, "item moved");
        }

        [Fact]
        public void OverviewTotalsOpenTables()
        {
            var (till, sales) = SaleJobs.Selling(Tables);
            using var _ = till;
            Serve(till, sales, "T1", 1);
            Serve(till, sales, "T2", 2);
            sales.Tables.ContextMenu.Pick("Table Overview");
            var overview = till.View<ITableOverviewView>();
            // One product on each of the two served tables makes two open tables.
            till.Until(() => overview.OpenTables.Text == "2", "two open tables");
            // Product 1 at 4.50 plus product 2 at 3.80 gives 8.30. EndsWith allows for anything
            // shown before the figure.
            Assert.EndsWith("8.30", overview.OpenBalance.Text);
        }

        [Fact]
        public void ChosenItemsAreSentToTheKitchen()
        {
            // Only the first product is marked to print in the kitchen.
            var (till, sales) = SaleJobs.Selling(t => t.Office.Products[0].PrintKitchen = true);
            using var _ = till;
            SaleJobs.Tap(till, sales, 1);
            sales.Print.ContextMenu.Pick("Kitchen");
            var kitchen = till.View<IKitchenPrintView>();
            // The last ShowItems call listed exactly one item, the one tapped product.
            Assert.Single((IEnumerable<KitchenPrintItemViewModel>)Rec.Of(kitchen).To("ShowItems").Last()[0]);
            kitchen.Print.Click();
            till.Until(() => till.Printed("PrintKitchen").Count == 1, "kitchen ticket");
            // The first argument of the kitchen print call is the target printer.
            Assert.Equal(Public.AppLogic.Hardware.Printing.TargetPrinter.Kitchen1, till.Printed("PrintKitchen")[0][0]);
            // After printing, the sale item carries the HasPrinted flag.
            Assert.True(Sale.Items[0].GetSetting(SaleItemSettings.HasPrinted));
        }

        [Fact]
        public void TakeAwayIsQueuedUnderANameAndRecalled()
        {
            // With the queue and customer details enabled, parking a take-away asks for a name
            // through a dynamic form.
            var (till, sales) = SaleJobs.Selling(t => t.Extended("TakeAwayConfig", new TakeAwayConfig { TakeAwayQueueEnabled = true, TakeAwayQueueCustomerDetails = true }));
            using var _ = till;
            foreach (var (product, name) in new[] { (1, "Kim"), (2, "Jo") })
            {
                // Each sale is switched to take away before its product is tapped.
                sales.DiningChoice.ContextMenu.Pick("Take Away");
                SaleJobs.Tap(till, sales, product);
                sales.Park.Click();
                var form = till.View<IDynamicView>();
                Rec.Find<ITextBox>(form, "Name").Type(name);
                form.Accept.Click();
                // An emptied sale shows the park went through.
                till.Until(() => Sale.Items.Length == 0, "queued " + name);
                // A recall id counts seconds: two sales parked in one second may share it.
                System.Threading.Thread.Sleep(1000);
            }
            sales.TakeAwayQueue.Click();
            var queue = till.View<IDynamicTabbedView>();
            List<IDynamicListViewTab> tabs = null;
            // Reads the chosen tab's current rows each time it is called; tabs is filled by the
            // wait below.
            List<dynamic> Rows(int tab) => tabs[tab].ListView.Items.Cast<dynamic>().ToList();
            // Two tabs must exist and the first must hold both queued sales.
            till.Until(() => (tabs = Rec.Of(queue).Made.Select(m => m.Made).OfType<IDynamicListViewTab>().ToList()).Count == 2 && Rows(0).Count == 2, "queue list");
            // Sets "Archive" as the reply to the till's question about archiving this sale.
            till.Answers["archive this sale"] = "Archive";
            Rows(0).Single(r => ((string)r.Name).Contains("Jo")).ClickCommand.Execute(null);
            till.Select("Archive");
            // Archiving moves Jo's sale from the first tab to the second, leaving Kim's in the
            // first.
            till.Until(() => Rows(0).Count == 1 && Rows(1).Count == 1, "Jo archived");
            Assert.Contains("Jo", (string)Rows(1)[0].Name);
            var row = Rows(0)[0];
            Assert.Contains("Kim", (string)row.Name);
            row.ClickCommand.Execute(null);
            till.Select("Recall Sale");
            // Kim's sale was product 1, so the recall counts only when the sale holds that single
            // item.
            till.Until(() => Sale.Items.Length == 1 && Sale.Items[0].ProductId == 1, "take-away recalled");
        }

        [Fact]
        public void EcommerceOrderIsAcceptedAndKitchenPrinted()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                RecallJobs.Sold(t);
                t.Office.Products[0].PrintKitchen = true;
                // Order 3, in state New, points at sale 1.
                t.Office.EcommerceOrders.Add(new EcommerceOrder(3) { SaleId = 1, State = EcommerceOrderState.New, ShippingFirstName = "Lia", CreatedUtc = System.DateTime.UtcNow });
            });
            using var _ = till;
            sales.Ecommerce.Click();
            var shop = till.View<IEcommerceView>();
            // The selected tab is set on the recorded control and SelectedTabChanged is raised by
            // hand, as a user switching tabs would.
            Rec.Of(shop.Tabs).Set("SelectedTab", shop.NewOrderTab);
            shop.Tabs.Raise("SelectedTabChanged");
            // Items may be null until the list loads, so it is checked before counting.
            till.Until(() => shop.NewOrderList.Items != null && ((IEnumerable<object>)shop.NewOrderList.Items).Any(), "new orders");
            ((IEnumerable<EcommerceOrderViewModel>)shop.NewOrderList.Items).Single().Clicked.Execute(null);
            till.Answers["accept this order"] = "Accept";
            till.Select("Accept");
            // Accepting changes the state of the office's order, and the next wait also expects
            // one kitchen ticket for it.
            till.Until(() => till.Office.EcommerceOrders[0].State == EcommerceOrderState.Accepted, "order accepted");
            till.Until(() => till.Printed("PrintKitchen").Count == 1, "kitchen ticket");
        }

        [Fact]
        public void AppointmentBecomesASale()
        {
            var (till, sales) = SaleJobs.Selling(t =>
            {
                t.Office.BusinessProfile.Settings |= (int)BusinessSettings.Calendar;
                // An office sale with id 9 and recall id 9009 holding product 2 at 3.80.
                t.Office.Sales.Add(new Sale { Id = 9, RecallId = 9009, Items = new[] { new SaleItem { ProductId = 2, Price = 3.80m, Quantity = 1 } } });
            });
            using var _ = till;
            sales.Calendar.Click();
            var web = till.View<IWebBrowserView>();
            // The first Navigate call's address must point at the calendar, compared in lower
            // case.
            Assert.Contains("calendar", ((string)Rec.Of(web).To("Navigate")[0][0]).ToLower());
            // Makes the browser navigate to the recall address for sale 9; the test then expects
            // the till to hold that sale.
            web.ShouldNavigate(till.Office.Address + "recall/9");
            till.Until(() => Sale.Id == 9, "appointment sale recalled");
        }

        [Fact]
        public void TerminalConnectTakesASaleLeftOnAnotherTerminal()
        {
            // The till reads the key for stored credentials from its environment; this one is made here.
            System.Environment.SetEnvironmentVariable("ZENBENIA_ENCRYPTION_KEY", System.Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32)));
            // A test XchangeIT server with one store and one pending message for two units of
            // product 7 at 1.50; Start(0) picks a free port.
            var xchange = new XchangeITServer();
            xchange.Stores.Add(new XchangeITStore { StoreIdentifier = "S1", UserName = "till", Password = "pw" });
            xchange.Messages.Add(new XchangeITMessage { StoreIdentifier = "S1", SessionUpc = "0287499000017", IssuerOutletTerminal = "3", IssuedUTC = System.DateTime.UtcNow, Transactions = { new XchangeITTransaction { ProductId = 7, Quantity = 2, UnitPrice = 1.5m } } });
            xchange.Start(0);
            var (till, sales) = SaleJobs.Selling(t =>
            {
                // The password is encrypted here with the key set above, and the domain URL points
                // at the test server's xchange path.
                t.Extended("XChangeITApiConnect", new Public.Model.XchangeIT.DTOs.XchangeITRequestDto { StoreIdentifier = "S1", UserName = "till", Password = Public.AppLogic.Helpers.AESEncryptionHelper.EncryptCredentials("pw"), DomainUrl = xchange.Address + "xchange/" });
                // Product 8 is the till's XchangeIT product, and the wait below expects the slip's
                // line to become product 8, quantity 2, at 1.5.
                var lotto = Till.Product(8, "Lotto", 0m, "0287407");
                lotto.ProductType = ProductType.XchangeIT;
                t.Office.Products.Add(lotto);
            });
            using var _ = till;
            sales.TerminalConnect.Click();
            var list = till.View<IGenericListView>();
            ((IEnumerable<XchangeITListItem>)list.ListView.Items).Single().ClickCommand.Execute(null);
            list.Accept.Click();
            till.Until(() => Sale.Items?.SingleOrDefault() is { ProductId: 8, Quantity: 2, Price: 1.5m }, "slip lines in the sale");
            sales.Raise("PayClickedOrF1Pressed");
            var pay = till.View<Public.AppLogic.View.Sales.PaymentProcess.IPaymentView>();
            // Two units at 1.50 make 3, paid exactly in cash.
            pay.Amount.Type("3");
            pay.Cash.Click();
            till.View<Public.AppLogic.View.Sales.PaymentProcess.IPaymentReceivedView>().Complete.Click();
            // Paying completes the slip, and the till then removes it from the server, leaving no
            // messages.
            till.Until(() => xchange.Messages.Count == 0, "slip deleted once paid");
            xchange.Stop();
        }
    }
}

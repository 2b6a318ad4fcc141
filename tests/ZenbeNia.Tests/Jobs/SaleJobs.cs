/*
 * Drives the sales screen as a user would, through recorded fake views, a fake scanner and scale,
 * and a stub back office, then checks the current sale the sale manager holds. Selling and Tap are
 * shared helpers: Selling seeds the office before sign-in so the seed is synced, and Tap raises a
 * product click and waits for its line. Each test seeds what it needs, works the screen through
 * view events, buttons and prompts, and polls with Until because the sale changes asynchronously.
 * Ann is a shared customer, built fresh on each read. Product 1 (Flat White) rings up at 4.50 and
 * product 2 (Muffin) at 3.80.
 */
using System.Linq;
using Xunit;
using ZenbeNia.Public.AppLogic.Barcode;
using ZenbeNia.Public.AppLogic.Hardware.BarcodeScanner;
using ZenbeNia.Public.AppLogic.Hardware.Scales;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.View;
using ZenbeNia.Public.AppLogic.View.Sales;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.Model.Time;
using System;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Tests.Jobs.Platform;
using ISalesView = ZenbeNia.Public.AppLogic.View.Sales.ISalesView;
using ISaleNoteView = ZenbeNia.Public.AppLogic.View.Sales.ISaleNoteView;

namespace ZenbeNia.Tests.Jobs
{
    /// <summary>Ring up a sale on the sales screen.</summary>
    [Collection("Till")]
    public class SaleJobs
    {
        /// <summary>
        /// Fetched on every access, so polls see the sale manager's latest sale.
        /// </summary>
        private static Sale Sale => Till.Get<ISaleManager>().Sale;

        /// <summary>A signed-in till on its sales screen.</summary>
        public static (Till, ISalesView) Selling(System.Action<Till> seed = null)
        {
            var till = new Till();
            seed?.Invoke(till);
            till.SignedIn().Start();
            return (till, till.View<ISalesView>());
        }

        /// <summary>Taps the product's button and waits for its line.</summary>
        public static SaleItem Tap(Till till, ISalesView sales, int productId)
        {
            // Counts lines before the click. Items may be null on an empty sale, which counts as
            // zero.
            var lines = Sale.Items?.Length ?? 0;
            sales.Raise("ProductClicked", Till.Synced(productId));
            // Done when a line is added, or when a line of this product has quantity above 1,
            // which covers a tap that raises an existing line's quantity instead of adding one.
            till.Until(() => Sale.Items?.Length > lines || Sale.Items?.Any(i => i.ProductId == productId && i.Quantity > 1) == true, "line for " + productId);
            // Returns the newest line for the product, which is the one the tap produced.
            return Sale.Items.Last(i => i.ProductId == productId);
        }

        [Fact]
        public void TappingProductsRingsUpTheSaleAndRemoveTakesALineOff()
        {
            using var till = new Till().SignedIn().Start();
            var sales = till.View<ISalesView>();
            till.Until(() => Rec.Of(sales).To("ShowProductButtons").Count > 0, "product buttons");
            // The second argument of the last ShowProductButtons call is the product array shown.
            var shown = (Product[])Rec.Of(sales).To("ShowProductButtons").Last()[1];
            Assert.Equal(new[] { "Flat White", "Muffin" }, shown.Select(p => p.Name).OrderBy(n => n));

            sales.Raise("ProductClicked", Till.Synced(1));
            sales.Raise("ProductClicked", Till.Synced(2));
            till.Until(() => Sale.Items?.Length == 2, "two lines");
            // 4.50 + 3.80 = 8.30.
            Assert.Equal(8.30m, Sale.TotalAmount());
            // EndsWith ignores any currency prefix in the shown total.
            Assert.EndsWith("8.30", sales.TotalText);

            sales.Raise("RemoveItemClicked", Sale.Items[0]);
            till.Until(() => Sale.Items.Length == 1, "line removed");
        }
    
        [Fact]
        public void ScannedCodesAddProductsPriceEmbeddedAndUnknown()
        {
            // Adds Cheese at 2.50 with code "12345", the PLU the price-embedded label below
            // carries.
            var (till, sales) = Selling(t => t.Office.Products.Add(Till.Product(3, "Cheese", 2.50m, "12345")));
            using var _ = till;
            till.Scan("9400000000018");
            // Prefix 02, PLU 12345, price 00750. The appended check digit is 1, giving
            // "0212345007501".
            var code = "0212345" + "00750";
            till.Scan(code + CheckDigit.CalculateCheckDigit(code));
            till.Until(() => Sale.Items?.Length == 2, "two lines");
            Assert.Equal(1, Sale.Items[0].ProductId);
            // The label's 7.50 at 2.50 each gives a quantity of 3, and the line keeps the 2.50
            // unit price.
            Assert.Equal((3, 3m, 2.50m), (Sale.Items[1].ProductId, Sale.Items[1].Quantity, Sale.Items[1].Price));

            till.Scan("5555");
            // An unknown code raises a "Nothing Found" message that names the code.
            Assert.Contains("5555 did not match", till.Message("Nothing Found"));
        }

        [Fact]
        public void QuantityChangesAndComesFromTheScale()
        {
            var (till, sales) = Selling(t =>
            {
                var cheese = Till.Product(3, "Cheese", 20m, "300");
                // The scale flag lets the quantity view take its value from the selected scale.
                cheese.Settings |= Product.ProductSettings.QuantityFromScales;
                t.Office.Products.Add(cheese);
            });
            using var _ = till;
            // Selects the test scale by name, which is where Scales.Scale is read from.
            Till.Get<ISettings>().Save("SelectedScale", "Test scale");
            var item = Tap(till, sales, 3);
            sales.Raise("QuantityClicked", item);
            var quantity = till.View<IChangeQuantityView>();
            // Sets the reading the scale reports, then raises ValueUpdated so the open quantity
            // view reads it.
            Rec.Of(Scales.Scale).Set("Value", new ScaleReading { Value = 0.25m });
            Scales.Scale.Raise("ValueUpdated");
            Assert.Equal("0.25", quantity.Quantity.Text);
            quantity.Accept.Click();
            till.Until(() => Sale.Items[0].Quantity == 0.25m, "weighed quantity");
            // 0.25 × 20 = 5.
            Assert.Equal(5m, Sale.TotalAmount());
        }

        [Fact]
        public void LinePriceChanges()
        {
            var (till, sales) = Selling();
            using var _ = till;
            // Opens the price editor on the line that Tap returns.
            sales.Raise("PriceClicked", Tap(till, sales, 1));
            var price = till.View<IChangePriceView>();
            price.Price.Type("3.95");
            price.Accept.Click();
            till.Until(() => Sale.Items[0].Price == 3.95m, "new price");
        }

        [Fact]
        public void LineDiscountByPercent()
        {
            var (till, sales) = Selling();
            using var _ = till;
            sales.Raise("DiscountClicked", Tap(till, sales, 1));
            var discount = till.View<IChangeItemDiscountView>();
            discount.DiscountType.SelectedItem = "%";
            discount.DiscountAmount.Type("10");
            discount.Accept.Click();
            // 10% off 4.50 = 4.05.
            till.Until(() => Sale.TotalAmount() == 4.05m, "discounted line");
        }

        [Theory]
        [InlineData("Discount", 7.47)]
        [InlineData("Surcharge", 9.13)]
        public void WholeSaleDiscountOrSurcharge(string kind, decimal total)
        {
            var (till, sales) = Selling();
            using var _ = till;
            Tap(till, sales, 1);
            Tap(till, sales, 2);
            sales.Discount.Click();
            var discount = till.View<IChangeSaleDiscountView>();
            discount.DiscountSurcharge.SelectedItem = kind;
            discount.Discount.Type("10");
            discount.Accept.Click();
            till.Until(() => Sale.TotalAmount() == total, "total " + total);
        }

        [Fact]
        public void OptionsArePickedWhenTheItemIsAdded()
        {
            var (till, sales) = Selling(t =>
            {
                // Min and Max of 1 mean exactly one milk must be picked, so clicking the product
                // opens the options view before the line is added.
                t.Office.Options2Groups.Add(new ProductOption2Group(1) { ProductId = 1, Name = "Milk", Min = 1, Max = 1 });
                t.Office.Options2Items.Add(new ProductOption2Item(1) { ProductId = 1, GroupId = 1, Name = "Oat", AddsToPrice = 0.80m });
                t.Office.Options2Items.Add(new ProductOption2Item(2) { ProductId = 1, GroupId = 1, Name = "Soy", AddsToPrice = 0.70m });
            });
            using var _ = till;
            sales.Raise("ProductClicked", Till.Synced(1));
            var options = till.View<IOptions2View>();
            // The first argument of the first ShowItems call holds the groups offered.
            var groups = ((System.Collections.Generic.IEnumerable<Options2GroupViewModel>)Rec.Of(options).To("ShowItems")[0][0]).ToList();
            groups[0].Items.Single(i => i.Model.Name == "Oat").IsSelected = true;
            options.Accept.Click();
            till.Until(() => Sale.Items?[0].SelectedOptions2?.Length == 1, "option on the line");
            // 4.50 + 0.80 for oat milk = 5.30.
            Assert.Equal(5.30m, Sale.TotalAmount());
        }

        [Fact]
        public void SaleAndItemNotes()
        {
            var (till, sales) = Selling();
            using var _ = till;
            sales.NotesAdd.Click();
            var notes = till.View<ISaleNoteView>();
            notes.Notes.Type("No onions");
            notes.Accept.Click();
            till.Until(() => Sale.Notes == "No onions", "sale note");
        }

        [Fact]
        public void RecommendedAddOnIsAddedToo()
        {
            // Gives the first seeded product (Flat White) product 2 as its only recommendation, so
            // offered.Single() below holds.
            var (till, sales) = Selling(t => t.Office.Products[0].Recommendations = new[] { 2 });
            using var _ = till;
            sales.Raise("ProductClicked", Till.Synced(1));
            var suggest = till.View<IRecommendationsView>();
            var offered = (RecommendedProductViewModel[])Rec.Of(suggest).To("ShowRecommendations")[0][0];
            offered.Single().IsChecked = true;
            suggest.Accept.Click();
            till.Until(() => Sale.Items?.Length == 2, "muffin added");
            Assert.Equal(2, Sale.Items[1].ProductId);
        }
    
        /// <summary>
        /// A property, so each read builds a new Customer that callers can change freely.
        /// </summary>
        public static Customer Ann => new Customer(5) { Name = "Ann", LastName = "Lee", Email = "ann@example.com", CardNumber = "C77", Phone = "021 555" };

        [Fact]
        public void SearchFindsProductsAndCustomersAndAddsThePick()
        {
            var (till, sales) = Selling(t => t.Office.Customers.Add(Ann));
            using var _ = till;
            sales.Search.Click();
            var search = till.View<ISearchView>();
            // "muf" must match exactly one result, the muffin. Results pair a customer or a
            // product.
            search.SearchText.Type("muf");
            var found = (Tuple<Customer, Product>[])Rec.Of(search).To("SetResults").Last()[0];
            search.Raise("ItemSelected", found.Single());
            till.Until(() => Sale.Items?.Length == 1 && Sale.Items[0].ProductId == 2, "muffin");

            sales.Search.Click();
            search = till.View<ISearchView>();
            search.SearchText.Type("ann");
            // "ann" must match only Ann, whose pick sets the sale's customer.
            search.Raise("ItemSelected", ((Tuple<Customer, Product>[])Rec.Of(search).To("SetResults").Last()[0]).Single());
            till.Until(() => Sale.CustomerId == 5, "customer on sale");
        }

        [Fact]
        public void ProductInfoShowsStockPerStore()
        {
            var (till, sales) = Selling(t =>
            {
                t.Office.Products[0].TrackStockLevels = true;
                // Twelve in stock at the main store, which ShowStock must list.
                t.Office.Products[0].StockLevels = new[] { new StockLevel { StoreId = Store.MainStore.Id, Amount = 12 } };
            });
            using var _ = till;
            // The tuple carries a null customer, which selects product info.
            sales.Raise("SearchInfoClicked", Tuple.Create((Customer)null, Till.Synced(1)));
            var info = till.View<IProductInfoView>();
            Assert.Equal("Flat White", info.ProductName.Text);
            till.Until(() => Rec.Of(info).To("ShowStock").Any(a => ((Tuple<string, string>[])a[0]).Any(l => l.Item2.Contains("12"))), "stock 12");
            // Stock is fetched from the back office with exactly one request.
            Assert.Single(till.Sent("products/stocklevel"));
        }

        [Fact]
        public void UnknownBarcodeQuickAddsAProduct()
        {
            var (till, sales) = Selling();
            using var _ = till;
            // Answers the unknown-code prompt with "Add Product", which opens the quick-add form.
            till.Answers["did not match"] = "Add Product";
            till.Scan("777");
            var form = till.View<IDynamicView>();
            // The form comes prefilled with the scanned code.
            Assert.Equal("777", Rec.Find<ITextBox>(form, "Barcode").Text);
            Rec.Find<ITextBox>(form, "Name").Type("Scone");
            Rec.Find<ITextBox>(form, "Price").Type("4.20");
            form.Accept.Click();
            till.Message("Success");
            Assert.Contains(till.Office.Products, p => p.Name == "Scone" && p.Code == "777" && p.Retail == 4.20m);
            // The second scan of "777" must now ring up the new product.
            till.Scan("777");
            till.Until(() => Sale.Items?.Length == 1, "scone on sale");
        }

        [Fact]
        public void CustomerIsPickedFromTheList()
        {
            var (till, sales) = Selling(t => t.Office.Customers.Add(Ann));
            using var _ = till;
            sales.CustomerAdd.Click();
            var pick = till.View<IAddCustomerToSaleView>();
            // "lee" matches Ann by last name, leaving one row.
            pick.Filter.Type("lee");
            var row = ((System.Collections.Generic.IEnumerable<CustomerListItemViewModel>)pick.Customers.Items).Single();
            row.ClickCommand.Execute(null);
            till.Until(() => Sale.CustomerId == 5, "customer on sale");
        }

        [Fact]
        public void NewCustomerIsCreatedInTheBackOffice()
        {
            var (till, sales) = Selling();
            using var _ = till;
            sales.CustomerAdd.Click();
            till.View<IAddCustomerToSaleView>().AddCustomer.Click();
            var form = till.View<IDynamicTabbedView>();
            Rec.Find<ITextBox>(form, "First Name").Type("Bo");
            Rec.Find<ITextBox>(form, "Last Name").Type("Tan");
            Rec.Find<ITextBox>(form, "Email").Type("bo@example.com");
            form.Accept.Click();
            till.Until(() => till.Office.Customers.Any(c => c.Name == "Bo" && c.LastName == "Tan"), "customer created");
            // No customers were seeded, so Single() is the one just created, and it must end up on
            // the sale.
            till.Until(() => Sale.CustomerId == till.Office.Customers.Single().Id, "customer on sale");
        }

        [Fact]
        public void CustomerProfileShowsHistoryFromTheBackOffice()
        {
            var (till, sales) = Selling(t =>
            {
                t.Office.Customers.Add(Ann);
                // The older sale, 3.80. Together with 2 × 4.50 from the newer one, the lifetime
                // total is 12.80.
                t.Office.Sales.Add(new Sale { Id = 2, CustomerId = 5, Completed = UtcDateTime.Now.AddDays(-1), Items = new[] { new SaleItem { ProductId = 2, Price = 3.80m, Quantity = 1 } } });
                t.Office.Sales.Add(new Sale { Id = 1, CustomerId = 5, Completed = UtcDateTime.Now, Items = new[] { new SaleItem { ProductId = 1, Price = 4.50m, Quantity = 2 } } });
            });
            using var _ = till;
            sales.Raise("SearchInfoClicked", Tuple.Create(Till.Get<ZenbeNia.Public.AppLogic.Sync.ISyncService>().GetCustomer(5), (Product)null));
            var info = till.View<ICustomerInfoView>();
            till.Until(() => info.ViewModel?.LifetimeSalesCount == 2, "lifetime sales");
            Assert.Equal(12.80m, info.ViewModel.LifetimeSalesAmount);
            info.Recreate.Click();
            // Recreate brings back the sale completed now (Id 1), although its Id is lower.
            till.Until(() => Sale.Items?.SingleOrDefault()?.ProductId == 1, "newest sale recreated");
        }

        [Fact]
        public void DiningChoiceGuestsAndOrderNumber()
        {
            var (till, sales) = Selling(t =>
            {
                // Stores both configurations as extended settings before sign-in.
                t.Extended("OrderNumberConfig", new OrderNumberConfig { AutoGenerate = false });
                t.Extended("TakeAwayConfig", new TakeAwayConfig());
            });
            using var _ = till;
            Tap(till, sales, 1);
            sales.Guests.Click();
            var guests = till.View<ISplitButtonsView>();
            // Picks the split button labelled "3" for the guest count.
            Rec.Find<ISplitButton>(guests, "3").Click();
            till.Until(() => Sale.Guests == 3, "guests");
            sales.OrderNumber.Click();
            // Types 42 into the prompt that the order number button opens.
            till.Enter("42");
            till.Until(() => Sale.OrderNumber == 42, "order number");
            sales.DiningChoice.ContextMenu.Pick("Take Away");
            Assert.True(Sale.Items[0].GetSetting(SaleItemSettings.TakeAway));
        }

        [Fact]
        public void TerminalConnectSaysWhyTheSlipWasNotBroughtIn()
        {
            // Puts a fresh random 32-byte key in the process environment before the password below
            // is encrypted. The variable stays set for the rest of the process.
            Environment.SetEnvironmentVariable("ZENBENIA_ENCRYPTION_KEY", Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32)));
            var xchange = new Stubs.BackOffice.XchangeITServer();
            xchange.Stores.Add(new Stubs.BackOffice.XchangeITStore { StoreIdentifier = "S1", UserName = "till", Password = "pw" });
            // One pending session for store S1, which the terminal list shows as a single row.
            xchange.Messages.Add(new Stubs.BackOffice.XchangeITMessage { StoreIdentifier = "S1", SessionUpc = "0287499000017", IssuerOutletTerminal = "3", IssuedUTC = DateTime.UtcNow });
            xchange.Start(0);
            var (till, sales) = Selling(t => t.Extended("XChangeITApiConnect", new Public.Model.XchangeIT.DTOs.XchangeITRequestDto { StoreIdentifier = "S1", UserName = "till", Password = Public.AppLogic.Helpers.AESEncryptionHelper.EncryptCredentials("pw"), DomainUrl = xchange.Address + "xchange/" }));
            using var _ = till;
            sales.TerminalConnect.Click();
            var list = till.View<IGenericListView>();
            ((System.Collections.Generic.IEnumerable<XchangeITListItem>)list.ListView.Items).Single().ClickCommand.Execute(null);
            // Stops the stub after the pick, so accepting cannot fetch the session and the till
            // must report an Error message.
            xchange.Stop();
            list.Accept.Click();
            till.Message("Error");
        }

        [Fact]
        public void ReceiptIsPrintedEmailedAndTheSaleDiscarded()
        {
            var (till, sales) = Selling();
            using var _ = till;
            Tap(till, sales, 1);
            // The print menu is built after the sale has a line.
            till.Until(() => sales.Print.ContextMenu != null, "print menu");
            sales.Print.ContextMenu.Pick("Sale");
            // The second argument of the single PrintReceipt call is the printed sale.
            Assert.Equal(1, ((Sale)till.Printed("PrintReceipt").Single()[1]).Items[0].ProductId);
            sales.Print.ContextMenu.Pick("Email Receipt");
            till.Enter("ann@example.com");
            // The posted receipt must carry both the address and the product name.
            till.Until(() => till.Sent("sale/emailreceipthtml").Any(b => b.Contains("ann@example.com") && b.Contains("Flat White")), "emailed receipt");

            // Confirms the discard prompt so the sale is emptied.
            till.Answers["discard"] = "Discard Sale";
            sales.Discard.Click();
            till.Until(() => (Sale.Items?.Length ?? 0) == 0, "sale discarded");
        }
    }
}

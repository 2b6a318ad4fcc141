/*
 * Checks printed and HTML receipts and kitchen dockets built from one fixed set of business
 * profile, sale, product, customer, staff, table and time. Profile() and Sale() return new objects
 * on each call, so a test can add settings or mark a line refunded without affecting the others.
 * The 15% tax is included in the prices, so the ex-tax figures are the price divided by 1.15.
 */
using System;
using Xunit;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Tests.Model
{
    public class ReceiptTests
    {
        /// <summary>
        /// Product id 1 matches the sale line's ProductId, so the generators can find its name.
        /// </summary>
        private static readonly Product[] Products = { new Product(1) { Name = "Flat White", Retail = 4.5m } };
        /// <summary>
        /// Customer id 5 matches Sale.CustomerId, and the name is split so the output must join
        /// "Ann Lee".
        /// </summary>
        private static readonly Customer Customer = new Customer(5) { Name = "Ann", LastName = "Lee" };
        /// <summary>
        /// A two-word full name lets one test check that receipts print only the first name, while
        /// the docket prints both.
        /// </summary>
        private static readonly Staff Staff = new Staff(3) { FullName = "Bob Smith" };
        private static readonly Table Table = new Table(7) { Name = "Table 7" };
        /// <summary>
        /// A fixed time lets the output be matched against SaleTime.ToString().
        /// </summary>
        private static readonly LocalDateTime SaleTime = new LocalDateTime(new DateTime(2024, 5, 1, 12, 30, 0));

        /// <summary>
        /// The receipt flags select business name, customer, time and server; the kitchen flags
        /// give table, staff, customer, quantity before name and upper case, as the docket
        /// assertions expect.
        /// </summary>
        private static BusinessProfile Profile() => new BusinessProfile
        {
            Name = "Zen Cafe",
            Tax = 15,
            ReceiptTextSettings = ReceiptTextSettings.CreateDefault(),
            ReceiptSettings = (int)(ReceiptSettings.Name | ReceiptSettings.CustomerName | ReceiptSettings.TimeAndDate | ReceiptSettings.SalesPerson),
            KitchenTicketSettings = (int)(KitchenTicketSettings.TableName | KitchenTicketSettings.StaffName | KitchenTicketSettings.CustomerName | KitchenTicketSettings.QuantityThenName | KitchenTicketSettings.UpperCase)
        };

        /// <summary>
        /// One line of 2 x 4.50 makes a total of 9.00, paid exactly in cash.
        /// </summary>
        private static Sale Sale() => new Sale
        {
            Id = 42,
            CustomerId = 5,
            StaffId = 3,
            TableId = 7,
            Items = new[] { new SaleItem { ProductId = 1, Price = 4.5m, Quantity = 2 } },
            Payments = new[] { Payment.Cash(9m) }
        };

        [Fact]
        public void Printed_and_html_receipts_name_business_customer_item_total_and_server()
        {
            var printer = new TextPrinter();
            ReceiptGenerator.Custom(printer, Profile(), Sale(), new ProductCategory[0], Products, Customer, null, Staff, SaleTime, null);
            var html = ReceiptGenerator.Html(Profile(), Sale(), new ProductCategory[0], Products, Customer, Staff, null, SaleTime);

            // The printed text and the HTML must both pass the same checks.
            foreach (var text in new[] { printer.Text, html })
            {
                Assert.Contains("Zen Cafe", text);
                Assert.Contains("Ann Lee", text);
                Assert.Contains("Flat White", text);
                // 2 x 4.50 = 9.00.
                Assert.Contains(Finance.Format(9m), text);
                Assert.Contains(SaleTime.ToString(), text);
                // Only the first name of the server is printed.
                Assert.Contains("You were served by: Bob", text);
                Assert.DoesNotContain("Smith", text);
            }
        }

        [Fact]
        public void PrintedReceiptShowsTheUnitPriceBeforeTaxWhenTheProfileAsksForIt()
        {
            var profile = Profile();
            profile.ReceiptSettings |= (int)ReceiptSettings.ProductPriceExclTax;
            var printer = new TextPrinter();
            // 4.50 / 1.15 = 3.913, shown as 3.91.
            CustomReceiptGenerator.Generate(printer, profile, Sale(), new ProductCategory[0], Products, Customer, null, Staff, SaleTime);
            // 4.50 less its included 15% tax.
            Assert.Contains("@ " + Finance.Format(3.91m), printer.Text);
        }

        [Fact]
        public void HtmlReceiptTakesTheTaxOutOfARefundedLineShownExTax()
        {
            var profile = Profile();
            profile.ReceiptSettings |= (int)ReceiptSettings.ItemTotalExclTax;
            var sale = Sale();
            // Refunded lines appear struck through in the HTML.
            sale.Items[0].SetSetting(SaleItemSettings.Refunded, true);
            // 9.00 / 1.15 = 7.826, shown as 7.83.
            var html = ReceiptGenerator.Html(profile, sale, new ProductCategory[0], Products, Customer, Staff, null, SaleTime);
            // 2 x 4.50 less its included 15% tax.
            Assert.Contains("<td class=\"bold right strike\">" + Finance.Format(7.83m) + "</td>", html);
        }

        [Fact]
        public void Kitchen_docket_names_table_customer_items_and_staff()
        {
            var printer = new TextPrinter();
            KitchenReceiptGenerator.Custom(printer, Profile(), Table, Sale(), Sale().Items, null, null, null, new ProductCategory[0], Products, Customer, null, Staff, SaleTime, "Kitchen", new CourseConfig());
            var html = KitchenReceiptGenerator.Html(Profile(), "", Sale(), Sale().Items, null, null, null, Customer, new ProductCategory[0], Products, Staff, SaleTime, Table, "Till 1", "Kitchen", new CourseConfig());

            Assert.Contains("TABLE 7", printer.Lines);
            Assert.Contains("ANN LEE", printer.Lines);
            // QuantityThenName and UpperCase give the quantity, then "X", then the product name in
            // capitals.
            Assert.Contains("2  X  FLAT WHITE", printer.Lines);
            Assert.Contains("BY: BOB SMITH", printer.Lines);
            // The HTML docket must carry the same upper-case text.
            foreach (var text in new[] { "TABLE 7", "ANN LEE", "FLAT WHITE", "BY: BOB SMITH" })
                Assert.Contains(text, html);
            // The docket shows no payment, even though the sale was paid in cash.
            Assert.DoesNotContain("Paid", html);
        }
    }
}

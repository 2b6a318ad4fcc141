/*
 * Entry point for kitchen tickets that passes every argument straight to one of two back ends: the
 * HTML generator, which returns markup, or the custom generator, which returns bytes from the
 * supplied IPrinterDataBuilder. The two take different inputs: only HTML receives custom CSS,
 * machine name and a style flag, and only the printer path receives the store.
 */
using ZenbeNia.Public.Logic.Receipt;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Ecommerce;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static class KitchenReceiptGenerator
    {
        /// <summary>
        /// The style flag defaults to true and is passed through unchanged; customer sits after the
        /// e-commerce order here, matching Generate's order.
        /// </summary>
        public static string Html(BusinessProfile profile, string customCss, Sale sale, SaleItem[] printItems, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, Customer customer, ProductCategory[] productCategories, Product[] products, Staff staff, LocalDateTime currentTime, Table table, string machineName, string kitchenPrinterName, CourseConfig courseNames, bool style = true)
        {
            return KitchenHtmlReceiptGenerator.Generate(profile, customCss, sale, printItems, options, takeAway, ecommerceOrder, customer, productCategories, products, staff, currentTime, table, machineName, kitchenPrinterName, courseNames, style);
        }

        /// <summary>
        /// Returns whatever byte stream the supplied builder produces.
        /// </summary>
        public static byte[] Custom(IPrinterDataBuilder customReceiptGenerator, BusinessProfile profile, Table table, Sale sale, SaleItem[] printItems, ProductOption2Item[] options, TakeAwayItem takeAway, EcommerceOrder ecommerceOrder, ProductCategory[] productCategories, Product[] products, Customer customer, Store store, Staff staff, LocalDateTime currentTime, string kitchenPrinterName, CourseConfig courseNames)
        {
            return KitchenCustomReceiptGenerator.Generate(customReceiptGenerator, profile, table, sale, printItems, options, takeAway, ecommerceOrder, productCategories, products, customer, store, staff, currentTime, kitchenPrinterName, courseNames);
        }
    }
}

/*
 * Front door for customer receipts and order-number slips, choosing between HTML strings and
 * printer bytes from an IPrinterDataBuilder. Each method forwards to HtmlReceiptGenerator or
 * CustomReceiptGenerator, and HtmlWrapped also wraps the generated body through the profile.
 * Optional split and refund inputs default to null.
 */
using ZenbeNia.Public.Logic.Receipt.Custom;
using ZenbeNia.Public.Logic.Receipt.Html;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Report;
using ZenbeNia.Public.Model.Time;

namespace ZenbeNia.Public.Logic.Receipt
{
    public static class ReceiptGenerator
    {
        /// <summary>
        /// Callers pass staff before store, but Generate expects store before staff, so the swap
        /// happens here; keep it when changing either signature.
        /// </summary>
        public static string Html(BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products, Customer customer, Staff staff, Store store, LocalDateTime saleTime, bool style = true, string logo = "", Payment refundPayment = null, bool customerBalancesCurrent = true, bool calculateLoyalty = false, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            return Receipt.Html.HtmlReceiptGenerator.Generate(profile, sale, productCategories, products, customer, store, staff, saleTime, style, logo, refundPayment, customerBalancesCurrent, calculateLoyalty, splitItems, peopleSplitPayments);
        }
        public static string OrderNumberHtml(int orderNumber, bool style = true)
        {
            return HtmlReceiptGenerator.OrderNumber(orderNumber, style);
        }

        /// <summary>
        /// Forces styled output, an empty logo and no refund, split items or people splits, then
        /// wraps the generated body through WrapHtmlReceipt with the profile. It takes store before
        /// staff, unlike Html.
        /// </summary>
        public static string HtmlWrapped(BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products, Customer customer, Store store, Staff staff, LocalDateTime currentTime, bool customerBalancesCurrent = true, bool calculateLoyalty = false)
        {
            return Receipt.Html.HtmlReceiptGenerator.WrapHtmlReceipt(profile, Receipt.Html.HtmlReceiptGenerator.Generate(profile, sale, productCategories, products, customer, store, staff, currentTime, true, string.Empty, null, customerBalancesCurrent, calculateLoyalty, null, null));
        }

        /// <summary>
        /// Same inputs as Html minus style, logo and loyalty options; refundPayment has no default
        /// here, so callers must pass it explicitly.
        /// </summary>
        public static byte[] Custom(IPrinterDataBuilder customReceiptGenerator, BusinessProfile profile, Sale sale, ProductCategory[] productCategories, Product[] products, Customer customer, Store store, Staff staff, LocalDateTime saleTime, Payment refundPayment, SplitItem[] splitItems = null, PeopleSplitPayment peopleSplitPayments = null)
        {
            return Receipt.Custom.CustomReceiptGenerator.Generate(customReceiptGenerator, profile, sale, productCategories, products, customer, store, staff, saleTime, refundPayment, splitItems, peopleSplitPayments);
        }

        /// <summary>
        /// Order-number slip rendered through the given builder.
        /// </summary>
        public static byte[] OrderNumberCustom(IPrinterDataBuilder dataBuilder, int orderNumber)
        {
            return CustomReceiptGenerator.GenerateOrderNumber(dataBuilder, orderNumber);
        }
    }
}

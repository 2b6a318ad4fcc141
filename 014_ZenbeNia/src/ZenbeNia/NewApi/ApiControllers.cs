/*
 * Relative controller paths appended to ApiClient's base address. For templates with numbered
 * placeholders, ApiClient.Create fills in the arguments after escaping each one.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Reports;

namespace ZenbeNia.NewApi
{
    public class ApiControllers
    {
        public const string Ping = "Ping";
        public const string EmailReceipt = "Sale/EmailReceipt";
        public const string EmailReceiptHtml = "Sale/EmailReceiptHtml";
        public const string CashDrawerStartingBalance = "CashDrawer/StartingBalance";
        public const string CashDrawerClosingBalance = "CashDrawer/ClosingBalance";
        public const string CashWithdrawal = "CashDrawer/CashWithdrawal";
        public const string PointInfo = "Generic/PointInfo";
        public const string StaffEvent = "Staff/Event";
        /// <summary>
        /// Both refund paths take saleId, then itemId. The customer variant adds customerId as the
        /// third argument.
        /// </summary>
        public const string RefundSingleItem = "Sale/RefundSingleItem?saleId={0}&itemId={1}";
        public const string RefundSingleItemCustomer = "Sale/RefundSingleItem?saleId={0}&itemId={1}&customerId={2}";
        public const string GetProductSaleCount = "Customer/GetProductSaleCount?customerId={0}&productId={1}";
        public const string CustomerProductSoldSummary = "Customer/GetProductSoldSummary?customerId={0}";
        public const string CustomerCurrentDetails = "Customer/CurrentDetails?customerId={0}&sales={1}";
        /// <summary>
        /// The argument becomes a path segment rather than a query value, and this path starts
        /// lowercase, unlike the others.
        /// </summary>
        public const string CustomerCard = "customer/card/{0}";
        public const string PayChargeAccount = "Customer/PayChargeAccount";
        public const string GiftcardPayment = "GiftCard/Payment";
        public const string TodayZTape = "Reports/TodayZTape";
        public const string RegisterZTape = "Reports/RegisterZTape?pointId={0}";
    }
}

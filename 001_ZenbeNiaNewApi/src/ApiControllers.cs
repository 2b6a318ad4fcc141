/*
 * Route templates relative to ApiClient's base address, passed to ApiClient.CreateApiClient;
 * placeholders such as {0} are filled in order by its constructor with escaped values.
 */
namespace ZenbeNia.NewApi {
      public class ApiControllers {
            public const string Ping = "Ping";
            public const string EmailReceipt = "Sale/EmailReceipt";
	    public const string EmailReceiptHtml = "Sale/EmailReceiptHtml";
            public const string CashDrawerStartingBalance = "CashDrawer/StartingBalance";
            public const string CashDrawerClosingBalance = "CashDrawer/ClosingBalance";
            public const string CashWithdrawal = "CashDrawer/CashWithdrawal";
            public const string PointInfo = "Generic/PointInfo";
            public const string StaffEvent = "Staff/Event";
            /// <summary>
            /// Takes the sale id then the item id; the Customer variant adds a customer id as a
            /// third value.
            /// </summary>
            public const string RefundSingleItem = "Sale/RefundSingleItem?saleId={0}&itemId={1}";
	    public const string RefundSingleItemCustomer = "Sale/RefundSingleItem?saleId={0}&itemId={1}&customerId={2}";
            public const string GetProductSaleCount = "Customer/GetProductSaleCount?customerId={0}&productId={1}";
            public const string PayChargeAccount = "Customer/PayChargeAccount";
            public const string GiftcardPayment = "GiftCard/Payment";
            public const string TodayZTape = "Reports/TodayZTape";
            /// <summary>
            /// Needs one value, the point id; routes without placeholders take none.
            /// </summary>
            public const string RegisterZTape = "Reports/RegisterZTape?pointId={0}";
      }
}

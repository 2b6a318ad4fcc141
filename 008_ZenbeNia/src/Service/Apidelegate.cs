/*
 * Thin synchronous wrappers over ApiClient. Each one builds a client for a fixed route, passes any
 * ids separately as arguments, and performs a GET or POST that returns the typed result.
 * Exceptions from the client pass straight to the caller.
 */
#region Using Directives

using System;
using ZenbeNia.NewApi;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.CashDrawer;
using ZenbeNia.Public.Model.Customers;
using ZenbeNia.Public.Model.Payments;
using ZenbeNia.Public.Model.Reports;
using ZenbeNia.Public.Model.Sales;

#endregion

namespace ZenbeNia.Service
{
    public static class ApiDelegate
    {
        public static string Ping()
        {
            return ApiClient.CreateApiClient("Ping").Get<string>();
        }

        public static ClosingBalanceResult CashDrawerClosingBalance(ClosingBalance closingBalance)
        {
            return ApiClient.CreateApiClient("CashDrawer/ClosingBalance").Post<ClosingBalance, ClosingBalanceResult>(closingBalance);
        }

        public static ZTapeReport TodayZTape()
        {
            return ApiClient.CreateApiClient("Reports/TodayZTape").Get<ZTapeReport>();
        }

        public static ZTapeReport RegisterZTape(Guid registerId)
        {
            // The register's Guid goes in as the pointId query argument.
            return ApiClient.CreateApiClient("Reports/RegisterZTape?pointId={0}", registerId).Get<ZTapeReport>();
        }   

        public static void RefundSingleItem(long saleId, long itemId)
        {
            // The string result is discarded; only the request's effect matters.
            ApiClient.CreateApiClient("Sale/RefundSingleItem?saleId={0}&itemId={1}", saleId, itemId).Get<string>();
        }

        public static void RefundSingleItem(long saleId, long itemId, int customerId)
        {
            // This overload adds the customer id as a third query argument.
            ApiClient.CreateApiClient("Sale/RefundSingleItem?saleId={0}&itemId={1}&customerId={2}", saleId, itemId, customerId)
                     .Get<string>();
        }

        public static int QueryEveryXFree(int customerId, int productId)
        {
            // Returns the server's sale count for this customer and product as an int.
            return ApiClient.CreateApiClient("Customer/GetProductSaleCount?customerId={0}&productId={1}", customerId, productId)
                            .Get<int>();
        }
    }
}

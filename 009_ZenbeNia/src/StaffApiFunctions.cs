/*
 * Staff-side XML API calls: posting a sale, recalling a sale, reading a product's stock count and
 * logging a staff member out, plus a string Contains that takes a comparison mode. PostSale builds
 * a form body of parallel array fields, one set per item and one set per payment, and then adds
 * sale-level fields. It posts to SaleEdit when the sale already has an ID, otherwise to
 * SaleComplete, and reads the new ID from the reply. Each call throws ApiException when the
 * response reports an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using System.Xml;
using ZenbeNia;
using ZenbeNia.Api;

namespace ZenbeNia
{
    internal static class Extensions
    {
        /// <summary>
        /// String extension
        /// </summary>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // Case and culture rules come from comp, and IndexOf returns -1 when toCheck is not
            // found. A null toCheck throws ArgumentNullException.
            return source.IndexOf(toCheck, comp) >= 0;
        }
    }

    public static class StaffApiFunctions
    {
        /// <summary>
        /// A sale with more than 200 items is refused before any request is built. Each item
        /// appends the same eight array fields in the same order, even when a value is empty, so
        /// the nth product_id lines up with the nth quantity, price, discount, type and notes.
        /// </summary>
        public static int PostSale(string accessKey, int? staffId, Sale sale)
        {
            StringBuilder postData = new StringBuilder();

            if (sale.Items != null && sale.Items.Count > 200)
                throw new ApiException("Sale has too many items", ApiResponse.ApiError.TooManyItems);

            foreach (SaleItem saleItem in sale.Items)
            {
                postData.Append("&product_id[]=");
                postData.Append(Uri.EscapeDataString(saleItem.ProductID.ToString()));

                postData.Append("&staff_id[]=");
                // An item without its own staff member sends -1.
                postData.Append(Uri.EscapeDataString((saleItem.StaffId ?? -1).ToString()));

                postData.Append("&settings[]=");
                postData.Append(Uri.EscapeDataString(saleItem.Settings.ToString()));

                postData.Append("&product_quantity[]=");
                postData.Append(Convert.ToString(saleItem.Quantity, CultureInfo.InvariantCulture));

                postData.Append("&product_price[]=");
                // Quantity and price are formatted with the invariant culture and are not escaped,
                // so the decimal separator is always a dot.
                postData.Append(Convert.ToString(saleItem.PriceWithOptions, CultureInfo.InvariantCulture));

                postData.Append("&product_discount[]=");
                postData.Append(Uri.EscapeDataString(saleItem.DiscountString));

                postData.Append("&product_type[]=");
                // Selected types are joined with newlines into one escaped value. With none, the
                // field is still sent empty so the arrays stay aligned.
                if (saleItem.SelectedTypes != null && saleItem.SelectedTypes.Count > 0)
                    postData.Append(Uri.EscapeDataString(string.Join(Environment.NewLine, saleItem.SelectedTypes.Select(st => st.Data))));

                postData.Append("&item_notes[]=");
                if (!string.IsNullOrEmpty(saleItem.Notes))
                    postData.Append(Uri.EscapeDataString(saleItem.Notes));

            }

            decimal cashOut = 0.00M;

            foreach (Payment payment in sale.Payments)
            {
                // A payment whose type is exactly "cashout" (case-sensitive) is not posted as a
                // payment. Its amount goes into the single cashout field instead, and if there are
                // several, only the last amount is kept.
                if (payment.Type == "cashout")
                {
                    cashOut = payment.Amount;
                    continue;
                }
                postData.Append("&payment_type[]=");
                postData.Append(Uri.EscapeDataString(payment.Type.ToLower()));

                postData.Append("&payment_amount[]=");
                postData.Append(Uri.EscapeDataString(payment.Amount.ToString(CultureInfo.InvariantCulture)));

                postData.Append("&payment_amount_change[]=");
                postData.Append(Uri.EscapeDataString(payment.Change.ToString(CultureInfo.InvariantCulture)));
                postData.Append("&payment_loyalty_id[]=" + payment.LoyaltyCustomerID);
                // The loyalty subtract flag is sent as 1 or 0.
                postData.Append("&payment_loyalty_subtract[]=" + (payment.SubtractLoyaltyAmount ? "1" : "0"));
                postData.Append("&payment_giftvoucher_code[]=" + payment.GiftVoucherCode);
            }

            // Runs before RecallId is read, so whatever it sets is the value posted.
            sale.EnsureRecalId();

            postData.Append("&recallid=" + sale.RecallId);

            postData.Append("&store=" + Settings.StoreID);

            // change is always posted as 0; each payment's change travels in its own
            // payment_amount_change field.
            postData.Append("&change=0");
            postData.Append("&cashout=" + Uri.EscapeDataString(cashOut.ToString(CultureInfo.InvariantCulture)));

            postData.Append("&employer=" + Settings.AccountID);

            postData.Append("&completed=" + (sale.Completed ? "1" : "0"));
            // The sale's own machine name and point ID take precedence; when either is null or
            // empty, the value from Settings is used.
            postData.Append("&machinename=" + Uri.EscapeDataString(String.IsNullOrEmpty(sale.MachineName) ? Settings.MachineName : sale.MachineName));
            postData.Append("&discount_percent=" + sale.DiscountPercent);
            postData.Append("&point_id=" + (string.IsNullOrEmpty(sale.PointId)? Settings.PointId : sale.PointId));

            // A temporary table's ID is sent only when the sale is completed and sits on a
            // temporary table.
            if (sale.Completed && sale.Table != null && sale.Table.Type == Table.TableType.Temp)
                postData.Append("&temp-table-id=" + sale.Table.ID);

            // A sale with an ID is posted as an edit of that sale; the same test picks SaleEdit
            // below.
            if (sale.ID.HasValue)
                postData.Append("&sales_id=" + sale.ID.Value);

            if (sale.GuestCount.HasValue)
            {
                postData.Append("&guests=" + sale.GuestCount.Value);
            }

            if (sale.CustomerId.HasValue)
            {
                postData.Append("&customerid=" + sale.CustomerId.Value);
            }

            if (!string.IsNullOrEmpty(sale.Notes))
            {
                postData.Append("&notes=" + Uri.EscapeDataString(sale.Notes));
            }


            var request = ApiRequest.Create(sale.ID.HasValue
                ? ApiRequest.ApiAction.SaleEdit
                : ApiRequest.ApiAction.SaleComplete);

            // Allows 60000 ms, i.e. 60 seconds, for the request.
            request.Request.Timeout = 60000;
            request.PostStringWithStaffId(postData.ToString(), accessKey, staffId);

            ApiResponse postSaleResponse = request.GetResponse();

            if (postSaleResponse.Error != ApiResponse.ApiError.NoError)
                throw new ApiException("CompleteSale error", postSaleResponse.Error);

            int id = _getResponseID(postSaleResponse);

            // -1 comes from _getResponseID when no usable ID element was found, and is turned into
            // an error.
            if (id == -1)
                throw new ApiException("CompleteSale  did not receive an ID");

            return id;
        }

        /// <summary>
        /// Scans only the direct children of the response's first element and returns the first one
        /// named "ID" whose text parses as an integer. Returns -1 when none does.
        /// </summary>
        private static int _getResponseID(ApiResponse response)
        {
            foreach (XmlNode childNode in response.XmlResponse.FirstChild)
            {
                int parsedId;
                //Look for the tag 'ID' which contains the id number
                if (childNode.Name == "ID" && int.TryParse(childNode.InnerText, out parsedId))
                    return parsedId;
            }

            return -1;
        }

        /// <summary>
        /// Posts the sale id, plus options2=1 when the Options2 flag is set, and builds a Sale from
        /// the whole response XML together with the given products list.
        /// </summary>
        public static Sale RecallSale(string accessKey, int? staffId, long id, List<Product> products)
        {
            ApiRequest recallSaleRequest = ApiRequest.Create(ApiRequest.ApiAction.SaleRecall);

            string postData = "&id=" + id;
            if (BusinessProfile.Settings.HasFlag(BusinessSettings.Options2))
                postData += "&options2=1";

            recallSaleRequest.PostStringWithStaffId(postData, accessKey, staffId);

            ApiResponse recallResult = recallSaleRequest.GetResponse();

            if (recallResult.Error != ApiResponse.ApiError.NoError)
                throw new ApiException("RecallSale failed.", recallResult.Error);

            return new Sale(recallResult.XmlResponse, products);
        }

        /// <summary>
        /// How many of the product (by code) are in stock, as the XML API counts them, and whether its stock is
        /// tracked; an admin key asks for the account.
        /// </summary>
        public static GetCountResult GetProductQuantity(string accessKey, string userId, bool adminMode, string code)
        {
            // In admin mode no staff ID is sent. Otherwise userId is parsed, and a non-numeric
            // userId also sends none. A null code is posted as an empty string.
            var request = ApiRequest.Create(ApiRequest.ApiAction.GetProductQuantity)
                .PostString("&code=" + Uri.EscapeDataString(code ?? string.Empty), accessKey, adminMode ? null : int.TryParse(userId, out var id) ? id : (int?)null);
            var response = request.GetResponse();
            if (response.Error != ApiResponse.ApiError.NoError)
                throw new ApiException("GetProductQuantity failed.", response.Error);
            // TrackStockCount is true only when the property is exactly "1".
            return new GetCountResult
            {
                CountString = response.GetResponseProperty("CountString"),
                TrackStockCount = response.GetResponseProperty("TrackStockCount") == "1",
            };
        }

        public static XmlNode LogOut(string accessKey, int staffId, bool overview)
        {
            var request = ApiRequest.Create(ApiRequest.ApiAction.StaffLogout);
            // Builds the whole form body itself. With overview set, it adds the overview and
            // category_overview flags.
            request.PostString("accesskey=" + Uri.EscapeDataString(accessKey) + "&userid=" + staffId +
                "&employer=" + Settings.AccountID + (overview ? "&overview=1&category_overview=1" : string.Empty));

            var response = request.GetResponse();
            if (response.Error != ApiResponse.ApiError.NoError)
                throw new ApiException("Log out failed.", response.Error);

            // The caller receives the response's first element and reads the rest of the reply
            // from it.
            return response.XmlResponse.FirstChild;
        }
    }
}

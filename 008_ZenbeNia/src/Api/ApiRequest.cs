using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;

namespace ZenbeNia.Api
{
    /// <summary>
    /// One call of the XML API: a form post to Settings.ApiUrl with the action in the query string.
    /// </summary>
    public class ApiRequest
    {
        public enum ApiAction
        {
            AddProduct, GetProducts, GetProfile, GetCustomers, RefundSale, ProductSalesite, items_data__gift_card_create,
            StaffLogin, StaffQuickLogin, StaffLogout, SaleRecall, SaleEdit, SaleComplete, GiftCardLookup, StoreLogin,
            GetAppointments, ModifyAppointment, DeleteAppointment, GetProductQuantity,
            // the back office's calls (AdminScreen and its editors)
            UpdateProduct, DeleteProduct, UploadProductPicture, RemoveProductPicture, AddCategory, UpdateCategory, DeleteCategory,
            AddSupplier, UpdateSupplier, DeleteSupplier, AddDiscount, UpdateDiscount, DeleteDiscount, GetGiftCards, DeleteGiftCard,
            LoadStaff, GetTables, SetTables, DeleteTable, AddTable, LogOut
        }

        private byte[] _post = new byte[0];

        protected ApiRequest(ApiAction action)
        {
            Request = (HttpWebRequest)WebRequest.Create(Settings.ApiUrl + "?action=" + action);
            Request.Method = "POST";
            Request.ContentType = "application/x-www-form-urlencoded";
            Request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        }

        public HttpWebRequest Request { get; }

        public static ApiRequest Create(ApiAction action) => new ApiRequest(action);

        public ApiRequest PostString(string postData)
        {
            _post = Encoding.UTF8.GetBytes(postData ?? string.Empty);
            return this;
        }

        /// <summary>
        /// A multipart form post, for fields that carry a file.
        /// </summary>
        internal ApiRequest PostMultipart(params PostData[] fields)
        {
            _post = PostData.GenerateMultiFormData(fields);
            Request.ContentType = "multipart/form-data; boundary=" + PostData.Boundary;
            return this;
        }

        /// <summary>
        /// With a staff ID, userid carries the staff member and employer the account; without one, userid carries
        /// the account.
        /// </summary>
        public ApiRequest PostString(string postData, string accessKey, int? staffId) =>
            staffId.HasValue ? PostStringWithStaffId(postData, accessKey, staffId.Value)
                : PostString("accesskey=" + Uri.EscapeDataString(accessKey ?? string.Empty) + "&userid=" + Settings.AccountID + postData);

        public ApiRequest PostStringWithStaffId(string postData, string accessKey, int? staffId) =>
            PostString("accesskey=" + Uri.EscapeDataString(accessKey ?? string.Empty) + "&userid=" + staffId + "&employer=" + Settings.AccountID + postData);

        /// <summary>
        /// A failed connection gives API_UNREACHABLE; an HTTP error reply is still read, as the API puts its error
        /// in the body.
        /// </summary>
        public ApiResponse GetResponse()
        {
            try
            {
                Request.ContentLength = _post.Length;
                using (var stream = Request.GetRequestStream())
                    stream.Write(_post, 0, _post.Length);
                using (var response = Request.GetResponse())
                    return ApiResponse.Read(response);
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (ex.Response)
                    return ApiResponse.Read(ex.Response);
            }
            catch (WebException)
            {
                return new ApiResponse(ApiResponse.ApiError.API_UNREACHABLE);
            }
        }

        /// <summary>
        /// Lets HttpWebRequest accept the loose response headers of the API where the runtime still keeps that
        /// switch in its network settings; true when the switch was found and set.
        /// </summary>
        public static bool SetAllowUnsafeHeaderParsing20()
        {
            var settingsType = Type.GetType("System.Net.Configuration.SettingsSectionInternal, System");
            var section = settingsType?.GetProperty("Section", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null, null);
            var field = settingsType?.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
            if (section == null || field == null)
                return false;
            field.SetValue(section, true);
            return true;
        }
    }

    /// <summary>
    /// An ApiRequest sent on a worker thread; ResponseAvailable reports the reply or the exception.
    /// </summary>
    public class ApiRequestAsync : ApiRequest
    {
        private ApiRequestAsync(ApiAction action) : base(action)
        {
        }

        public static new ApiRequestAsync Create(ApiAction action) => new ApiRequestAsync(action);

        public ApiResponseAsync GetResponseAsync(string postData) => new ApiResponseAsync(PostString(postData));
    }
}

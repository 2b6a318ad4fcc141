using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

namespace ZenbeNia.Api
{
    /// <summary>
    /// The XML reply of the API: one root element whose children are the returned properties; an Error child
    /// names the failure, by name or by number.
    /// </summary>
    public class ApiResponse
    {
        public enum ApiError
        {
            NoError = 0, None = NoError, No_Error = NoError, OK = NoError,
            UnknownError = 1, API_UNREACHABLE, ApiUrlNotFound, INVALID_ACCESS_KEY, SALE_MAINTENANCE_LOCK, NO_SALE_TO_ADJUST,
            DATABASE_CHANGE_ERROR, TABLE_DATE_ERROR, TooManyItems, Gift_card_not_found, AccessKeyNotValid, CannotFindLoggedInAccountInCloud,
            OfflineMode, ServerMaintenance, SaleNotFound, InvalidProductReference, RateLimitExceeded, QueueTokenMismatch, InvalidAccessKey = INVALID_ACCESS_KEY
        }

        public delegate void XmlErrorHandler(ApiException ex);

        /// <summary>
        /// Raised when a reply is not readable XML.
        /// </summary>
        public static event XmlErrorHandler XmlError;

        public ApiResponse(ApiError error)
        {
            Error = error;
            XmlResponse = new XmlDocument();
        }

        public ApiError Error { get; private set; }
        public XmlDocument XmlResponse { get; private set; }

        internal static ApiResponse Read(WebResponse webResponse)
        {
            var response = new ApiResponse(ApiError.NoError);
            string text;
            using (var reader = new StreamReader(webResponse.GetResponseStream()))
                text = reader.ReadToEnd();
            try
            {
                response.XmlResponse.LoadXml(text);
            }
            catch (XmlException ex)
            {
                var apiException = new ApiException("Invalid XML response: " + ex.Message);
                XmlError?.Invoke(apiException);
                response.Error = ApiError.UnknownError;
                return response;
            }
            var error = response.XmlResponse.DocumentElement?["Error"]?.InnerText;
            if (!string.IsNullOrEmpty(error))
                response.Error = Enum.TryParse(error, true, out ApiError parsed) ? parsed : ApiError.UnknownError;
            return response;
        }

        public string GetResponseProperty(string name) => GetResponseProperty(XmlResponse, name);

        /// <summary>Throws the reply's error as an ApiException, its message saying which call failed.</summary>
        public void ThrowApiError(string message) => throw new ApiException(message, Error);

        /// <summary>
        /// The inner text of the named child of the root element; empty when it is missing.
        /// </summary>
        public static string GetResponseProperty(XmlDocument response, string name) =>
            response.DocumentElement?[name]?.InnerText ?? string.Empty;
    }

    /// <summary>
    /// The reply of an ApiRequestAsync; GetResponse sends the request on a worker thread and raises
    /// ResponseAvailable there.
    /// </summary>
    public class ApiResponseAsync
    {
        private readonly ApiRequest _request;

        public delegate void ResponseAvailableHandler(ApiResponseAsync response, Exception ex);

        public event ResponseAvailableHandler ResponseAvailable;

        public ApiResponseAsync(ApiRequest request)
        {
            _request = request;
        }

        public XmlDocument Response { get; private set; }
        public ApiResponse.ApiError Error { get; private set; }

        public void GetResponse()
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    var response = _request.GetResponse();
                    Response = response.XmlResponse;
                    Error = response.Error;
                    ResponseAvailable?.Invoke(this, response.Error == ApiResponse.ApiError.NoError ? null : new ApiException("Request failed", response.Error));
                }
                catch (Exception ex)
                {
                    ResponseAvailable?.Invoke(this, ex);
                }
            });
        }
    }
}

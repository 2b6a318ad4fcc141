/*
 * Sends terminal operations to a Jalrera HTTPS API as JSON and turns the replies into typed
 * response objects. Each operation builds a session URL from an id and an operation name, then
 * calls Post or Get. Those helpers apply the configured timeout, log the request and reply at
 * debug level, check the status through EnsureSuccessfulResponse and deserialize the body. Errors
 * are logged and rethrown. Settlement, Logon and Rki each get a fresh GUID session, while the
 * other calls use the caller's transaction id.
 */
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Jalrera.Model;
using ZenbeNia.Eftpos.Jalrera.Model.Request;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using PurchaseResponse = ZenbeNia.Eftpos.Jalrera.Model.Response.PurchaseResponse;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Eftpos.Jalrera
{
    using System;
    using System.Net.Http;
    using System.Text;
    using System.Threading.Tasks;
    using Public.AppLogic.Payments;

    internal class JalreraApiClient
    {
        /// <summary>
        /// Loopback address; BuildUrl puts it in the URL whenever IsOnDevice is true.
        /// </summary>
        const string OnDeviceIp = "127.0.0.1";

        readonly string _host;
        readonly int _port;
        readonly int _timeoutDuration;
        readonly ILogger _logger = LogManager.Get<JalreraApiClient>();

        public JalreraApiClient(JalreraSettings jalreraSettings)
        {
            _host = jalreraSettings.Host;
            _timeoutDuration = jalreraSettings.TimeoutDuration;
            _port = jalreraSettings.Port;
        }
        public JalreraApiClient(string host, int port, int timeoutDuration)
        {
            _host = host;
            _port = port;
            _timeoutDuration = timeoutDuration;
        }

        /// <summary>
        /// True for a null or empty host as well as for the loopback address, so an unset host
        /// still targets the local device.
        /// </summary>
        public bool IsOnDevice => string.IsNullOrEmpty(_host) || _host == OnDeviceIp;

        /// <summary>
        /// The transaction id becomes the session path segment, so QueryTransaction, Cancel and
        /// SignatureResponse reach this purchase by passing the same id.
        /// </summary>
        public async Task<PurchaseResponse> Purchase(object request, string transactionId)
        {
            var url = BuildUrl(transactionId, TransactionType.Transaction);
            return await Post<PurchaseResponse>(url, request);
        }

        public async Task<QueryTransactionResponse> QueryTransaction(string transactionId)
        {
            var url = BuildUrl(transactionId, TransactionType.QueryTransaction);
            return await Get<QueryTransactionResponse>(url);
        }

        public async Task<SettlementResponse> Settlement(SettlementRequest request)
        {
            var url = BuildUrl(Guid.NewGuid().ToString(), TransactionType.Settlement);
            return await Post<SettlementResponse>(url, request);
        }

        internal async Task Cancel(string transactionId)
        {
            var url = BuildUrl(transactionId, TransactionType.CancelTransaction);
            // Posts with no body; the reply is deserialized into object and discarded, so only a
            // failure status has any effect.
            await Post<object>(url, null);
        }

        internal async Task SignatureResponse(string transactionId, bool accepted)
        {
            var url = BuildUrl(transactionId, TransactionType.ApproveSignature);
            // Sends the decision as JSON, with Data "1" for accepted and "0" for declined.
            await Post<object>(url, new { Data = accepted ? "1" : "0" });
        }

        public async Task<LogonResponse> Logon(LogonRequest request)
        {
            var url = BuildUrl(Guid.NewGuid().ToString(), TransactionType.Logon);
            return await Post<LogonResponse>(url, request);
        }

        internal async Task<RkiResponse> Rki(string username, string password)
        {
            // Passes the path segment as a literal, so it keeps its mixed case instead of being
            // lowercased the way the enum overload does.
            var url = BuildUrl(Guid.NewGuid().ToString(), "remoteKeyInjection");
            // logRequestBody false keeps the reseller logon id and passcode out of the debug log.
            return await Post<RkiResponse>(url, new RkiRequest { ResellerLogonId = username, ResellerLogonPasscode = password }, logRequestBody: false);
        }

        internal static HttpClientHandler CreateInsecureHandler()
        {
            return new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = (httpRequestMessage, cert, cetChain, policyErrors) => true
            };
        }

        async Task<T> Post<T>(string url, object data, bool logRequestBody = true)
        {
            try
            {
                var client = new HttpClient(CreateInsecureHandler());
                client.Timeout = TimeSpan.FromSeconds(_timeoutDuration);

                // When data is null this is the text "null"; it is used only for logging, because
                // no content is sent.
                var jsonContent = JsonConvert.SerializeObject(data);
                var content = data == null
                    ? null
                    : new StringContent(jsonContent, UTF8Encoding.UTF8, "application/json");

                if (data != null)
                {
                    // Clearing CharSet drops the charset parameter that StringContent adds, so the
                    // header is plain application/json.
                    content.Headers.ContentType.CharSet = "";
                }

                Log("REQUEST", url, logRequestBody ? jsonContent : null);

                var response = await client.PostAsync(url, content);
                // Throws on any non-success status, so the body below is deserialized as T only
                // for successful replies.
                await EnsureSuccessfulResponse(response);

                var responseContent = await response.Content.ReadAsStringAsync();
                Log("RESPONSE", url, responseContent);

                return JsonConvert.DeserializeObject<T>(responseContent);
            }
            catch (Exception e)
            {
                _logger.Exception("POST Error", e);
                throw;
            }
        }

        async Task<T> Get<T>(string url)
        {
            try
            {
                var client = new HttpClient(CreateInsecureHandler());
                client.Timeout = TimeSpan.FromSeconds(_timeoutDuration);

                Log("REQUEST", url);

                var response = await client.GetAsync(url);
                await EnsureSuccessfulResponse(response);

                var responseContent = await response.Content.ReadAsStringAsync();
                Log("RESPONSE", url, responseContent);

                return JsonConvert.DeserializeObject<T>(responseContent);
            }
            catch (Exception e)
            {
                _logger.Exception("POST Error", e);
                throw;
            }
        }

        /// <summary>
        /// The ": body" suffix is left off when the body is null or empty, as for GET requests and
        /// for requests with body logging turned off.
        /// </summary>
        void Log(string logType, string url, string jsonContent = null)
        {
            if (string.IsNullOrEmpty(jsonContent))
            {
                _logger.Debug(logType + " " + url);
                return;
            }

            _logger.Debug(logType + " " + url + ": " + jsonContent);
        }

        /// <summary>
        /// Prefers a structured error body. When it parses with a Response object, that object's
        /// code and message become the JalreraException. Otherwise the numeric HTTP status and the
        /// reason phrase are used, flagged true. For example, a 503 whose body has no Response
        /// object gives code "503". A body that is not valid JSON falls through to the last catch.
        /// </summary>
        async Task EnsureSuccessfulResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
                return;

            try
            {
                var errorResponse =
                    JsonConvert.DeserializeObject<ErrorResponse>(await response.Content.ReadAsStringAsync());

                if (errorResponse?.Response != null)
                {
                    throw new JalreraException(errorResponse.Response.StatusCode, errorResponse.Response.ErrorMessage);
                }

                throw new JalreraException(((int)response.StatusCode).ToString(), response.ReasonPhrase, true);
            }
            catch (JalreraException)
            {
                throw;
            }
            catch (HttpRequestException e)
            {
                _logger.Exception(
                    $"Failed to get response with error {response.StatusCode}", e);
                throw new JalreraException(((int)response.StatusCode).ToString(), e.Message, true);
            }
            catch (Exception e)
            {
                _logger.Exception(
                    $"Failed to handle other response with error {response.StatusCode}", e);
                throw new CloudPaymentException(e.Message, e, canRetry: true);
            }
        }

        /// <summary>
        /// The segment is the enum name lowercased, e.g. QueryTransaction becomes querytransaction.
        /// </summary>
        string BuildUrl(string sessionId, TransactionType transactionType)
        {
            return BuildUrl(sessionId, transactionType.ToString().ToLowerInvariant());
        }

        string BuildUrl(string sessionId, string transactionType)
        {
            return $"https://{(IsOnDevice ? OnDeviceIp : _host)}:{_port}/v1/sessions/{sessionId}/{transactionType}";
        }
    }
}

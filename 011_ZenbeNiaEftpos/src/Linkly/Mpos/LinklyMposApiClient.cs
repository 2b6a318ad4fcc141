/*
 * HTTP client for a local payment REST service. Each operation builds a session URL from the
 * configured scheme, host and port, posts or gets JSON with Newtonsoft, logs the bodies, and
 * deserialises the reply. A status code that is not a success becomes an exception carrying that
 * code. Transaction and Refund post to the caller's session, TransactionStatus reads the same
 * session back with GET, and settlement, reprint and logon each use a new random session id. Every
 * call creates a new HttpClient with a five-minute timeout.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Eftpos.Jalrera;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments;

namespace ZenbeNia.Eftpos.Linkly.Mpos
{
    internal class LinklyMposApiClient
    {
        private readonly ILogger _logger = LogManager.Get<LinklyMposApiClient>();
        private readonly LinklyMposSettings _linklySettings;

        public LinklyMposApiClient(LinklyMposSettings linklySettings)
        {
            _linklySettings = linklySettings;
        }

        public async Task<TransactionResponse> Refund(RefundRequest request, string sessionId)
        {
            // Uses the same transaction endpoint as Transaction; only the posted body differs.
            string url = BuildUrl(sessionId, "transaction");
            return await Post<TransactionResponse>(url, request);
        }

        public async Task<TransactionResponse> Transaction(TransactionRequest request, string sessionId)
        {
            string url = BuildUrl(sessionId, "transaction");
            return await Post<TransactionResponse>(url, request);
        }

        internal async Task<TransactionResponse> TransactionStatus(string sessionId)
        {
            string url = BuildUrl(sessionId, "transaction");
            // Reads the same URL the transaction was posted to, so the caller must pass that
            // transaction's session id.
            return await Get<TransactionResponse>(url);
        }

        internal async Task<SettlementResponse> Settlement()
        {
            // A new GUID gives each settlement a session of its own.
            string url = BuildUrl(Guid.NewGuid().ToString(), "settlement");
            return await Post<SettlementResponse>(url, new
            {
                merchantId = "00",
                storeId = "00",
                transactionType = "S",
                application = "9"
            });
        }

        internal async Task<TransactionResponse> ReprintReceipt()
        {
            // Throws before any request is sent, so the caller gets a CloudPaymentException
            // instead of an HTTP failure.
            if(string.IsNullOrEmpty(_linklySettings.LastTransactionId))
            {
                throw new CloudPaymentException("No transaction to reprint.");
            }

            string url = BuildUrl(Guid.NewGuid().ToString(), "reprintreceipt");
            return await Post<TransactionResponse>(url, new
            {
                by = "1",
                application = "9",
            });
        }

        internal async Task<TransactionResponse> Logon()
        {
            string url = BuildUrl(Guid.NewGuid().ToString(), "logon");
            return await Post<TransactionResponse>(url, new
            {
                logonType = " ",
                application = "9",
            });
        }

        private async Task<T> Post<T>(string url, object data)
        {
            HttpClient client = CreateHttpClient();
            client.Timeout = TimeSpan.FromMinutes(5);

            string dataJson = JsonConvert.SerializeObject(data);
            Log("REQUEST", url, dataJson);
            var content = new StringContent(dataJson, Encoding.UTF8, "application/json");
            HttpResponseMessage response = await client.PostAsync(url, content);
            // Checked before the body is read, so a failed call throws without logging a response
            // body.
            EnsureSuccessfulResponse(url, response);
            string json = await response.Content.ReadAsStringAsync();
            Log("RESPONSE", url, json);
            return JsonConvert.DeserializeObject<T>(json);
        }

        private HttpClient CreateHttpClient()
        {
            if (_linklySettings.Https)
            {
                return new HttpClient(JalreraApiClient.CreateInsecureHandler());
            }

            return new HttpClient();
        }

        /// <summary>
        /// Unlike Post, this logs only the response, not the request.
        /// </summary>
        private async Task<T> Get<T>(string url)
        {
            HttpClient client = CreateHttpClient();
            client.Timeout = TimeSpan.FromMinutes(5);

            HttpResponseMessage response = await client.GetAsync(url);
            EnsureSuccessfulResponse(url, response);
            string json = await response.Content.ReadAsStringAsync();
            Log("RESPONSE", url, json);
            return JsonConvert.DeserializeObject<T>(json);
        }

        private void EnsureSuccessfulResponse(string url, HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                _logger.Debug($"{url} FAIL CODE {response.StatusCode}");
                throw new Exception(response.StatusCode.ToString());
            }
        }

        private void Log(string type, string url, string json)
        {
            _logger.Debug(type + " URL: " + url + " JSON: " + json);
        }

        private string BuildUrl(string sessionId, string transactionType)
        {
            string transport = _linklySettings.Https ? "https://" : "http://";
            return transport + (string.IsNullOrEmpty(_linklySettings.Host) ? "127.0.0.1" : _linklySettings.Host) + ":" + _linklySettings.Port + "/v1/sessions/" + sessionId + "/" + transactionType + "?async=false";
        }
    }
}

/*
 * Sends Linkly purchase requests over HTTP and turns the JSON reply into model objects. Purchase
 * builds a URL for each call from a fresh GUID session id and the stored host and port. Post then
 * serialises the request, posts it, throws on a non-success status and deserialises the body into
 * the requested type. BuildUrl reads host and port through LinklySettings on every call, so values
 * saved in the configure screen apply to the next request.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Linkly.Model;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Eftpos.Linkly
{
    internal class LinklyApiClient
    {
        private readonly LinklySettings _linklySettings;
        private readonly ILogger _logger = LogManager.Get<LinklyApiClient>();

        public LinklyApiClient(LinklySettings linklySettings)
        {
            _linklySettings = linklySettings;
        }

        public async Task<PurchaseResponse> Purchase(PurchaseRequest request)
        {
            // A new GUID for each purchase gives every call its own session segment in the URL.
            var requestId = System.Guid.NewGuid().ToString();
            var url = BuildUrl(requestId, TransactionType.Transaction);
            return await Post<PurchaseResponse>(url, request);
        }

        private async Task<T> Post<T>(string url, object data)
        {
            var client = new HttpClient();
            // A reply slower than 15 seconds ends the call with an exception instead of waiting
            // on.
            client.Timeout = System.TimeSpan.FromSeconds(15);
            var content = new StringContent(
                JsonConvert.SerializeObject(data),
                Encoding.UTF8,
                "application/json"
            );
            var response = await client.PostAsync(url, content);
            // The status is checked before the body is read, so an error reply is never
            // deserialised; the thrown message holds only the status code name.
            EnsureSuccessfulResponse(response);
            var body = await response.Content.ReadAsStringAsync();
            return JsonConvert.DeserializeObject<T>(body);
        }

        private void EnsureSuccessfulResponse(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                return;
            }
            throw new System.Exception(response.StatusCode.ToString());
        }

        private string BuildUrl(string sessionId, TransactionType transactionType)
        {
            var url =
                "http://"
                + (string.IsNullOrEmpty(_linklySettings.Host) ? "127.0.0.1" : _linklySettings.Host)
                + ":"
                + _linklySettings.Port
                + "/v1/sessions/"
                + sessionId
                + "/"
                + transactionType.ToString().ToLowerInvariant()
                + "?async=false";
            _logger.Info($"Requesting URL {url}");
            return url;
        }
    }

    public enum TransactionType
    {
        Transaction,
        Settlement,
        Logon,
        CancelTransaction
    }
}

/*
 * Sends purchase, refund, settlement and status requests to a Spice server as JSON over HTTP and
 * turns the replies into model objects. Each public method builds an absolute URL from the
 * configured server, or a localhost default, and then calls one of three private helpers. Each
 * helper creates a fresh HttpClient carrying POS-Name and POS-Version headers. A non-success
 * status throws before the body is read, so callers get either deserialized data or an exception.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Spice.Model;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Spice
{
    class SpiceApiClient
    {
        private readonly ILogger _logger = LogManager.Get<SpiceApiClient>();
        private readonly SpiceSettings _settings;
        private readonly ISystemSettings _systemSettings;

        public SpiceApiClient(SpiceSettings settings, ISystemSettings systemSettings)
        {
            _settings = settings;
            _systemSettings = systemSettings;
        }

        public async Task<PurchaseResponse> Purchase(StartPurchaseRequest request)
        {
            return await Post<PurchaseResponse>(GetUrl("/v1/purchase"), request);
        }

        public async Task<SettlementResponseData> Settlement(SettlementRequest request)
        {
            var uri = GetUrl("/v1/settlement");
            // Settlement replies arrive wrapped in a SpiceResponse envelope and only its Response
            // payload is returned, whereas Purchase and Refund deserialize the body directly into
            // their result type.
            var result = await Post<SpiceResponse<SettlementResponseData>>(uri, request);
            return result.Response;
        }

        public async Task<SettlementResponseData> SettlementEnquiry(SettlementRequest request)
        {
            var uri = GetUrl("/v1/settlement_enquiry");
            var result = await Post<SpiceResponse<SettlementResponseData>>(uri, request);
            return result.Response;
        }

        /// <summary>
        /// Uses the static GetUrl overload so a server other than the configured one can be probed;
        /// a null or empty server falls back to the localhost default, and the reply body is read
        /// and discarded.
        /// </summary>
        public async Task Ping(string server)
        {
            await Get(GetUrl(server, "/v1/ping"));
        }

        public async Task<PurchaseResponse> CheckPurchase(string posRefId)
        {
            var uri = GetUrl("/v1/purchase?posRefId="+posRefId);
            return await Get<PurchaseResponse>(uri);
        }

        public async Task<RefundResponse> CheckRefund(string posRefId)
        {
            var uri = GetUrl("/v1/refund?posRefId=" + posRefId);
            return await Get<RefundResponse>(uri);
        }

        public async Task<RefundResponse> Refund(RefundRequest request)
        {
            return await Post<RefundResponse>(GetUrl("/v1/refund"), request);
        }

        private async Task<T> Get<T>(Uri url)
        {
            _logger.Debug($"GET {url}");
            var client = new HttpClient
            {
                DefaultRequestHeaders = {
                    { "POS-Name", "ZenbeNia" },
                    { "POS-Version", _systemSettings.Version }
                }
            };
            var response = await client.GetAsync(url);
            EnsureSuccessfulResponse(response);
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }

        private async Task Get(Uri url)
        {
            _logger.Debug($"GET {url}");
            var client = new HttpClient
            {
                DefaultRequestHeaders = {
                    { "POS-Name", "ZenbeNia" },
                    { "POS-Version", _systemSettings.Version }
                }
            };
            var response = await client.GetAsync(url);
            EnsureSuccessfulResponse(response);
            await response.Content.ReadAsStringAsync();
        }

        private async Task<T> Post<T>(Uri url, object data)
        {
            _logger.Debug($"POST {url}");
            // POSTs get a 90 second timeout, while the GET helpers keep HttpClient's default
            // timeout.
            var client = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(90),
                DefaultRequestHeaders = {
                    { "POS-Name", "ZenbeNia" },
                    { "POS-Version", _systemSettings.Version }
                }
            };
            // The request object is serialized with Newtonsoft's default settings and sent as
            // UTF-8 JSON.
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
            var response = await client.PostAsync(url, content);
            EnsureSuccessfulResponse(response);
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }

        private Uri GetUrl(string path)
        {
            return new Uri(
                string.IsNullOrEmpty(_settings.Server)
                    ? new Uri("http://localhost:8282/")
                    : new Uri(_settings.Server), path);
        }

        private static Uri GetUrl(string server, string path)
        {
            return new Uri(
                string.IsNullOrEmpty(server)
                    ? new Uri("http://localhost:8282/")
                    : new Uri(server), path);
        }

        /// <summary>
        /// EnsureSuccessStatusCode throws HttpRequestException for any status outside 200-299, so a
        /// failed call never reaches deserialization.
        /// </summary>
        private void EnsureSuccessfulResponse(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
        }
    }
}

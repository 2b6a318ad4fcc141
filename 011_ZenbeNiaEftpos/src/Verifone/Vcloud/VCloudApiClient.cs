using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Verifone.Vcloud.Model;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;

namespace ZenbeNia.Eftpos.Verifone.Vcloud
{
    /// <summary>
    /// Client for the cloud terminal service: each call posts a JSON body stamped with this
    /// account as merchant and this device as register, and reads a JSON reply.
    /// </summary>
    internal class VCloudApiClient
    {
        private readonly VCloudSettings _settings;
        private readonly ISystemSettings _systemSettings;
        private readonly IUserSession _userSession;
        private readonly ILogger _logger = LogManager.Get<VCloudApiClient>();

        public VCloudApiClient(VCloudSettings settings, ISystemSettings systemSettings, ISyncService syncService, IUserSession userSession)
        {
            _settings = settings;
            _systemSettings = systemSettings;
            _userSession = userSession;
        }

        /// <summary>
        /// Pairs the terminal with this register; a result other than SUCCESS throws with the
        /// service's message.
        /// </summary>
        public async Task Pair(string serialNumber)
        {
            var result = await Post<PairingResponse>("pair", new PairingRequest { SerialNumber = serialNumber, MerchantName = _userSession.AccountUserName });
            if (result.Result != "SUCCESS")
            {
                throw new Exception(result.FinalMessage);
            }
        }

        public Task<PurchaseRefundResponse> Purchase(PurchaseRequest request) => Post<PurchaseRefundResponse>("purchase", request);

        public Task<PurchaseRefundResponse> Refund(RefundRequest request) => Post<PurchaseRefundResponse>("refund", request);

        private async Task<T> Post<T>(string function, RequestBase request) where T : ResponseBase
        {
            request.MerchantId = _userSession.AccountId.ToString();
            request.RegisterId = _systemSettings.DeviceId.ToString();

            var url = _settings.ApiUrl.TrimEnd('/') + "/" + function;
            var json = JsonConvert.SerializeObject(request);
            _logger.Debug("REQUEST " + url + ": " + json);

            using (var client = new HttpClient { Timeout = TimeSpan.FromMinutes(3) })
            {
                var response = await client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
                var content = await response.Content.ReadAsStringAsync();
                _logger.Debug("RESPONSE " + url + ": " + content);

                // An error status with a readable body is passed on as a result, so its final message
                // reaches the operator.
                var result = JsonConvert.DeserializeObject<T>(content);
                if (result == null)
                {
                    response.EnsureSuccessStatusCode();
                    throw new Exception("Empty response");
                }
                return result;
            }
        }
    }
}

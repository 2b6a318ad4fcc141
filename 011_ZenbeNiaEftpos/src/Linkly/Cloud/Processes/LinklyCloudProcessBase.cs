/*
 * Shared base for Linkly Cloud processes, built on the polling EFTPOS process flow.
 * InitiateTransaction first makes sure a bearer token is usable, refreshing it from the pairing
 * secret when the stored one is missing or past its expiry. It then shows a Connecting spinner and
 * hands the token to the subclass's StartTransaction. Session calls are sent with async=false, and
 * PollTransaction reports done at once. CloudPaymentException messages are shown with their HTTP
 * status appended.
 */
using System;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Payments;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal abstract class LinklyCloudProcessBase : PollingEftposProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly LinklyCloudSettings _settings;
        private readonly LinklyCloudApiClient _client;

        protected LinklyCloudProcessBase(IEftposPrompt prompt, ISystemSettings systemSettings, LinklyCloudSettings settings, LinklyCloudApiClient client) : base(prompt)
        {
            _systemSettings = systemSettings;
            _settings = settings;
            _client = client;
        }

        protected abstract Task<bool> StartTransaction(string token);

        protected override async Task<bool> InitiateTransaction()
        {
            // Example: a token saved at 10:00 with ExpirySeconds 3600 is refreshed by the first
            // process that starts after 11:00.
            if (_settings.TokenExpiry < DateTime.Now || string.IsNullOrEmpty(_settings.Token))
            {
                await RefreshToken();
            }

            // Checked again after the refresh, so StartTransaction never receives an empty token.
            if (string.IsNullOrEmpty(_settings.Token))
            {
                throw new CloudPaymentException("Invalid token", false);
            }

            ShowPrompt(PromptParameters.Spinner("Connecting"));

            return await StartTransaction(_settings.Token);
        }

        protected override string TranslateException(Exception ex)
        {
            if (ex is CloudPaymentException cpe)
            {
                // Example: a 401 shows as the message followed by "(Unauthorized)", because
                // HttpStatusCode formats as its name.
                return cpe.HttpErrorCode.HasValue ? $"{cpe.Message} ({cpe.HttpErrorCode})" : cpe.Message;
            }

            return base.TranslateException(ex);
        }
        
        private async Task RefreshToken()
        {
            Logger.Info("Refreshing token");

            try
            {
                if (string.IsNullOrEmpty(_settings.Secret))
                {
                    throw new CloudPaymentException("Linkly Cloud Eftpos is not paired.", false);
                }
                var request = new TokenRequest
                {
                    PosId = _systemSettings.DeviceId.ToString(),
                    PosName = "ZenbeNia",
                    PosVersion = _systemSettings.Version,
                    PosVendorId = "YOUR-POS-VENDOR-ID",
                    Secret = _settings.Secret,
                };
                // Sent without a bearer token; the secret in the body authenticates the request.
                TokenResponse response = await _client.TokenAsync(request);
                
                if (response == null || string.IsNullOrEmpty(response.Token))
                {
                    throw new CloudPaymentException("Invalid token request response.", true);
                }
                _settings.Token = response.Token;
                // The expiry uses local time, matching the DateTime.Now comparison in
                // InitiateTransaction.
                _settings.TokenExpiry = DateTime.Now.AddSeconds(response.ExpirySeconds);
            }
            catch (Exception e)
            {
                // Logged here, then rethrown to the caller.
                Logger.Exception("Failed to refresh token", e);
                throw;
            }
        }

        /// <summary>
        /// Returns true without further requests.
        /// </summary>
        protected override Task<bool> PollTransaction()
        {
            return Task<bool>.FromResult(true);
        }
    }
}

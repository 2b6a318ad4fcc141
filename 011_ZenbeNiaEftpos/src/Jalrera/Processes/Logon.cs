/*
 * Sends a logon request and shows the outcome. Success "1" shows an accepted prompt with the
 * accepted callback; any other value shows the response text with the declined callback. A null
 * response throws instead of prompting, and InitiateTransaction returns true once the response has
 * been handled.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Jalrera.Model.Request;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    internal class Logon : JalreraProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly ISystemSettings _systemSettings;
        private readonly Action _accepted;
        private readonly Action _declined;

        public Logon(JalreraApiClient apiClient, IEftposPrompt prompt,
            ISystemSettings systemSettings, Action accepted, Action declined) : base(prompt, apiClient)
        {
            _apiClient = apiClient;
            _systemSettings = systemSettings;
            _accepted = accepted;
            _declined = declined;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Performing Logon");

            var request = new LogonRequest();
            // Because of response?.Response, a null reply and a reply without Response data both
            // reach the throw in HandleResponse.
            var response = await _apiClient.Logon(request);

            HandleResponse(response?.Response);
            
            return true;
        }

        private void HandleResponse(MerchantResponseData response)
        {
            if (response == null)
            {
                throw new Exception("Response was empty.");
            }

            if (response.Success == "1")
            {
                ShowTemporaryPrompt("Accepted", _accepted, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text",
                    _declined,
                    _systemSettings.Values.FailedMessageDuration);
            }
        }
    }
}

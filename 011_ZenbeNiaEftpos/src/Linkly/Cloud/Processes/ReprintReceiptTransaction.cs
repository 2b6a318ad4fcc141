/*
 * Asks for a receipt reprint with a default request (ReprintType "1") under the inherited Id. It
 * then shows the reply's text as either an error prompt or an accepted prompt.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;
using System;
using System.Threading.Tasks;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal class ReprintReceiptTransaction : IdTransactionBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly LinklyCloudApiClient _client;

        public ReprintReceiptTransaction(IEftposPrompt prompt, ISystemSettings systemSettings, LinklyCloudSettings settings, LinklyCloudApiClient client) : base(prompt, systemSettings, settings, client)
        {
            _systemSettings = systemSettings;
            _client = client;
        }

        protected override async Task<bool> StartTransaction(string token)
        {
            // Receipt print request
            var request = new ReprintReceiptRequest();

            var response = await _client.ReprintReceiptAsync(request, Id, token);
            HandleResponse(response);
            // Returns true once the reply is handled; failures surface only as prompts or
            // exceptions.
            return true;
        }

        void HandleResponse(RequestReprintResponse response)
        {
            // A null envelope or a null inner Response both throw here, so a missing reply never
            // reaches the prompts.
            if (response?.Response == null) throw new Exception("Response was empty.");

            // Handle received message
            var message = $"{response.Response.ResponseText ?? "Blank Response Text"}".Trim();

            if (!response.Response.Success)
            {
                ShowTemporaryPrompt(PromptParameters.Error(message), _systemSettings.Values.FailedMessageDuration);
                return;
            }

            // On success the same trimmed text is shown for SuccessMessageDuration, and the empty
            // callback passes no follow-up action.
            ShowTemporaryPrompt(PromptParameters.Accepted(message, null), () => { }, _systemSettings.Values.SuccessMessageDuration);
        }
    }
}

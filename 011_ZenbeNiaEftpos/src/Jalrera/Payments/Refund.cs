/*
 * Sends a refund for one amount and reports acceptance through a parameterless callback. The flow
 * mirrors Purchase: build one request, await the reply, then show an accepted or failed prompt for
 * the configured duration.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Jalrera.Model.Request;

namespace ZenbeNia.Eftpos.Jalrera.Payments
{
    internal class Refund : JalreraPaymentBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly ISystemSettings _systemSettings;
        private readonly decimal _amount;
        private readonly Action _accepted;

        public Refund(JalreraApiClient apiClient,
            IEftposPrompt prompt,
            ISystemSettings systemSettings,
            decimal amount,
            Action accepted
            ) : base(prompt)
        {
            _apiClient = apiClient;
            _systemSettings = systemSettings;
            _amount = amount;
            _accepted = accepted;
        }
        
        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Starting");

            var request = new PurchaseRequest();
            // The refund reuses the purchase request type and the client's Purchase call, told
            // apart only by the code "R".
            request.TransactionType = "R";
            request.Amount = AmountHelpers.DecimalToAmount(_amount);

            var response = await _apiClient.Purchase(request);
            HandleResponse(response?.Response);
            return true;
        }

        private void HandleResponse(Model.PurchaseResponseData response)
        {
            if (response is null)
            {
                // An empty reply is raised as an error rather than treated as a decline.
                throw new Exception($"Response was empty.");
            }

            // Only the exact string "1" counts as accepted; any other value, including null, shows
            // the failure text.
            if (response.Success == "1")
            {
                // The callback takes no amount, so the refunded value the terminal reports is not
                // passed on.
                ShowTemporaryPrompt("Accepted", () => _accepted(), _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text",
                    _systemSettings.Values.FailedMessageDuration);
            }
        }

        /// <summary>
        /// Finishes at once because the reply was fully handled when the request was sent.
        /// </summary>
        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

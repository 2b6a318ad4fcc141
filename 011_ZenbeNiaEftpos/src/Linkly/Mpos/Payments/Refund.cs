/*
 * Sends one refund to the terminal and reports only success or failure to the caller. The request
 * carries the amount, a fixed TxnRef and, in the REF analysis field, the reference of the sale's
 * earlier card payment. Each refund uses a new random session id, so it is not recorded as the
 * last transaction and CheckStatus cannot look it up. It derives directly from
 * PollingEftposProcessBase, so no receipt is printed.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Payments
{   
    internal class Refund : PollingEftposProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly LinklyMposApiClient _apiClient;
        private readonly decimal _amount;
        private readonly string _reference;
        private readonly Action _accepted;

        public Refund(IEftposPrompt prompt, ISystemSettings systemSettings, LinklyMposApiClient apiClient, decimal amount, string reference, Action accepted)
            : base(prompt)
        {
            _systemSettings = systemSettings;
            _apiClient = apiClient;
            _amount = amount;
            _reference = reference;
            _accepted = accepted;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Starting Refund");
            RefundRequest request = new RefundRequest();
            request.Request.Amount = AmountHelpers.DecimalToAmount(_amount);
            request.Request.Reference = "123456";
            // A null reference from the caller is set as-is, leaving REF null.
            request.Request.PurchaseAnalysisData.REF = _reference;
            TransactionResponse response = await _apiClient.Refund(request, Guid.NewGuid().ToString());
            HandleResponse(response?.Response);
            return true;
        }

        private void HandleResponse(TransactionResponseData response)
        {
            if (response == null)
            {
                throw new Exception("Response was empty.");
            }

            if (response.Success)
            {
                // The accept callback is passed through unchanged; no amount or reference comes
                // back to the caller.
                ShowTemporaryPrompt("Accepted", _accepted, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text", _systemSettings.Values.FailedMessageDuration);
            }
        }

        protected override Task<bool> PollTransaction()
        {
            // The refund reply already holds the result, so nothing is polled.
            return Task.FromResult(true);
        }
    }
}

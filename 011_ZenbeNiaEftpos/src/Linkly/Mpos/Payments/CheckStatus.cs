/*
 * Asks the terminal for the outcome of the purchase whose id was stored before that purchase
 * started, and reports the outcome as if the purchase had just finished. InitiateTransaction makes
 * one status call and hands the reply to HandleResponse. HandleResponse either shows Accepted and
 * passes the purchase amount and REF reference to the accept callback, or shows the terminal's
 * text as a decline message. Unlike Purchase, it prints no receipt.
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
    internal class CheckStatus : PollingEftposProcessBase
    {
        private readonly LinklyMposApiClient _apiClient;
        private readonly IEftposPrompt _eftposPrompt;
        private readonly ISystemSettings _systemSettings;
        private readonly string _lastTransactionId;
        private readonly Action<decimal, string> _accepted;

        public CheckStatus(LinklyMposApiClient apiClient, IEftposPrompt eftposPrompt, ISystemSettings systemSettings, string lastTransactionId,
            Action<decimal, string> accepted)
            : base(eftposPrompt)
        {
            _apiClient = apiClient;
            _eftposPrompt = eftposPrompt;
            _systemSettings = systemSettings;
            _lastTransactionId = lastTransactionId;
            _accepted = accepted;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Starting");
            // The stored id is the only link to the earlier purchase; a reply with no body becomes
            // null here and is rejected in HandleResponse.
            TransactionResponse response = await _apiClient.TransactionStatus(_lastTransactionId);
            HandleResponse(response?.Response);
            return true;
        }

        private void HandleResponse(TransactionResponseData response)
        {
            if (response == null)
            {
                // A reply without a body throws instead of showing a decline, so a lost answer is
                // not shown as a refusal.
                throw new Exception("Response was empty.");
            }

            if (response.Success)
            {
                ShowTemporaryPrompt("Accepted", () => { _accepted.Invoke(AmountHelpers.AmountToDecimal(response.PurchaseAmount), response.AnalysisData.REF); }, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text", _systemSettings.Values.FailedMessageDuration);
            }
        }

        /// <summary>
        /// The status call already holds the final answer, so there is nothing to poll.
        /// </summary>
        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

/*
 * Runs one card purchase, with optional cash-out, on the terminal. InitiateTransaction builds the
 * request and waits for the terminal's single reply. HandleResponse then shows the result, hands
 * the accept callback to the prompt on success, and passes the reply to HandlePrintResult. The
 * session id passed in is the LastTransactionId stored just before, which ties this call to a
 * later CheckStatus.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Eftpos.Linkly.Mpos.Processes;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Payments
{
    internal class Purchase : LinklyMposProcess
    {
        private readonly LinklyMposApiClient _apiClient;
        private readonly ISystemSettings _systemSettings;
        private readonly decimal _amount;
        private readonly decimal _cash;
        private readonly string _sessionId;
        private readonly Action<decimal, string> _accepted;

        public Purchase(LinklyMposApiClient apiClient, IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager,
            LinklyMposSettings mposSettings, decimal amount, decimal cash, string sessionId, Action<decimal, string> accepted)
            : base(printerManager, prompt, mposSettings)
        {
            _apiClient = apiClient;
            _systemSettings = systemSettings;
            _amount = amount;
            _cash = cash;
            _sessionId = sessionId;
            _accepted = accepted;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Starting Purchase");
            TransactionRequest request = new TransactionRequest();
            // The sale and cash amounts are converted by DecimalToAmount into the integer
            // AmtPurchase and AmtCash fields; cash is sent even when it is zero.
            request.Request.Amount = AmountHelpers.DecimalToAmount(_amount);
            request.Request.Cash = AmountHelpers.DecimalToAmount(_cash);
            // TxnRef is the same fixed value for every purchase; the per-purchase id travels as
            // the session id instead.
            request.Request.Reference = "123456";
            TransactionResponse response = await _apiClient.Transaction(request, _sessionId);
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
                // The amount the terminal reports, not the requested one, is converted back and
                // passed with the REF analysis field to the accept callback.
                ShowTemporaryPrompt("Accepted", () => { _accepted.Invoke(AmountHelpers.AmountToDecimal(response.PurchaseAmount), response.AnalysisData.REF); }, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text", _systemSettings.Values.FailedMessageDuration);
            }
            // Printing runs after either outcome, so when local printing is on, declined
            // transactions also print their receipts.
            HandlePrintResult(response);
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

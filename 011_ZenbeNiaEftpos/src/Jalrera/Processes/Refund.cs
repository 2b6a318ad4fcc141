/*
 * Runs a refund as one blocking request: a PurchaseRequest of type "R" is sent with a fresh GUID,
 * and the reply is read directly. A "1" Success shows "Accepted" and then calls the caller's
 * parameterless callback. Anything else shows the terminal's text. Unlike the purchase processes,
 * the receipt in the reply is not used.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Jalrera.Model.Request;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    internal class Refund : PrintProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly ISystemSettings _systemSettings;

        private readonly decimal _amount;
        private readonly Action _accepted;
        private readonly string _transactionId;

        public Refund(JalreraApiClient apiClient, JalreraSettings jalreraSettings, IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, decimal amount, Action accepted) : base(prompt, printerManager, jalreraSettings, apiClient)
        {
            _apiClient = apiClient;
            _systemSettings = systemSettings;
            _amount = amount;
            _accepted = accepted;

            _transactionId = Guid.NewGuid().ToString();
        }

        protected override async Task<bool> InitiateTransaction()
        {
            // This uses the plain-text prompt overload, so no amount is shown.
            ShowPrompt("Starting");

            // A refund reuses the purchase body; only the "R" type marks it as a refund.
            var purchaseRequest = new PurchaseRequest()
            {
                TransactionType = "R",
                Amount = AmountHelpers.DecimalToAmount(_amount)
            };

            var purchaseResponse = await _apiClient.Purchase(purchaseRequest, _transactionId);

            // A null envelope makes HandleResponse throw "Response was empty.".
            HandleResponse(purchaseResponse?.Response);

            return true;
        }

        private void HandleResponse(PurchaseResponseData? response)
        {
            if(response == null)
            {
                throw new Exception("Response was empty.");
            }

            if(response.Transaction == null)
            {
                throw new Exception("Transaction was empty.");
            }

            if(response.Transaction.Success == "1")
            {
                // The callback is called once the success prompt has run its course, and it gets
                // no amounts from the reply.
                ShowTemporaryPrompt("Accepted", () =>
                {
                    _accepted.Invoke();
                }, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.Transaction.ResponseText ?? "Blank Response Text", _systemSettings.Values.FailedMessageDuration);
            }
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

/*
 * Recovers the outcome of the last transaction. It asks the session service for the transaction
 * stored under LastTransactionId. If that transaction succeeded, it shows an accepted prompt and
 * passes the amount and reference to the caller when the user responds or the prompt times out. A
 * 404 means the service has no such transaction, so the flag is cleared and nothing is reported.
 * Any other failure leaves LastTransactionSuccess unchanged.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Net;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Processes
{
    internal class CheckStatusTransaction : LinklyCloudProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly LinklyCloudSettings _settings;
        private readonly LinklyCloudApiClient _client;
        private Action<EftposAmount> _accepted;

        public CheckStatusTransaction(IEftposPrompt prompt, ISystemSettings systemSettings, LinklyCloudSettings settings, LinklyCloudApiClient client, Action<EftposAmount> accepted) : base(prompt, systemSettings, settings, client)
        {
            _systemSettings = systemSettings;
            _settings = settings;
            _client = client;
            _accepted = accepted;
        }

        protected override async Task<bool> StartTransaction(string token)
        {
            // Connect fires when the GET reply arrives, swapping the Connecting spinner for
            // Waiting For Response. A new handler is added each time StartTransaction runs on this
            // client.
            _client.Connect += () =>
            {
                ShowPrompt(PromptParameters.Spinner("Waiting For Response"));
            };
            try
            {
                var response = await _client.TransactionStatus(_settings.LastTransactionId, _settings.Token);
                // HandleResponse runs first, so a null response throws and the success flag below
                // is not set.
                HandleResponse(response?.Response);
                _settings.LastTransactionSuccess = true;
            }
            catch (CloudPaymentException ex)
            {
                if (ex.HttpErrorCode == HttpStatusCode.NotFound)
                {
                    _settings.LastTransactionSuccess = true;
                    HidePrompt();
                    return true;
                }
                throw;
            }
            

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
                var amount = AmountHelpers.AmountToDecimal(response.PurchaseAmount);

                // Both the accept action and the prompt timeout call this. Clearing _accepted
                // turns the second call into a no-op.
                void OnUserResponded()
                {
                    _accepted?.Invoke(new EftposAmount(amount, response.TransactionRef));
                    _accepted = null;
                }

                ShowTemporaryPrompt(PromptParameters.Accepted(amount, HidePrompt, OnUserResponded),
                    OnUserResponded, _systemSettings.Values.SuccessMessageDuration);
                return;
            }

            // A failed transaction only shows the error text, and accepted is never invoked.
            ShowTemporaryPrompt(PromptParameters.Error(response.ResponseText ?? "Blank Response Text"), _systemSettings.Values.FailedMessageDuration);
        }
    }
}

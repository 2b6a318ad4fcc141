/*
 * Runs a purchase, a cash-out, or both. The constructor stores the amounts and an acceptance
 * callback. InitiateTransaction picks a transaction code from which amounts are positive, sends
 * one request and passes the reply body to HandleResponse. On success, an "Accepted" prompt hands
 * the returned purchase amount to the callback; on failure, the terminal's response text is shown.
 */
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Jalrera.Model.Request;

namespace ZenbeNia.Eftpos.Jalrera.Payments
{
    internal class Purchase : JalreraPaymentBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly ISystemSettings _systemSettings;
        private readonly decimal _amount;
        private readonly decimal _cash;
        /// <summary>
        /// Receives the accepted amount as the reply reports it, not the amount originally
        /// requested.
        /// </summary>
        private readonly Action<decimal> _accepted;

        public Purchase(JalreraApiClient apiClient,
            IEftposPrompt prompt,
            ISystemSettings systemSettings,
            decimal amount,
            decimal cash,
            Action<decimal> accepted
            ) : base(prompt)
        {
            _apiClient = apiClient;
            _systemSettings = systemSettings;
            _amount = amount;
            _cash = cash;
            _accepted = accepted;
        }
        
        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Starting");

            var request = new PurchaseRequest();

            // For example, amount 10 and cash 20 sends "PC" with both fields set. Amount 0 and
            // cash 20 sends "C", with the cash placed in Amount. Any case where cash is not
            // positive, including both zero, sends "P" with the purchase amount.
            if (_cash > 0 && _amount > 0)
            {
                request.TransactionType = "PC";
                request.Amount = AmountHelpers.DecimalToAmount(_amount);
                request.Cash = AmountHelpers.DecimalToAmount(_cash);
            }
            else if (_cash > 0)
            {
                request.TransactionType = "C";
                request.Amount = AmountHelpers.DecimalToAmount(_cash);
            }
            else
            {
                request.TransactionType = "P";
                request.Amount = AmountHelpers.DecimalToAmount(_amount);
            }


            // A null envelope becomes a null body here, so HandleResponse throws instead of
            // failing on a null dereference.
            var response = await _apiClient.Purchase(request);
            HandleResponse(response?.Response);
            return true;
        }

        private void HandleResponse(Model.PurchaseResponseData response)
        {
            if (response is null)
            {
                // The exception leaves InitiateTransaction, so the caller never sees a true result
                // for an empty reply.
                throw new Exception($"Response was empty.");
            }

            if (response.Success == "1")
            {
                // The callback runs through the temporary prompt, with PurchaseAmount converted
                // back to a decimal.
                ShowTemporaryPrompt("Accepted",
                    () => _accepted(AmountHelpers.AmountToDecimal(response.PurchaseAmount)),
                    _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                // A missing ResponseText still gives the operator a visible failure message.
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text",
                    _systemSettings.Values.FailedMessageDuration);
            }
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

/*
 * Runs a purchase as one blocking request. InitiateTransaction chooses the transaction type from
 * the purchase and cash amounts, sends a single request tagged with a fresh GUID, and handles the
 * full result from that reply, so polling has nothing to do. On approval, the caller's callback
 * receives the amounts the terminal authorised once the success prompt has run its course. On
 * decline, the terminal's response text is shown. Any receipt goes to the shared receipt handling
 * in both cases.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Jalrera.Model.Request;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    internal class Purchase : PrintProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly JalreraSettings _jalreraSettings;
        private readonly ISystemSettings _systemSettings;

        private readonly decimal _amount;
        private readonly decimal _cash;
        private readonly decimal _total;
        private readonly Action<EftposAmount> _accepted;
        /// <summary>
        /// Generated once per instance, so the request, any cancel and the stored last-transaction
        /// id all refer to the same transaction.
        /// </summary>
        private readonly string _transactionId;

        public Purchase(JalreraApiClient apiClient, JalreraSettings jalreraSettings, IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, decimal amount, decimal cash, Action<EftposAmount> accepted) : base(prompt, printerManager, jalreraSettings, apiClient)
        {
            _apiClient = apiClient;
            _jalreraSettings = jalreraSettings;
            _systemSettings = systemSettings;
            _amount = amount;
            _cash = cash;
            // Used only for display: amount 20.00 with cash 50.00 shows 70.00.
            _total = amount + cash;
            _accepted = accepted;

            _transactionId = Guid.NewGuid().ToString();
        }

        protected override async Task<bool> InitiateTransaction()
        {
            // A cancel button is offered only when the client is not running on the device itself.
            if(_apiClient.IsOnDevice)
                ShowPrompt(PromptParameters.Spinner("Starting Purchase", _total));
            else
                ShowPrompt(PromptParameters.Spinner("Starting Purchase", _total).SetButton1Action(CancelPurchase).SetButton1Text("Cancel"));

            var purchaseRequest = new PurchaseRequest();

            // With amount 20 and cash 50 this sends "PC" carrying both values; with amount 0 and
            // cash 50 it sends "C" with the cash as Amount; with cash 0 it sends "P", even when
            // the amount is also zero.
            if(_cash > 0m && _amount > 0.0m)
            {
                purchaseRequest.TransactionType = "PC";
                purchaseRequest.Amount = AmountHelpers.DecimalToAmount(_amount);
                purchaseRequest.Cash = AmountHelpers.DecimalToAmount(_cash);
            }
            else if(_cash > 0m)
            {
                purchaseRequest.TransactionType = "C";
                purchaseRequest.Amount = AmountHelpers.DecimalToAmount(_cash);
            }
            else
            {
                purchaseRequest.TransactionType = "P";
                purchaseRequest.Amount = AmountHelpers.DecimalToAmount(_amount);
            }

            // Stored before the await, so the id is recorded even if the call throws.
            _jalreraSettings.LastTransactionId = _transactionId;
            var purchaseResponse = await _apiClient.Purchase(purchaseRequest, _transactionId);

            // A null envelope passes null down, which makes HandleResponse throw "Response was
            // empty." into the base exception handling.
            HandleResponse(purchaseResponse?.Response);

            return true;
        }

        private void CancelPurchase()
        {
            ShowPrompt(PromptParameters.Spinner("Cancelling", _total));

            // Cancel is sent alongside the pending purchase call rather than awaited, and any
            // error is discarded.
            Task.Run(async () =>
            {
                try
                {
                    await _apiClient.Cancel(_transactionId);
                }
                catch
                {
                    // Result will come from the main thread
                }
            });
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


            // Only the exact string "1" counts as approval; any other value, including null, is
            // shown as a decline.
            if(response.Transaction.Success == "1")
            {
                ShowTemporaryPrompt(PromptParameters.Accepted(_total), () =>
                {
                    // The callback receives the terminal's authorised figures, not the requested
                    // ones, so fees and tip come from the reply. Unlike PurchaseAsync, this passes
                    // an empty string as the last value.
                    _accepted.Invoke(
                        new EftposAmount(
                            AmountHelpers.AmountToDecimal(response.Transaction.Total),
                            AmountHelpers.AmountToDecimal(response.Transaction.CashAmount),
                            AmountHelpers.AmountToDecimal(response.Transaction.ServiceFees),
                            AmountHelpers.AmountToDecimal(response.Transaction.TipAmount),
                            string.Empty));

                }, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(PromptParameters.Declined(response.Transaction.ResponseText ?? "Blank Response Text", _total), _systemSettings.Values.FailedMessageDuration);
            }


            // Runs after the result prompt is queued, for approvals and declines alike.
            HandleCustomerReceipt(response.Transaction.ReceiptData, response.Transaction.ReceiptType);
        }

        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

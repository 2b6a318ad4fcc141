/*
 * Runs a purchase in async mode. InitiateTransaction sends the request with AsyncMode "1" and
 * expects only an Initialize acknowledgement. PollTransaction then queries the same transaction id
 * repeatedly and updates the spinner from the reported status. It finishes on a completed or
 * processed status and hands signature checks to the base flow. CheckLastTransactionResult is
 * raised while a transaction is in flight and lowered once a final result has been read.
 * Cancelling is a background call that hides the cancel button after it succeeds.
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
    internal class PurchaseAsync : PrintProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly JalreraSettings _jalreraSettings;
        private readonly ISystemSettings _systemSettings;

        private readonly decimal _amount;
        private readonly decimal _cash;
        private readonly decimal _total;
        private readonly Action<EftposAmount> _accepted;
        private readonly string _transactionId;

        /// <summary>
        /// Cleared only after a cancel request succeeds; until then each waiting poll may offer the
        /// button again.
        /// </summary>
        private bool CanCancel { get; set; } = true;

        public PurchaseAsync(JalreraApiClient apiClient, JalreraSettings jalreraSettings, IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, decimal amount, decimal cash, Action<EftposAmount> accepted) : base(prompt, printerManager, jalreraSettings, apiClient)
        {
            _apiClient = apiClient;
            _jalreraSettings = jalreraSettings;
            _systemSettings = systemSettings;
            _amount = amount;
            _cash = cash;
            _total = amount + cash;
            _accepted = accepted;

            _transactionId = Guid.NewGuid().ToString();
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt(PromptParameters.Spinner("Connecting", _total));

            // "1" makes the terminal reply immediately instead of at the end of the transaction;
            // the result is then read by polling.
            var purchaseRequest = new PurchaseRequest()
            {
                Async = "1",
            };

            // This follows the same choice as Purchase, nested: cash with an amount gives "PC",
            // cash alone gives "C" with the cash as Amount, and anything else gives "P".
            if(_cash > 0m)
            {
                if(_amount > 0.0m)
                {
                    purchaseRequest.TransactionType = "PC";
                    purchaseRequest.Amount = AmountHelpers.DecimalToAmount(_amount);
                    purchaseRequest.Cash = AmountHelpers.DecimalToAmount(_cash);
                }
                else
                {
                    purchaseRequest.TransactionType = "C";
                    purchaseRequest.Amount = AmountHelpers.DecimalToAmount(_cash);
                }
            }
            else
            {
                purchaseRequest.TransactionType = "P";
                purchaseRequest.Amount = AmountHelpers.DecimalToAmount(_amount);
            }

            // Unlike Purchase, a null envelope here throws a NullReferenceException, not a custom
            // message.
            var purchaseResponse = await _apiClient.Purchase(purchaseRequest, _transactionId);

            if(purchaseResponse.Response == null)
                throw new Exception("Empty Response");

            // Any status other than Initialize means the terminal did not accept the request to
            // start, so no in-flight state is recorded.
            if(purchaseResponse.Response.Status != TransactionStatus.Initialize)
                throw new Exception($"Unexpected Status: {purchaseResponse.Response.Status}");

            // Both values are written only after the terminal has acknowledged the request.
            _jalreraSettings.CheckLastTransactionResult = true;
            _jalreraSettings.LastTransactionId = _transactionId;
            ShowPrompt(PromptParameters.Spinner("Starting Purchase", _total)
                .SetButton1Action(CancelPurchase).SetButton1Text("Cancel"));

            return true;
        }

        protected override async Task<bool> PollTransaction()
        {
            // Each call asks for the state of the one transaction started above; a false return
            // leads to another query.
            var queryTransactionResponse = await _apiClient.QueryTransaction(_transactionId);

            var data = queryTransactionResponse.Response;

            switch(data?.Status)
            {
                case TransactionStatus.TransactionCompleted:
                case TransactionStatus.TransactionProcessed:
                    // Completion alone is not enough: the transaction's Success value decides
                    // between approval, decline and waiting.
                    switch(data.Transaction?.Success)
                    {
                        case "1":
                            ShowTemporaryPrompt(PromptParameters.Accepted(_amount), () =>
                            {
                                _accepted.Invoke(
                                    new EftposAmount(
                                        AmountHelpers.AmountToDecimal(data.Transaction.Total),
                                        AmountHelpers.AmountToDecimal(data.Transaction.CashAmount),
                                        AmountHelpers.AmountToDecimal(data.Transaction.ServiceFees),
                                        AmountHelpers.AmountToDecimal(data.Transaction.TipAmount),
                                        data.SessionId));
                            }, _systemSettings.Values.SuccessMessageDuration);
                            break;
                        // This is reached when Transaction or its Success is null; the poll keeps
                        // waiting, and no receipt or flag change happens.
                        case null:
                            Logger.Info("Query Transaction Response was null, waiting");
                            return false;
                        default:
                            ShowTemporaryPrompt(PromptParameters.Declined(data.Transaction.ResponseText ?? "Blank Response Text", _amount),
                                _systemSettings.Values.FailedMessageDuration);
                            break;
                    }

                    // Cleared for both approvals and declines, because either one is a final
                    // result.
                    _jalreraSettings.CheckLastTransactionResult = false;

                    HandleCustomerReceipt(data.Transaction.ReceiptData, data.Transaction.ReceiptType);

                    return true;

                case TransactionStatus.Initialize:
                case TransactionStatus.AwaitingUserInteraction:
                case TransactionStatus.WaitingForCard:
                case TransactionStatus.CardProcessing:
                case TransactionStatus.TransactionProcessing:

                    var pp = PromptParameters.Spinner(data?.StatusText ?? "Empty Status Text", _total);

                    // Cancel is hidden once the card or transaction is being processed, and after
                    // a cancel has been sent successfully.
                    if(CanCancel && data?.Status != TransactionStatus.CardProcessing && data?.Status != TransactionStatus.TransactionProcessing)
                    {
                        pp.SetButton1Action(CancelPurchase).SetButton1Text("Cancel");
                    }

                    ShowPrompt(pp);

                    return false;

                case TransactionStatus.AwaitingSignatureOk:

                    // Returns false so polling continues until the terminal leaves
                    // AwaitingSignatureOk after the signature reply.
                    StartSignatureOk(_amount, _transactionId, data!.DigitalSig);

                    return false;

                // This also catches a null data payload, since data?.Status is then null.
                case null:

                    Logger.Info("Query Transaction Response Status was null");

                    return false;
            }

            // Statuses not listed above are logged, and the poll continues.
            Logger.Info($"Query Transaction Unknown Status: {data?.Status}");

            return false;
        }

        private void CancelPurchase()
        {
            ShowPrompt(PromptParameters.Spinner("Cancelling", _total));

            Task.Run(async () =>
            {
                try
                {
                    await _apiClient.Cancel(_transactionId);
                    // Set only after the call succeeds, so a failed cancel leaves the button
                    // available on the next poll.
                    CanCancel = false;
                }
                catch(Exception ex)
                {
                    Logger.Exception("Cancel Error", ex);
                    // Result will come from the main thread
                }
            });
        }
    }
}

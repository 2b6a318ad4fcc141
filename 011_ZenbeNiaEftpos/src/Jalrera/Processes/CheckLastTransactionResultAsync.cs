/*
 * Recovers the outcome of an earlier transaction by polling the terminal with the id saved in
 * LastTransactionId. InitiateTransaction sends nothing and only shows a spinner; PollTransaction
 * queries the id and maps its status to a prompt. It returns true only after a completed or
 * processed transaction with a non-null Success has been shown as accepted or declined, its
 * receipt handled and the CheckLastTransactionResult flag cleared. Every other status returns
 * false.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    internal class CheckLastTransactionResultAsync : PrintProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly JalreraSettings _jalreraSettings;
        private readonly ISystemSettings _systemSettings;
        private readonly Action<EftposAmount> _accepted;

        /// <summary>
        /// Captured once in the constructor, so every poll in this run queries the same id even if
        /// LastTransactionId changes.
        /// </summary>
        private readonly string _transactionId;

        public CheckLastTransactionResultAsync(
            JalreraApiClient apiClient,
            JalreraSettings jalreraSettings,
            IEftposPrompt prompt,
            ISystemSettings systemSettings,
            IPrinterManager printerManager,
            Action<EftposAmount> accepted) : base(prompt, printerManager, jalreraSettings, apiClient)
        {
            _apiClient = apiClient;
            _jalreraSettings = jalreraSettings;
            _systemSettings = systemSettings;
            _accepted = accepted;
            _transactionId = _jalreraSettings.LastTransactionId;
        }
        
        
        protected override Task<bool> InitiateTransaction()
        {
            ShowPrompt(PromptParameters.Spinner("Connecting"));

            // No request is sent at this step; the earlier transaction is only queried from
            // PollTransaction.
            return Task.FromResult(true);
        }

        protected override async Task<bool> PollTransaction()
        {
            var result = await _apiClient.QueryTransaction(_transactionId);
            
            switch (result.Response?.Status)
            {
                // A missing Response also lands here, because the null-conditional yields a null
                // status.
                case null:
                    Logger.Info("Query Transaction Response Status was null");
                    return false;

                case TransactionStatus.TransactionCompleted:
                case TransactionStatus.TransactionProcessed:

                    // The transaction response may not be configured yet
                    if (result.Response.Transaction?.Success == null)
                    {
                        // We could return false here rather than polling.
                        // But this unrecoverable area (between pressing accept and the transaction being finalised),
                        // is quite risky for external transactions. So we keep checking the results until we get a final
                        // success or faliure.
                        Logger.Info("Query Transaction Response was null, waiting");
                        return false;
                    }
                    
                    // Only "1" counts as accepted. Any other non-null value is shown as declined
                    // with the transaction's response text.
                    if (result.Response.Transaction.Success == "1")
                    {
                        // The accepted callback is handed to the prompt rather than called
                        // directly. It receives the total, cash, service fees and tip, each
                        // converted by AmountToDecimal, plus the SessionId.
                        ShowTemporaryPrompt(PromptParameters.Accepted(result.Response.Transaction.Total),
                            () => _accepted(new EftposAmount((result.Response.Transaction.Total).AmountToDecimal(),
                                result.Response.Transaction.CashAmount.AmountToDecimal(),
                                result.Response.Transaction.ServiceFees.AmountToDecimal(),
                                result.Response.Transaction.TipAmount.AmountToDecimal(),
                                result.Response.SessionId)),
                            _systemSettings.Values.SuccessMessageDuration);
                    }
                    else
                    {
                        ShowTemporaryPrompt(PromptParameters.Declined(
                                result.Response.Transaction.ResponseText ?? "Blank Response Text",
                                result.Response.Transaction.Total.AmountToDecimal()),
                            _systemSettings.Values.FailedMessageDuration);
                    }
                    
                    // Cleared for both accepted and declined results, but not in the waiting
                    // branch above, so a still-pending result keeps
                    // CheckLastTransactionResultRequired true.
                    _jalreraSettings.CheckLastTransactionResult = false;
                    
                    // The receipt is handled whether the transaction was accepted or declined.
                    HandleCustomerReceipt(result.Response.Transaction.ReceiptData,
                        result.Response.Transaction.ReceiptType);

                    return true;

                case TransactionStatus.Initialize:
                case TransactionStatus.AwaitingUserInteraction:
                case TransactionStatus.WaitingForCard:
                case TransactionStatus.CardProcessing:
                case TransactionStatus.TransactionProcessing:
                    // In-progress statuses refresh the spinner with the terminal's status text.
                    ShowPrompt(PromptParameters.Spinner(result.Response?.StatusText ?? "Empty Status Text"));
                    return false;
                
                case TransactionStatus.AwaitingSignatureOk:
                    // Signature handling is passed this transaction's id, with null and an empty
                    // string for its other arguments.
                    StartSignatureOk(null, _transactionId, string.Empty);
                    return false;
                
                default:
                    // Unrecognised statuses are logged and then treated like in-progress ones.
                    Logger.Info($"Query Transaction Unknown Status: {result.Response?.Status}");
                    return false;

            }
        }
    }
}

/*
 * Sends a sale or a cash-out to the terminal and reports the outcome. StartTransaction builds the
 * amount and trace information, calls DoCredit synchronously on the transaction thread, and maps
 * the result to an accepted, cancelled or error prompt. Only after an approval does HandleAccepted
 * convert the terminal's approved amounts back to decimals and pass their total to the caller's
 * callback.
 */
using System;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkAdmin.Util;
using POSLinkCore.CommunicationSetting;
using POSLinkSemiIntegration;
using POSLinkSemiIntegration.Transaction;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.Helpers;

namespace ZenbeNia.Eftpos.JalreraPosLink.Processes
{
    internal class PurchaseProcess : JalreraPosLinkProcess
    {
        private readonly ISystemSettings _systemSettings;
        private readonly decimal _amount;
        private readonly decimal _cashOut;
        private Action<EftposAmount> _accepted;

        public PurchaseProcess(
            Func<CommunicationSetting> communicationSetting,
            IEftposPrompt prompt,
            ISystemSettings systemSettings,
            JalreraPosLinkSettings settings,
            decimal amount,
            decimal cashOut,
            Action<EftposAmount> accepted) : base(communicationSetting, prompt, systemSettings, settings)
        {
            _systemSettings = systemSettings;
            _amount = amount;
            _cashOut = cashOut;
            _accepted = accepted;
        }

        protected override void StartTransaction(Terminal terminal)
        {
            // When there is no purchase amount, the cash amount becomes the transaction amount and
            // no cashback is sent. For example, amount 0 with cash 20 sends 20 as a cash-out,
            // while amount 50 with cash 20 sends 50 with 20 cashback as a sale.
            var amount = new AmountRequest
            {
                TransactionAmount = _amount == 0 ? Helpers.AmountHelpers.DecimalToAmountString(_cashOut) : Helpers.AmountHelpers.DecimalToAmountString(_amount),
                CashBackAmount = _amount > 0 && _cashOut > 0 ? Helpers.AmountHelpers.DecimalToAmountString(_cashOut) : null
            };
            
            var request = new DoCreditRequest
            {
                AmountInformation = amount,
                TraceInformation = CreateTrace(),
                TransactionType = _amount == 0 ? TransactionType.CASH_OUT : TransactionType.SALE
            };

            ExecutionResult result = terminal.Transaction.DoCredit(request, out DoCreditResponse response);

            if (result.GetErrorCode() == ExecutionResult.Code.OK)
            {
                // Approval needs both the message OK and the code 000000; code 100002 is shown as
                // a cancellation, and any other code is shown as an error with its message and
                // code.
                if (response.ResponseMessage == "OK" && response.ResponseCode == "000000")
                {
                    // HandleAccepted is attached to the prompt twice, but because it clears
                    // _accepted before invoking it, the caller is notified at most once.
                    ShowTemporaryPrompt(PromptParameters.Accepted(_amount, HidePrompt, () => HandleAccepted(response)), () => HandleAccepted(response), _systemSettings.Values.SuccessMessageDuration);
                }
                else if (response.ResponseCode == "100002")
                {
                    ShowTemporaryPrompt(PromptParameters.Declined("Cancelled"), _systemSettings.Values.FailedMessageDuration);
                }
                else
                {
                    ShowTemporaryPrompt(PromptParameters.Error($"{response.ResponseMessage} - {response.ResponseCode}", HidePrompt), _systemSettings.Values.FailedMessageDuration);
                }
            }
            else
            {
                // Reached when the library call itself fails rather than the terminal declining;
                // the null-coalescing keeps the message readable when the response fields are
                // unset.
                ShowTemporaryPrompt(PromptParameters.Error($"{result.GetErrorCode()} - {response.ResponseMessage ?? string.Empty} - {response.ResponseCode ?? string.Empty}", HidePrompt), _systemSettings.Values.FailedMessageDuration);
            }
        }

        private void HandleAccepted(DoCreditResponse response)
        {
            decimal approvedAmount = AmountHelpers.AmountToDecimal(response.AmountInformation.ApprovedAmount);
            decimal approvedCashback = AmountHelpers.AmountToDecimal(response.AmountInformation.ApprovedCashBackAmount);
            decimal approvedMerchantFee = AmountHelpers.AmountToDecimal(response.AmountInformation.ApprovedMerchantFee);
            decimal approvedTip = AmountHelpers.AmountToDecimal(response.AmountInformation.ApprovedTipAmount);

            Action<EftposAmount> accepted = _accepted;
            _accepted = null;
            // The total adds cashback, merchant fee and tip to the approved amount: for example
            // approved 50, cashback 20, fee 0.50 and tip 0 give 70.50.
            accepted?.Invoke(new EftposAmount(approvedAmount + approvedCashback + approvedMerchantFee + approvedTip, approvedCashback, approvedMerchantFee, approvedTip, string.Empty));
        }
    }
}

/*
 * Shared base for SmartConnect polling operations. It turns the poll response's status and result
 * strings into enums, comparing them in lower case and throwing NotSupportedException on any value
 * it does not list. HandleAmountPollResult combines these parsers for operations that carry an
 * amount. While the status is pending it returns false. Once the status is completed, it clears
 * the check-last-result flag, builds an EftposAmount from the response and shows an accepted,
 * declined or cancelled prompt.
 */
using System;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    internal abstract class SmartConnectProcessBase : PollingEftposProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly SmartConnectSettings _settings;

        /// <summary>
        /// Interval value handed to the polling base class.
        /// </summary>
        protected override int PollingRate => 2000;

        protected SmartConnectProcessBase(IEftposPrompt prompt, ISystemSettings systemSettings, SmartConnectSettings settings) : base(prompt)
        {
            _systemSettings = systemSettings;
            _settings = settings;
        }

        /// <summary>
        /// A cancelled result with this Result text is shown as a terminal-offline error rather
        /// than a plain cancel; a null Result gives false.
        /// </summary>
        protected bool FailedInterface(TransactionPollResult result) => result.Data.Result?.ToLower() == "failed-interface";

        protected TransactionStatus GetTransactionStatus(TransactionPollResult result)
        {
            // A null status becomes "unknown", which falls to the throwing arm, so a missing
            // status is treated as an error rather than as pending.
            var status = result.transactionStatus?.ToLower() ?? "unknown";
            return status switch
            {
                "pending" => TransactionStatus.Pending,
                "completed" => TransactionStatus.Completed,
                _ => throw new NotSupportedException("Unknown transaction status: " + status)
            };
        }

        protected TransactionResultStatus GetTransactionResult(TransactionPollResult result)
        {
            // A null result maps through the empty string to Empty, which callers treat as
            // "nothing to show"; any other unlisted text throws.
            var transactionResult = result.Data.TransactionResult?.ToLower() ?? string.Empty;
            return transactionResult switch
            {
                "ok-accepted" => TransactionResultStatus.Accepted,
                "ok-declined" => TransactionResultStatus.Declined,
                "cancelled" => TransactionResultStatus.Cancelled,
                "" => TransactionResultStatus.Empty,
                _ => throw new NotSupportedException("Unknown transaction result: " + transactionResult)
            };
        }

        protected bool HandleAmountPollResult(TransactionPollResult result, Action<EftposAmount> accepted)
        {
            var status = GetTransactionStatus(result);
            if (status != TransactionStatus.Completed)
            {
                return false;
            }
            // Cleared only once the status is completed; a pending poll leaves the flag as it was.
            _settings.CheckLastTransactionResultRequired = false;

            var total = AmountHelpers.AmountToDecimal(result.Data.AmountTotal);
            var surcharge = AmountHelpers.AmountToDecimal(result.Data.AmountSurcharge);
            var cashout = AmountHelpers.AmountToDecimal(result.Data.AmountCash);
            // Each amount field is converted by AmountHelpers, and the response's request id is
            // kept on the amount.
            var amount = new EftposAmount(total, cashout, surcharge, 0, result.Data.RequestId);

            // An Empty result matches no case, so no prompt is shown, but the method still returns
            // true.
            switch (GetTransactionResult(result))
            {
                case TransactionResultStatus.Accepted:
                    ShowTemporaryPrompt(PromptParameters.Accepted(amount.Total), () =>
                    {
                        // The callback is passed to the prompt rather than invoked here; a null
                        // callback is skipped.
                        accepted?.Invoke(amount);
                    }, _systemSettings.Values.SuccessMessageDuration);
                    break;

                case TransactionResultStatus.Declined:
                    ShowTemporaryPrompt(PromptParameters.Declined(amount.Total), _systemSettings.Values.FailedMessageDuration);
                    break;

                case TransactionResultStatus.Cancelled:
                    ShowTemporaryPrompt(FailedInterface(result) ? PromptParameters.Error("Cancelled - Terminal Offline") : PromptParameters.Declined("Cancelled"), _systemSettings.Values.FailedMessageDuration);
                    break;
            }

            return true;
        }
    }
}

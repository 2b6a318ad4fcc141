/*
 * Holds the result handling shared by the SmartConnect flows. HandleTransactionPollResult turns
 * one poll reply into a prompt and a done flag: true ends polling and false asks for another poll.
 * Only a "completed" status clears the pending-check flag in settings and picks a prompt from the
 * transaction result. The accepted callback is passed on only for "ok-accepted".
 */
using System;
using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Payments;

internal abstract class SmartConnectPaymentBase : CloudPaymentBase
{
    private readonly ISystemSettings _systemSettings;
    private readonly SmartConnectSettings _settings;

    protected override int PollingRate => 2000;

    public SmartConnectPaymentBase(IEftposPrompt prompt, ISystemSettings systemSettings, SmartConnectSettings settings)
        : base(prompt)
    {
        _systemSettings = systemSettings;
        _settings = settings;
    }

    protected bool HandleTransactionPollResult(TransactionPollResult result, Action<decimal> accepted)
    {
        // Statuses are compared in lowercase; a missing status becomes "unknown", which leads to
        // another poll.
        var pollStatus = result.transactionStatus?.ToLower() ?? "unknown";

        if (pollStatus == "completed")
        {
            _settings.CheckLastTransactionResultRequired = false;
            var transStatus = result.Data.TransactionResult?.ToLower() ?? string.Empty;
            // Example: an AmountTotal of "1250" gives 12.50. decimal.Parse throws on null or
            // non-numeric text, and it runs before the result is checked, so even a cancelled
            // reply needs a total that parses.
            var purchaseAmount = decimal.Parse(result.Data.AmountTotal) / 100;

            if (transStatus == "cancelled")
            {
                // "failed-interface" changes only the prompt text for a cancel; both branches end
                // polling.
                if (result.Data.Result?.ToLower() == "failed-interface")
                {
                    ShowTemporaryPrompt(
                        "Cancelled - Terminal Offline",
                        _systemSettings.Values.FailedMessageDuration
                    );
                }
                else
                {
                    ShowTemporaryPrompt(
                        "Cancelled",
                        _systemSettings.Values.FailedMessageDuration
                    );
                }
                return true;
            }

            if (transStatus == "ok-accepted")
            {
                ShowTemporaryPrompt(
                    "Accepted",
                    () => accepted?.Invoke(purchaseAmount),
                    _systemSettings.Values.SuccessMessageDuration
                );
                return true;
            }

            if (transStatus == "ok-declined")
            {
                ShowTemporaryPrompt(
                    "Declined",
                    _systemSettings.Values.FailedMessageDuration
                );
                return true;
            }

            // Any other completed result, including an empty one, shows "Failed" and still ends
            // polling.
            ShowTemporaryPrompt("Failed", _systemSettings.Values.FailedMessageDuration);
            return true;
        }

        // "pending" and any unrecognised status both return false, so polling goes on until a
        // completed status arrives.
        if (pollStatus == "pending".ToLower())
        {
            return false;
        }
        return false;
    }
}

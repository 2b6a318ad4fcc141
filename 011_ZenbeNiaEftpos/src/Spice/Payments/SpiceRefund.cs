/*
 * Runs a refund for a fixed amount through SpiceApiClient, using the prompt and printing helpers
 * inherited from SpicePaymentBase. A new posRefId identifies the refund, so when starting gives no
 * result, the same id is used to look it up with CheckRefund. If a signature is required, the
 * receipt to sign is printed and the refund is polled again; cancelling that wait switches to a
 * manual accept or decline. The outcome is shown as a timed prompt, receipts are printed, and the
 * method returns true on every path that completes.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Helpers;
using ZenbeNia.Eftpos.Spice.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Spice.Payments;

internal class SpiceRefund : SpicePaymentBase
{
    private readonly ISystemSettings _systemSettings;
    private SpiceSettings _spiceSettings;
    private decimal _amount;
    private Action? _accepted;
    private readonly SpiceApiClient _client;

    public SpiceRefund(IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager,
        IMessageBox messageBox, SpiceSettings spiceSettings, decimal amount, Action? accepted) : base(prompt,
        printerManager, messageBox, spiceSettings)
    {
        _systemSettings = systemSettings;
        _spiceSettings = spiceSettings;
        _amount = amount;
        _accepted = accepted;

        _client = new SpiceApiClient(_spiceSettings, _systemSettings);
    }

    protected override async Task<bool> InitiateSpiceTransaction()
    {
        // The id is generated once and reused by every CheckRefund call, so all lookups refer to
        // this refund.
        var request = new RefundRequest { PosRefId = Guid.NewGuid().ToString(), RefundAmount = _amount.DecimalToAmount(), SuppressMerchantPassword = false };

        var result = await StartTransaction(() => _client.Refund(request));
        if (result == null)
        {
            result = await RetryTransaction(() => _client.CheckRefund(request.PosRefId));
        }

        if (result.SignatureRequired != null)
        {
            var cancelled = false;
            ShowPrompt("Awaiting Signature");
            Print(result.SignatureRequired.receiptToSign);
            // The lambda reads result before the await assigns it, so every poll uses the posRefId
            // from the signature request.
            result = await Retryable(() => _client.CheckRefund(result.SignatureRequired!.posRefId),
                () =>
                {
                    cancelled = true;
                });

            if (cancelled)
            {
                // Both choices clear CheckLastTransactionResultRequired, but only accept runs the
                // _accepted callback; the normal result display and receipt printing below are
                // skipped.
                ShowManualAcceptDecline(() =>
                {
                    _accepted?.Invoke();
                    _spiceSettings.CheckLastTransactionResultRequired = false;
                },
                () =>
                {
                    _spiceSettings.CheckLastTransactionResultRequired = false;
                });
                return true;
            }
        }

        // The null-conditionals allow result to be null after the signature poll, which leads to
        // the failure prompt.
        if (result?.Response?.Success == true)
        {
            ShowTemporaryPrompt("Accepted", () =>
            {
                _accepted?.Invoke();
            }, _systemSettings.Values.SuccessMessageDuration);
        }
        else
        {
            ShowTemporaryPrompt(result?.Response?.ErrorDetail ?? "Failed To Load Error", _systemSettings.Values.FailedMessageDuration);
        }

        // Receipts are printed whether the refund succeeded or failed.
        PrintReceipt(result?.Response?.CustomerReceipt, result?.Response?.MerchantReceipt);

        return true;
    }
}

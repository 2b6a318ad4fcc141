/*
 * Runs a SmartConnect refund with the same start-then-poll steps as the purchase flow. A
 * successful start records the poll URL and sets the pending-check flag. Each poll goes through
 * the shared handler, and a completed status clears the flag. The caller's callback takes no
 * amount, so a lambda drops the amount the handler parses from the reply.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Payments;

internal class SmartConnectRefund : SmartConnectPaymentBase
{
    private readonly ISystemSettings _systemSettings;
    private readonly SmartConnectApiClient _apiClient;
    private readonly SmartConnectSettings _settings;
    private readonly decimal _amount;
    private readonly Action _accepted;
    /// <summary>
    /// Set only by a successful start; polling throws while it is still null.
    /// </summary>
    private TransactionResult? _startTransactionResult;

    public SmartConnectRefund(
        IEftposPrompt prompt,
        ISystemSettings systemSettings,
        SmartConnectApiClient apiClient,
        SmartConnectSettings settings,
        decimal amount,
        Action accepted
    )
        : base(prompt, systemSettings, settings)
    {
        _systemSettings = systemSettings;
        _apiClient = apiClient;
        _settings = settings;
        _amount = amount;
        _accepted = accepted;
    }

    protected override async Task<bool> InitiateTransaction()
    {
        try
        {
            _startTransactionResult = await _apiClient.StartRefundAsync(_amount);
            // Saving LastPollUrl here lets a later check-last-result flow poll this refund.
            _settings.CheckLastTransactionResultRequired = true;
            _settings.LastPollUrl = _startTransactionResult.Data.PollingUrl;
        }
        catch (Exception e)
        {
            // After a failed start the translated error is shown, Stop runs when the prompt ends,
            // and the pending flag keeps its earlier value.
            ShowTemporaryPrompt(
                ExceptionTranslation.Translate(e),
                () => Stop(),
                _systemSettings.Values.FailedMessageDuration
            );
            return false;
        }
        ShowPrompt(new PromptParameters() { Title = "Processing" });
        return true;
    }

    protected override async Task<bool> PollTransaction()
    {
        if (_startTransactionResult == null)
        {
            throw new Exception("Cannot poll without a transaction result.");
        }

        var pollResult = await _apiClient.PollResult(_startTransactionResult.Data.PollingUrl);
        // The lambda ignores the parsed amount. An "ok-accepted" result calls accepted with no
        // arguments, and no other result calls it.
        var complete = HandleTransactionPollResult(
            pollResult,
            _ =>
            {
                _accepted.Invoke();
            }
        );
        if (complete)
        {
            _settings.CheckLastTransactionResultRequired = false;
        }
        return complete;
    }

    public override void Start()
    {
        ShowPrompt("Connecting");
        base.Start();
    }
}

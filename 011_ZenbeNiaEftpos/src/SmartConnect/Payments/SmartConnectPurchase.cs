/*
 * Runs a SmartConnect purchase in two phases. InitiateTransaction starts it through the API client
 * and saves the returned poll URL with the pending-check flag set, so
 * SmartConnectCheckLastTransactionResult can later resolve an unfinished sale. PollTransaction
 * then queries that URL until the shared handler reports completion, and at that point the flag is
 * cleared. Start shows a connecting prompt before the base flow runs.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Payments;

internal class SmartConnectPurchase : SmartConnectPaymentBase
{
    private readonly ISystemSettings _systemSettings;
    private readonly SmartConnectApiClient _apiClient;
    private readonly SmartConnectSettings _settings;
    private readonly decimal _amount;
    private readonly decimal _cash;
    private readonly Action<decimal> _accepted;
    /// <summary>
    /// Stays null until InitiateTransaction succeeds; PollTransaction throws if it is still null.
    /// </summary>
    private TransactionResult? _startTransactionResult;

    public SmartConnectPurchase(
        IEftposPrompt prompt,
        ISystemSettings systemSettings,
        SmartConnectApiClient apiClient,
        SmartConnectSettings settings,
        decimal amount,
        decimal cash,
        Action<decimal> accepted
    )
        : base(prompt, systemSettings, settings)
    {
        _systemSettings = systemSettings;
        _apiClient = apiClient;
        _settings = settings;
        _amount = amount;
        _cash = cash;
        _accepted = accepted;
    }

    protected override async Task<bool> InitiateTransaction()
    {
        try
        {
            _startTransactionResult = await _apiClient.StartPurchaseAsync(_amount, _cash);
            // The flag is set only after the start call returns, so a failed start leaves no
            // pending transaction recorded.
            _settings.CheckLastTransactionResultRequired = true;
            _settings.LastPollUrl = _startTransactionResult.Data.PollingUrl;
        }
        catch (Exception e)
        {
            // Shows the translated error and runs Stop when the temporary prompt ends, then
            // returns false instead of going on to the processing prompt.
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
        var complete = HandleTransactionPollResult(pollResult, _accepted);
        if (complete)
        {
            // HandleTransactionPollResult has already cleared the flag for a completed status, so
            // this sets the same value again.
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

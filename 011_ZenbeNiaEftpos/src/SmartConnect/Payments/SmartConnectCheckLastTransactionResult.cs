/*
 * Recovers the outcome of a SmartConnect transaction that was started but not confirmed. It skips
 * initiation and polls the URL saved by the purchase or refund flows. Each result goes through the
 * shared handler, so an accepted result reaches the callback. When no URL was saved, Start clears
 * the pending flag and returns without running the flow.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Payments;

internal class SmartConnectCheckLastTransactionResult : SmartConnectPaymentBase
{
    private readonly SmartConnectSettings _settings;
    private readonly SmartConnectApiClient _apiClient;
    private readonly Action<decimal> _accepted;

    public SmartConnectCheckLastTransactionResult(
        IEftposPrompt prompt,
        ISystemSettings systemSettings,
        SmartConnectSettings settings,
        SmartConnectApiClient apiClient,
        Action<decimal> accepted
    )
        : base(prompt, systemSettings, settings)
    {
        _settings = settings;
        _apiClient = apiClient;
        _accepted = accepted;
    }

    protected override Task<bool> InitiateTransaction()
    {
        return Task.FromResult(true);
    }

    protected override async Task<bool> PollTransaction()
    {
        TransactionPollResult result = await _apiClient.PollResult(_settings.LastPollUrl);
        // This prompt appears only after the first poll returns, so "Reconnecting" from Start
        // stays on screen while that request is in flight.
        ShowPrompt(new PromptParameters() { Title = "Processing" });
        return HandleTransactionPollResult(result, _accepted);
    }

    public override void Start()
    {
        if (string.IsNullOrEmpty(_settings.LastPollUrl))
        {
            _settings.CheckLastTransactionResultRequired = false;
            return; // dont start because we cant poll.
        }
        ShowPrompt("Reconnecting");
        base.Start();
    }
}

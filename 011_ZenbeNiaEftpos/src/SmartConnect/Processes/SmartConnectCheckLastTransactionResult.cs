/*
 * Re-polls the last stored SmartConnect polling URL to recover the outcome of an earlier
 * transaction. When no URL is stored, Start clears the check-required flag and does nothing else;
 * otherwise it shows Reconnecting and starts the base polling. No new request is sent:
 * InitiateTransaction succeeds at once, and each poll result goes through HandleAmountPollResult,
 * which passes an accepted amount to the callback.
 */
using System.Threading.Tasks;

using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    internal class SmartConnectCheckLastTransactionResult : SmartConnectProcessBase
    {
        private readonly SmartConnectSettings _settings;
        private readonly SmartConnectApiClient _apiClient;
        private readonly System.Action<EftposAmount> _accepted;

        public SmartConnectCheckLastTransactionResult(IEftposPrompt prompt, ISystemSettings systemSettings, 
            SmartConnectSettings settings, SmartConnectApiClient apiClient, 
            System.Action<EftposAmount> accepted) : base(prompt, systemSettings, settings)
        {
            _settings = settings;
            _apiClient = apiClient;
            _accepted = accepted;
        }

        protected override Task<bool> InitiateTransaction() => Task.FromResult(true);

        protected override async Task<bool> PollTransaction()
        {
            var pollResult = await _apiClient.PollResult(_settings.LastPollUrl);
            ShowPrompt(new PromptParameters { Title = "Processing" });
            return HandleAmountPollResult(pollResult, _accepted);
        }

        public override void Start()
        {
            if (string.IsNullOrEmpty(_settings.LastPollUrl))
            {
                // Clearing the flag stops CheckLastTransactionResultRequired from reporting a
                // check that has no URL to poll.
                _settings.CheckLastTransactionResultRequired = false;
                return;
            }
            ShowPrompt("Reconnecting");
            base.Start();
        }
    }
}

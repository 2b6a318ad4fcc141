/*
 * Runs a card purchase, optionally with cash out, against the SmartConnect API.
 * InitiateTransaction starts it and records the polling URL, along with a flag that a last-result
 * check is owed. PollTransaction fetches the result from that URL and clears the flag once it is
 * complete. Start shows a connecting prompt before the base flow begins.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.SmartConnect.Model;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    class SmartConnectPurchase : SmartConnectProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly SmartConnectApiClient _apiClient;
        private readonly SmartConnectSettings _settings;
        private readonly decimal _amount;
        private readonly decimal _cash;
        private readonly Action<EftposAmount> _accepted;

        /// <summary>
        /// Null until InitiateTransaction succeeds; PollTransaction throws while it is still null.
        /// </summary>
        private TransactionResult? _startTransactionResult;

        public SmartConnectPurchase(IEftposPrompt prompt,
            ISystemSettings systemSettings,
            SmartConnectApiClient apiClient,
            SmartConnectSettings settings,
            decimal amount,
            decimal cash,
            Action<EftposAmount> accepted) : base(prompt, systemSettings, settings)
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

                // The flag and URL are saved before polling starts, and the flag is cleared only
                // on completion, so an unfinished purchase leaves both in settings.
                _settings.CheckLastTransactionResultRequired = true;
                _settings.LastPollUrl = _startTransactionResult.Data.PollingUrl;
            }
            catch (Exception e)
            {
                // Any API failure shows a translated message for the configured duration and then
                // calls Stop. This includes a response without Data, which throws inside the try.
                ShowTemporaryPrompt(ExceptionTranslation.Translate(e), Stop, _systemSettings.Values.FailedMessageDuration);
                return false;
            }

            // Passes the combined total: for example, 20.00 purchase plus 10.00 cash gives 30.00.
            ShowPrompt(PromptParameters.Spinner("Processing", _amount + _cash));
                
            return true;
        }

        protected override async Task<bool> PollTransaction()
        {
            if (_startTransactionResult == null)
            {
                throw new Exception("Cannot poll without a transaction result.");
            }

            var result = await _apiClient.PollResult(_startTransactionResult.Data.PollingUrl);

            // The accepted callback is handed on, so the amount from the poll result reaches the
            // caller.
            var isComplete = HandleAmountPollResult(result, _accepted);

            if (isComplete)
            {
                _settings.CheckLastTransactionResultRequired = false;
            }

            return isComplete;
        }

        public override void Start()
        {
            ShowPrompt("Connecting");

            base.Start();
        }
    }
}

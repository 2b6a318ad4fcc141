/*
 * Runs a refund against the SmartConnect API, using the same start-then-poll shape as a purchase.
 * InitiateTransaction starts it and saves the polling URL and a pending-check flag.
 * PollTransaction queries that URL and clears the flag when the result is complete. Start shows a
 * connecting prompt before the base flow begins.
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
    class SmartConnectRefund : SmartConnectProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly SmartConnectApiClient _apiClient;
        private readonly SmartConnectSettings _settings;
        private readonly decimal _amount;
        private readonly Action _accepted;

        private TransactionResult? _startTransactionResult;

        public SmartConnectRefund(IEftposPrompt prompt,
            ISystemSettings systemSettings,
            SmartConnectApiClient apiClient,
            SmartConnectSettings settings,
            decimal amount,
            Action accepted) : base(prompt, systemSettings, settings)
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

                // Saved before polling; the flag is cleared only when polling completes, so an
                // unfinished refund leaves it set.
                _settings.CheckLastTransactionResultRequired = true;
                _settings.LastPollUrl = _startTransactionResult.Data.PollingUrl;
            }
            catch (Exception e)
            {
                // Any API failure, including a response without Data, shows a translated message
                // for the configured duration and then calls Stop.
                ShowTemporaryPrompt(ExceptionTranslation.Translate(e), Stop, _systemSettings.Values.FailedMessageDuration);
                return false;
            }

            ShowPrompt(PromptParameters.Spinner("Processing", _amount));

            return true;
        }

        protected override async Task<bool> PollTransaction()
        {
            if (_startTransactionResult == null)
            {
                throw new Exception("Cannot poll without a transaction result.");
            }

            var result = await _apiClient.PollResult(_startTransactionResult.Data.PollingUrl);

            // The accepted callback takes no amount, so the amount passed from the poll result is
            // dropped.
            var isComplete = HandleAmountPollResult(result, a => _accepted());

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

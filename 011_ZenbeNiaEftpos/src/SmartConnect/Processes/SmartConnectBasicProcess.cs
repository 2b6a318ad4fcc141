/*
 * Runs a SmartConnect operation that carries no amount. A subclass supplies Method, which starts
 * the request and returns a TransactionResult. InitiateTransaction stores that result, and
 * PollTransaction uses its polling URL to fetch the status. Start shows a Connecting spinner
 * before handing over to the base class, and a successful start switches the spinner to
 * Processing. Once a poll reports completed, HandleCompletedTransaction turns the result text into
 * a temporary prompt, or just hides the prompt when the result is empty. InitiateTransaction must
 * succeed before PollTransaction runs, because polling reads the stored start result.
 */
using System;
using System.Threading.Tasks;

using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    internal abstract class SmartConnectBasicProcess : SmartConnectProcessBase
    {
        private readonly ISystemSettings _systemSettings;
        private readonly SmartConnectApiClient _apiClient;
        private readonly SmartConnectSettings _settings;

        /// <summary>
        /// Set by InitiateTransaction; PollTransaction throws while it is still null.
        /// </summary>
        private TransactionResult _startTransactionResult;

        public SmartConnectBasicProcess(IEftposPrompt prompt, ISystemSettings systemSettings, SmartConnectApiClient apiClient, SmartConnectSettings settings) : 
            base(prompt, systemSettings, settings)
        {
            _systemSettings = systemSettings;
            _apiClient = apiClient;
            _settings = settings;
        }

        /// <summary>
        /// Sends the specific request and returns the result that carries the polling URL; any
        /// exception it throws is caught by InitiateTransaction.
        /// </summary>
        protected abstract Task<TransactionResult> Method();

        protected override async Task<bool> InitiateTransaction()
        {
            try
            {
                _startTransactionResult = await Method();
            }
            catch (Exception ex)
            {
                // Shows the translated error for the failure duration, passing Stop as the
                // prompt's callback; false reports that nothing was started.
                ShowTemporaryPrompt(ExceptionTranslation.Translate(ex), Stop, _systemSettings.Values.FailedMessageDuration);
                return false;
            }

            ShowPrompt(PromptParameters.Spinner("Processing"));
            return true;
        }

        protected override async Task<bool> PollTransaction()
        {
            if (_startTransactionResult == null)
            {
                throw new Exception("Cannot poll without a transaction result.");
            }

            var pollResult = await _apiClient.PollResult(_startTransactionResult.Data.PollingUrl);

            // A pending status returns false; an unrecognised status throws inside
            // GetTransactionStatus before reaching this comparison.
            if (GetTransactionStatus(pollResult) != TransactionStatus.Completed)
            {
                return false;
            }

            return HandleCompletedTransaction(pollResult);
        }

        /// <summary>
        /// Virtual so subclasses can replace completion handling; this version returns true on
        /// every path.
        /// </summary>
        protected virtual bool HandleCompletedTransaction(TransactionPollResult pollResult)
        {
            var result = GetTransactionResult(pollResult);

            // An empty result text hides the prompt without showing any outcome.
            if (result == TransactionResultStatus.Empty)
            {
                HidePrompt();
                return true;
            }

            if (GetTransactionResult(pollResult) == TransactionResultStatus.Accepted)
            {
                ShowTemporaryPrompt(PromptParameters.Accepted(result.ToString(), null), Stop, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(result.ToString(), Stop, _systemSettings.Values.SuccessMessageDuration);
            }

            return true;
        }


        public override void Start()
        {
            ShowPrompt(PromptParameters.Spinner("Connecting"));
            base.Start();
        }
    }
}

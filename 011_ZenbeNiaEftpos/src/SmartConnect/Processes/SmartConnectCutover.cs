using System;
using System.Threading.Tasks;

using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    /// <summary>
    /// Settlement cutover that reports the outcome through optional accepted and declined
    /// callbacks.
    /// </summary>
    internal class SmartConnectCutover : SmartConnectBasicProcess
    {
        private readonly ISystemSettings _systemSettings;
        private readonly SmartConnectApiClient _apiClient;
        private readonly Action _accepted;
        private readonly Action _declined;

        public SmartConnectCutover(IEftposPrompt prompt, ISystemSettings systemSettings, SmartConnectApiClient apiClient, SmartConnectSettings settings, Action accepted, Action declined) :
            base(prompt, systemSettings, apiClient, settings)
        {
            _systemSettings = systemSettings;
            _apiClient = apiClient;
            _accepted = accepted;
            _declined = declined;
        }

        protected override Task<TransactionResult> Method()
        {
            return _apiClient.SettlementCutoverAsync();
        }

        protected override bool HandleCompletedTransaction(TransactionPollResult pollResult)
        {
            var status = GetTransactionResult(pollResult);
            // An Empty result matches no case, so neither callback runs and the last prompt stays
            // shown.
            switch (status)
            {
                case TransactionResultStatus.Accepted:
                    ShowTemporaryPrompt("Accepted", _accepted, _systemSettings.Values.SuccessMessageDuration);
                    break;
                
                case TransactionResultStatus.Declined:
                    ShowTemporaryPrompt("Declined", _declined, _systemSettings.Values.FailedMessageDuration);
                    break;
                
                case TransactionResultStatus.Cancelled:
                    // A failed-interface result marks the cancel as coming from an offline
                    // terminal rather than staff.
                    if (FailedInterface(pollResult))
                    {
                        ShowTemporaryPrompt("Cancelled - Terminal Offline", _declined, _systemSettings.Values.FailedMessageDuration);
                    }
                    else
                    {
                        ShowTemporaryPrompt("Cancelled", _declined, _systemSettings.Values.FailedMessageDuration);
                    }
                    break;
            }
            
            return true;
        }
    }
}

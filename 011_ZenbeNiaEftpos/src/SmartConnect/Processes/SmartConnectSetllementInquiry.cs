/*
 * Requests a settlement inquiry through the SmartConnect API as a basic process. Method returns
 * the client's request task without awaiting it, leaving handling of the TransactionResult to
 * SmartConnectBasicProcess.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.SmartConnect.Model;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    class SmartConnectSetllementInquiry : SmartConnectBasicProcess
    {
        private readonly ISystemSettings _systemSettings;
        private readonly SmartConnectApiClient _apiClient;

        public SmartConnectSetllementInquiry(IEftposPrompt prompt,
            ISystemSettings systemSettings,
            SmartConnectApiClient apiClient,
            SmartConnectSettings settings) : base(prompt, systemSettings, apiClient, settings)
        {
            _systemSettings = systemSettings;
            _apiClient = apiClient;
        }

        /// <summary>
        /// The task is returned as is, so any error surfaces wherever the base awaits it.
        /// </summary>
        protected override Task<TransactionResult> Method()
        {
            return _apiClient.SettlementInquiryAsync();
        }
    }
}

/*
 * Asks for a receipt reprint through the SmartConnect API as a basic process. Method supplies the
 * single request, and the rest of the flow sits in SmartConnectBasicProcess, which receives the
 * same client.
 */
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Eftpos.SmartConnect.Model;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    class SmartConnectReprintReceipt : SmartConnectBasicProcess
    {
        private readonly SmartConnectApiClient _apiClient;

        public SmartConnectReprintReceipt(IEftposPrompt prompt,
            ISystemSettings systemSettings,
            SmartConnectApiClient apiClient,
            SmartConnectSettings settings) : base(prompt, systemSettings, apiClient, settings)
        {
            _apiClient = apiClient;
        }

        protected override Task<TransactionResult> Method()
        {
            return _apiClient.ReprintReceiptAsync();
        }
    }
}

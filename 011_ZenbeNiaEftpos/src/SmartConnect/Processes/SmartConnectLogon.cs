/*
 * Runs a terminal logon through the shared basic process: Method sends the logon request via the
 * API client, and the base class handles polling and showing the result.
 */
using System.Threading.Tasks;

using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.SmartConnect.Processes
{
    internal class SmartConnectLogon : SmartConnectBasicProcess
    {
        private readonly SmartConnectApiClient _apiClient;
        public SmartConnectLogon(IEftposPrompt prompt, ISystemSettings systemSettings, SmartConnectApiClient apiClient, SmartConnectSettings settings) : base(prompt, systemSettings, apiClient, settings)
        {
            _apiClient = apiClient;
        }

        protected override Task<TransactionResult> Method() 
            => _apiClient.LogonAsync();
    }
}

/*
 * Admin logon: one call to the terminal, then a three-second result prompt. A missing response
 * body counts as failure, and the terminal's text is shown as the failure detail.
 */
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Processes
{
    internal class Logon : LinklyMposProcess
    {
        private readonly LinklyMposApiClient _client;

        public Logon(IEftposPrompt prompt, IPrinterManager printerManager, LinklyMposSettings settings,
            LinklyMposApiClient client)
            : base(printerManager, prompt, settings)
        {
            _client = client;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Performing Logon");
            TransactionResponse response = await _client.Logon();
            if (response.Response?.Success ?? false)
            {
                ShowTemporaryPrompt("Logon Success", () => { }, 3);
            }
            else
            {
                // The failure detail is null when the reply has no body.
                ShowTemporaryPrompt("Logon Failure", response.Response?.ResponseText, () => { }, 3);
            }
            return true;
        }

        /// <summary>
        /// Logon finishes inside InitiateTransaction, so nothing is polled.
        /// </summary>
        protected override Task<bool> PollTransaction()
        {
            return Task.FromResult(true);
        }
    }
}

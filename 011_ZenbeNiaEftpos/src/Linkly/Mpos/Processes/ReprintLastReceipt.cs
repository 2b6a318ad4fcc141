/*
 * Asks the terminal for its last receipt, prints it through HandlePrintResult, then hides the
 * progress prompt without showing any result message.
 */
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Processes
{
    internal class ReprintLastReceipt : LinklyMposProcess
    {
        private readonly LinklyMposApiClient _client;

        public ReprintLastReceipt(IEftposPrompt prompt, IPrinterManager printerManager, LinklyMposSettings settings,
            LinklyMposApiClient client)
            : base(printerManager, prompt, settings)
        {
            _client = client;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Reprinting Last Receipt");
            TransactionResponse response = await _client.ReprintReceipt();
            // With local printing off, the reply is fetched but nothing is printed.
            HandlePrintResult(response?.Response);
            HidePrompt();
            return true;
        }

        protected override Task<bool> PollTransaction()
        {
            // The reprint is done once the call returns; there is nothing to poll.
            return Task.FromResult(true);
        }
    }
}

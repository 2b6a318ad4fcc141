/*
 * Runs an end-of-day settlement with one call and shows Accepted or Declined for three seconds,
 * invoking the matching callback from that prompt. Only Success and ResponseText are read; the
 * totals and the settlement report in the reply are not printed here.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Processes
{
    internal class Settlement : LinklyMposProcess
    {
        private readonly LinklyMposApiClient _client;
        private readonly Action _accepted;
        private readonly Action _declined;

        public Settlement(IEftposPrompt prompt, IPrinterManager printerManager, LinklyMposSettings settings,
            LinklyMposApiClient client, Action accepted, Action declined)
            : base(printerManager, prompt, settings)
        {
            _client = client;
            _accepted = accepted;
            _declined = declined;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Starting Settlement");
            SettlementResponse response = await _client.Settlement();
            // A reply without a body is treated as declined, with a null detail text.
            if (response.Response?.Success ?? false)
            {
                ShowTemporaryPrompt("Accepted", () => { _accepted.Invoke(); }, 3);
            }
            else
            {
                ShowTemporaryPrompt("Declined", response.Response?.ResponseText, () => { _declined.Invoke(); }, 3);
            }

            return true;
        }

        protected override Task<bool> PollTransaction()
        {
            // Settlement completes inside InitiateTransaction, so no polling is done.
            return Task.FromResult(true);
        }
    }
}

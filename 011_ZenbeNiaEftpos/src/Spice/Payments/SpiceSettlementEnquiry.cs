/*
 * Performs a settlement enquiry with a fresh posRefId and reuses SpiceSettlement.ShowResult to
 * display and optionally print the scheme totals. It handles failure the same way as
 * SpiceSettlement, with a short Error prompt.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Spice.Model;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Spice.Payments;

internal class SpiceSettlementEnquiry : SpicePaymentBase
{
    private readonly SpiceApiClient _client;
    private readonly IPrinterManager _printerManager;
    private readonly IMessageBox _messageBox;

    public SpiceSettlementEnquiry(IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, IMessageBox messageBox, SpiceSettings spiceSettings) : base(prompt, printerManager, messageBox, spiceSettings)
    {
        _client = new SpiceApiClient(spiceSettings, systemSettings);
        _printerManager = printerManager;
        _messageBox = messageBox;
    }

    protected override async Task<bool> InitiateSpiceTransaction()
    {
        var settlementRequest = new SettlementRequest { PosRefId = Guid.NewGuid().ToString() };
        // Differs from SpiceSettlement only in calling SettlementEnquiry instead of Settlement.
        var result = await _client.SettlementEnquiry(settlementRequest);
        if (result.Success)
        {
            HidePrompt();
            await SpiceSettlement.ShowResult(_messageBox, _printerManager, result.Schemes);
        }
        else
        {
            ShowTemporaryPrompt("Error", 2);
        }

        // Returns true on both branches, whatever the enquiry's outcome.
        return true;
    }
}

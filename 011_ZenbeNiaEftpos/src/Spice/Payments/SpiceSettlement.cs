/*
 * Requests a settlement with a fresh posRefId, then shows the per-scheme totals in a dialog that
 * can send them to the receipt printer. ShowResult is static and is shared with
 * SpiceSettlementEnquiry, which uses the same display for an enquiry.
 */
using System;
using System.Linq;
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

internal class SpiceSettlement : SpicePaymentBase
{
    private readonly SpiceApiClient _client;
    private readonly IPrinterManager _printerManager;
    private readonly IMessageBox _messageBox;

    public SpiceSettlement(IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, IMessageBox messageBox, SpiceSettings spiceSettings) : base(prompt, printerManager, messageBox, spiceSettings)
    {
        _client = new SpiceApiClient(spiceSettings, systemSettings);
        _printerManager = printerManager;
        _messageBox = messageBox;
    }

    protected override async Task<bool> InitiateSpiceTransaction()
    {
        var settlementRequest = new SettlementRequest { PosRefId = Guid.NewGuid().ToString() };
        var result = await _client.Settlement(settlementRequest);
        // On failure, only a generic Error prompt is shown; the server's schemes are not
        // displayed.
        if (result.Success)
        {
            HidePrompt();
            await ShowResult(_messageBox, _printerManager, result.Schemes);
        }
        else
        {
            ShowTemporaryPrompt("Error", 2);
        }
        return true;
    }

    /// <summary>
    /// Shows one line per scheme and prints the same text when Button1 is chosen. A null or empty
    /// scheme list produces an error message box and nothing else.
    /// </summary>
    internal static async Task ShowResult(IMessageBox messageBox, IPrinterManager printerManager, SettlementScheme[] schemes)
    {
        if (schemes == null || schemes.Length == 0)
        {
            await messageBox.ShowMessage("Error","No schemes provided.");
            return;
        }

        // A scheme with Name VISA, TotalCount 3 and TotalValue 1500 becomes the line "VISA - 3 -
        // 1500".
        var schemesText = string.Join(Environment.NewLine, schemes.Select((ss) => $"{ss.Name} - {ss.TotalCount} - {ss.TotalValue}"));
        var answer = await messageBox.ShowQuestion("Settlement", schemesText, "Print", "Close");
        if (answer == MessageBoxButton.Button1)
        {
            // If the receipt printer cannot print text, the print choice does nothing and no
            // message is shown.
            var (printer, _) = printerManager.GetPrinterSafe(TargetPrinter.Receipt);
            if (printer.CanPrintText)
                printer.PrintText(TargetPrinter.Receipt, schemesText);
        }
    }
}

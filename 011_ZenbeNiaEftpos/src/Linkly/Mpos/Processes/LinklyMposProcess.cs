/*
 * Base for the Linkly processes that may print terminal receipts. It keeps the printer manager and
 * settings and gives subclasses HandlePrintResult to call once they have a reply; prompting and
 * the start-and-poll flow come from PollingEftposProcessBase.
 */
using ZenbeNia.Eftpos.Linkly.Mpos.Model;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Payments;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Processes
{
    internal abstract class LinklyMposProcess : PollingEftposProcessBase
    {
        private readonly IPrinterManager  _printerManager;
        private readonly LinklyMposSettings _settings;

        protected LinklyMposProcess(IPrinterManager printerManager, IEftposPrompt eftposPrompt,
            LinklyMposSettings settings)
            : base(eftposPrompt)
        {
            _printerManager = printerManager;
            _settings = settings;
        }

        protected void HandlePrintResult(TransactionResponseData response)
        {
            // With local printing off, nothing is printed and the response is never read, so a
            // null response matters only when printing is on.
            if (!_settings.PrintOnReceiptPrinter)
            {
                return;
            }

            // Each receipt's lines are joined with CRLF and sent to the receipt printer as one
            // block of text.
            if (response.Receipt != null)
            {
                _printerManager.GetPrinter(TargetPrinter.Receipt)
                    .PrintText(TargetPrinter.Receipt, string.Join("\r\n", response.Receipt.ReceiptText));
            }

            if (response.Receipts != null)
            {
                foreach (var receipt in response.Receipts)
                {
                    _printerManager.GetPrinter(TargetPrinter.Receipt)
                        .PrintText(TargetPrinter.Receipt, string.Join("\r\n", receipt.ReceiptText));
                }
            }
        }
    }
}

using System.Text.RegularExpressions;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    /// <summary>
    /// Adds receipt keeping and printing to the JALRERA processes that return a customer receipt.
    /// </summary>
    internal abstract class PrintProcessBase : JalreraProcessBase
    {
        private readonly IPrinterManager _printerManager;
        private readonly JalreraSettings _jalreraSettings;

        protected PrintProcessBase(IEftposPrompt prompt, IPrinterManager printerManager, JalreraSettings jalreraSettings, JalreraApiClient apiClient) : base(prompt, apiClient)
        {
            _printerManager = printerManager;
            _jalreraSettings = jalreraSettings;
        }

        protected void HandleCustomerReceipt(string receipt, string receiptType)
        {
            // An empty receipt leaves the stored last receipt unchanged.
            if(string.IsNullOrEmpty(receipt))
            {
                return;
            }

            // The receipt is stored before the print check so it can be reprinted later even when
            // auto-print is off.
            _jalreraSettings.LastCustomerReceipt = receipt;
            _jalreraSettings.LastCustomerReceiptType = receiptType;

            if(_jalreraSettings.CustomerReceipt != JalreraPrintSettings.AlwaysPrint)
            {
                return;
            }

            PrintReceipt(_printerManager, receipt, receiptType);
        }

        internal static void PrintReceipt(IPrinterManager printerManager, string receipt, string receiptType)
        {
            var printer = printerManager.GetPrinterOrNone(TargetPrinter.Receipt);

            // With no check-in printer configured, nothing prints and no error is raised.
            if(printer == null)
                return;

            // 0 = Text
            // 1 = HTML

            if(receiptType == "1")
            {
                printer.PrintHtml(TargetPrinter.Receipt, FixShittyHtmlByStupidDevelopersFromStupidCompany(receipt));
            }
            else
            {
                // Text receipts are dropped on printers that cannot print text.
                if(printer.CanPrintText)
                    printer.PrintText(TargetPrinter.Receipt, receipt);
            }
        }

        // The receipt html has fonts and sizes that are too big.
        // Its CSS is a bit strange, so we cant just supply global replacement CSS, it needs to be with a regex
        private static string FixShittyHtmlByStupidDevelopersFromStupidCompany(string receipt)
        {
            // Fixed pixel widths on the receipt container are stretched to the page width.
            receipt = Regex.Replace(receipt, "style=\"width:\\s*\\d+px;\\s*height:\\s*100%;\"", "style=\"width: 100%; height: 100%;\"");
            // Only 20 to 29px font sizes are matched, for example "font-size: 24px" becomes
            // "font-size:12px".
            receipt = Regex.Replace(receipt, "font-size:\\s*2[0-9]px", "font-size:12px");
            // A catch-all rule is appended inside the existing style block; receipts without a
            // style tag get no such rule.
            receipt = receipt.Replace("</style>", " * {font-size:12px} </style>");
            return receipt;
        }
    }
}

/*
 * Asks the terminal for a settlement enquiry for one day and lets the operator choose whether to
 * print the returned receipt. The reply is stored as the last settlement receipt before the choice
 * is shown. Both buttons end by hiding the prompt, and an empty reply closes the screen without a
 * message. Like Settlement, it keeps the base's immediate polling result.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Eftpos.Jalrera.Model.Request;
using ZenbeNia.Eftpos.Jalrera.Model.Response;
using ZenbeNia.Public.AppLogic.Hardware;
using ZenbeNia.Public.AppLogic.Hardware.Printing;
using ZenbeNia.Public.AppLogic.Settings;

namespace ZenbeNia.Eftpos.Jalrera.Processes
{
    internal class SettlementEnquiry : JalreraProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly JalreraSettings _jalreraSettings;
        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printerManager;
        private readonly DateTime _date;

        public SettlementEnquiry(JalreraApiClient apiClient, JalreraSettings jalreraSettings, IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, DateTime date) : base(prompt, apiClient)
        {
            _apiClient = apiClient;
            _jalreraSettings = jalreraSettings;
            _systemSettings = systemSettings;
            _printerManager = printerManager;
            _date = date;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Performing Settlement Enquiry");

            // "E" requests an enquiry. Formatting with the invariant culture keeps "/" as the
            // separator, because "/" in a format string is otherwise replaced by the current
            // culture's date separator.
            var settlementRequest = new SettlementRequest()
            {
                SettlementType = "E",
                SettlementDate = _date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)
            };

            var response = await _apiClient.Settlement(settlementRequest);

            HandleResponse(response?.Response);

            return true;
        }

        private void HandleResponse(MerchantResponseData? response)
        {
            if(response == null)
            {
                // The "Performing Settlement Enquiry" prompt is removed before the error is
                // thrown.
                HidePrompt();

                throw new Exception("Response was empty.");
            }

            // No receipt means nothing to show, so the screen just closes with no message to the
            // operator.
            if(string.IsNullOrEmpty(response.ReceiptData))
            {
                HidePrompt();
                return;
            }

            // Stored before the operator chooses, so it is kept even if they pick Don't Print.
            _jalreraSettings.LastSettlementReceipt = response.ReceiptData;

            var pp = new PromptParameters()
            {
                Title = "Settlement Enquiry",
                SubTitle = response.ResponseText,
                Button1 = "Don't Print",
                Button1CallBack = HidePrompt,
                Button2 = "Print Receipt",
                Button2CallBack = () => PrintReceipt(response)
            };

            ShowPrompt(pp);
        }

        private void PrintReceipt(MerchantResponseData response)
        {
            JalreraPrintHelper.PrintSettlementReceipt(_printerManager, TargetPrinter.Receipt, response);
            // The prompt is hidden only after the print call returns.
            HidePrompt();
        }
    }
}

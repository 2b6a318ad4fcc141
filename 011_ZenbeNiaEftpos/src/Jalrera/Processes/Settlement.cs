/*
 * Runs a settlement with type "C" as one request and shows the result. The accepted or declined
 * callback runs when that prompt ends. It derives from JalreraProcessBase rather than the
 * receipt-printing base and prints through JalreraPrintHelper with its own printer manager. It
 * does not override polling, so the base's immediate completion applies.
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
    internal class Settlement : JalreraProcessBase
    {
        private readonly JalreraApiClient _apiClient;
        private readonly JalreraSettings _jalreraSettings;
        private readonly ISystemSettings _systemSettings;
        private readonly IPrinterManager _printerManager;
        private readonly Action _accepted;
        private readonly Action _declined;

        public Settlement(JalreraApiClient apiClient, JalreraSettings jalreraSettings, IEftposPrompt prompt, ISystemSettings systemSettings, IPrinterManager printerManager, Action accepted, Action declined) : base(prompt, apiClient)
        {
            _apiClient = apiClient;
            _jalreraSettings = jalreraSettings;
            _systemSettings = systemSettings;
            _printerManager = printerManager;
            _accepted = accepted;
            _declined = declined;
        }

        protected override async Task<bool> InitiateTransaction()
        {
            ShowPrompt("Performing Settlement");

            // "C" requests an actual settlement; SettlementEnquiry sends "E" to the same endpoint.
            var settlementRequest = new SettlementRequest()
            {
                SettlementType = "C"
            };

            var response = await _apiClient.Settlement(settlementRequest);

            // A null envelope makes HandleResponse throw "Response was empty.".
            HandleResponse(response?.Response);

            return true;
        }

        private void HandleResponse(MerchantResponseData? response)
        {
            if(response == null)
            {
                throw new Exception("Response was empty.");
            }

            if(response.Success == "1")
            {
                // Both outcomes report back to the caller, each after its own configured prompt
                // duration.
                ShowTemporaryPrompt("Accepted", _accepted, _systemSettings.Values.SuccessMessageDuration);
            }
            else
            {
                ShowTemporaryPrompt(response.ResponseText ?? "Blank Response Text", _declined, _systemSettings.Values.FailedMessageDuration);
            }

            // Receipt handling runs for approvals and declines alike.
            HandleReceipt(response);
        }

        private void HandleReceipt(MerchantResponseData response)
        {
            // When no receipt data came back, the stored last settlement receipt is left
            // unchanged.
            if(string.IsNullOrEmpty(response.ReceiptData))
            {
                return;
            }

            _jalreraSettings.LastSettlementReceipt = response.ReceiptData;

            // When automatic printing is off, the receipt is only stored in LastSettlementReceipt.
            if(_jalreraSettings.AlwaysPrintSettlement)
            {
                JalreraPrintHelper.PrintSettlementReceipt(_printerManager, TargetPrinter.Receipt, response);
            }
        }
    }
}

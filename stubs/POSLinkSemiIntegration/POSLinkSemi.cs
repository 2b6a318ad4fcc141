// Stands in for PAX POSLinkSemiIntegration: POSLinkSemi hands out the Terminal for a communication
// setting, and the terminal answers DoCredit. This stand-in is the device: it answers with
// ResponseCode ("000000" approves, "100002" is cancelled on the terminal, any other declines).
using POSLinkAdmin;
using POSLinkAdmin.Util;
using POSLinkCore.CommunicationSetting;
using POSLinkSemiIntegration.Transaction;

namespace POSLinkSemiIntegration
{
    public class POSLinkSemi
    {
        private static readonly POSLinkSemi Instance = new POSLinkSemi();

        public static string ResponseCode { get; set; } = "000000";

        public static POSLinkSemi GetPOSLinkSemi() => Instance;

        public Terminal GetTerminal(CommunicationSetting setting) => setting == null ? null : new Terminal();
    }

    public class Terminal
    {
        public Transaction.Transaction Transaction { get; } = new Transaction.Transaction();
    }
}

namespace POSLinkSemiIntegration.Util
{
    public class TraceRequest
    {
        public string EcrReferenceNumber { get; set; }
    }
}

namespace POSLinkSemiIntegration.Transaction
{
    public class DoCreditRequest
    {
        public AmountRequest AmountInformation { get; set; }
        public Util.TraceRequest TraceInformation { get; set; }
        public POSLinkAdmin.Const.TransactionType TransactionType { get; set; }
    }

    public class DoCreditResponse
    {
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public AmountResponse AmountInformation { get; set; }
    }

    public class Transaction
    {
        /// <summary>
        /// The transaction type and reference are ignored, the approved amounts echo the requested
        /// ones, and the result is always OK, whereas the SDK reports a failed call to the terminal
        /// through ExecutionResult.
        /// </summary>
        public ExecutionResult DoCredit(DoCreditRequest request, out DoCreditResponse response)
        {
            response = new DoCreditResponse();
            var code = POSLinkSemi.ResponseCode;
            response.ResponseCode = code;
            response.ResponseMessage = code == "000000" ? "OK" : "DECLINED";
            response.AmountInformation = new AmountResponse
            {
                ApprovedAmount = request.AmountInformation.TransactionAmount,
                ApprovedCashBackAmount = request.AmountInformation.CashBackAmount
            };
            return new ExecutionResult(ExecutionResult.Code.OK);
        }
    }
}

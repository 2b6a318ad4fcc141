// Stands in for PAX POSLinkAdmin: the result of a call to the terminal, transaction types and
// the amount fields of requests and responses (amounts are strings of cents).
namespace POSLinkAdmin
{
    public class ExecutionResult
    {
        public enum Code { OK }

        private readonly Code _code;

        public ExecutionResult(Code code)
        {
            _code = code;
        }

        public Code GetErrorCode() => _code;
    }
}

namespace POSLinkAdmin.Const
{
    public enum TransactionType { SALE, CASH_OUT }
}

namespace POSLinkAdmin.Util
{
    public class AmountRequest
    {
        public string TransactionAmount { get; set; }
        public string CashBackAmount { get; set; }
    }

    public class AmountResponse
    {
        public string ApprovedAmount { get; set; }
        public string ApprovedCashBackAmount { get; set; }
        public string ApprovedMerchantFee { get; set; }
        public string ApprovedTipAmount { get; set; }
    }
}

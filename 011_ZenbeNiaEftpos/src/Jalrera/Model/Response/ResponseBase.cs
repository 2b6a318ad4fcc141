/*
 * Every reply is a ResponseBase<T> envelope holding a session id, a response type and a typed
 * Response payload. The concrete response classes only choose T, so logon and settlement share
 * MerchantResponseData, and purchase and query both carry a PurchaseResponseTransaction. Payloads
 * deriving from ResponseDataBase report their outcome as a Success string, which the processes
 * compare with "1", and a ResponseText that is shown on decline. Amounts arrive as integers and
 * are turned into decimals by the processes through AmountHelpers.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Jalrera.Model.Response
{
    /// <summary>
    /// Response types for the JALRERA API JSON bodies, parsed with Newtonsoft.Json.
    /// </summary>
    internal class ErrorResponse : ResponseBase<ErrorResponseData>
    {
    }

    internal class ErrorResponseData
    {
        [JsonProperty("ErrMessage")]
        public string? ErrorMessage { get; set; }
        public string? StatusCode { get; set; }
    }

    internal class LogonResponse : ResponseBase<MerchantResponseData>
    {
    }

    internal class MerchantResponseData : ResponseDataBase
    {
        public int Merchant { get; set; }
        /// <summary>
        /// This is an int here but a string on PurchaseResponseTransaction, where the receipt
        /// printer treats "1" as HTML.
        /// </summary>
        public int ReceiptType { get; set; }
        public string? ReceiptData { get; set; }
    }

    internal class PurchaseResponse : ResponseBase<PurchaseResponseData>
    {
    }

    internal class PurchaseResponseData
    {
        public TransactionStatus Status { get; set; }
        public string? StatusText { get; set; }
        public PurchaseResponseTransaction? Transaction { get; set; }
    }

    internal class PurchaseResponseTransaction : ResponseDataBase
    {
        /// <summary>
        /// The attributes map the prefixed wire names onto readable properties, so JSON "lCashOut"
        /// fills CashAmount; renaming a property without its attribute leaves it unset.
        /// </summary>
        [JsonProperty("TxnType")]
        public string? TransactionType { get; set; }
        [JsonProperty("lCashOut")]
        public int CashAmount { get; set; }
        [JsonProperty("lTipAmount")]
        public int TipAmount { get; set; }
        [JsonProperty("lAmount")]
        public int Amount { get; set; }
        [JsonProperty("lAuthorizedTotal")]
        public int Total { get; set; }
        [JsonProperty("lServiceFees")]
        public int ServiceFees { get; set; }
        public string? ReceiptData { get; set; }
        public string? ReceiptType { get; set; }
    }

    internal class QueryTransactionData
    {
        public TransactionStatus Status { get; set; }
        public string? StatusText { get; set; }
        public string? SessionId { get; set; }
        public PurchaseResponseTransaction? Transaction { get; set; }

        /// <summary>
        /// Passed as the base64 image for the accept/decline signature prompt while the status is
        /// AwaitingSignatureOk.
        /// </summary>
        public string? DigitalSig { get; set; }
    }

    internal class QueryTransactionResponse : ResponseBase<QueryTransactionData>
    {
    }

    internal abstract class ResponseBase<T>
    {
        public T? Response { get; set; }
        public string? SessionId { get; set; }
        public string? ResponseType { get; set; }
    }

    internal abstract class ResponseDataBase
    {
        public string? Success { get; set; }
        public string? ResponseText { get; set; }
    }

    internal class RkiResponse : ResponseBase<RkiResponseData>
    {
    }

    internal class RkiResponseData : ResponseDataBase
    {
        public string? Merchant { get; set; }
    }

    internal class SettlementResponse : ResponseBase<MerchantResponseData>
    {
    }
}

/*
 * Data shapes for Centrapay replies to cancel, pay, refund and connection calls. Most of these
 * have a Wrapped subclass that attaches a response code and error details to the typed body. The
 * classes hold only auto-properties with no logic, so property names keep their own mixed casing
 * and amounts are held as ValueItem.
 */
using System;
using System.Collections.Generic;

namespace ZenbeNia.Public.AppLogic.Payments.Centrapay.Model {
    /// <summary>
    /// One total entry, as grouped by PaidBy.assetTotals.
    /// </summary>
    public class AssetTotal {
        public string type { get; set; }
        public string description { get; set; }
        public string settlementDate { get; set; }
        public ValueItem total { get; set; }
        public string payerAccountId { get; set; }
    }
    public class CentrapayCancelPaymentResponse {
        public string type { get; set; }
        public ValueItem value { get; set; }
        public string assetType { get; set; }
        public string paymentRequestId { get; set; }
        public string shortCode { get; set; }
        public string merchantId { get; set; }
        public string merchantName { get; set; }
        public string merchantConfigId { get; set; }
        public string merchantAccountId { get; set; }
        public string createdAt { get; set; }
        public string createdBy { get; set; }
        public string paymentRequestCreatedBy { get; set; }
        public string activityNumber { get; set; }
    }
    public class WrappedCentrapayCancelPaymentResponse : WrappedResponse<CentrapayCancelPaymentResponse> {
    }
    public class CentrapayOpenConnectionResponse {
        public string Id { get; set; }
        public string MerchantId { get; set; }
        public string Status { get; set; }
        public string CreatedByAccountName { get; set; }
        public string Url { get; set; }
        public string CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public bool Test { get; set; }
    }
    public class WrappedCentraPayOpenConnectionResponse : WrappedResponse<CentrapayOpenConnectionResponse> {
    }
    /// <summary>
    /// Beyond the fields the cancel response has, this also carries Id, mode, externalPaymentRef
    /// and idempotencyKey.
    /// </summary>
    public class CentraPay_PayPaymentResponse {
        public string Id { get; set; }
        public string shortCode { get; set; }
        public string type { get; set; }
        public string assetType { get; set; }
        public string paymentRequestId { get; set; }
        public string merchantId { get; set; }
        public string merchantName { get; set; }
        public string merchantConfigId { get; set; }
        public ValueItem value { get; set; }
        public string merchantAccountId { get; set; }
        public string createdAt { get; set; }
        public string createdBy { get; set; }
        public string paymentRequestCreatedBy { get; set; }
        public string activityNumber { get; set; }
        public string mode { get; set; }
        public string externalPaymentRef { get; set; }
        public string idempotencyKey { get; set; }
    }
    public class WrappedCentrapay_PayPaymentResponse : WrappedResponse<CentraPay_PayPaymentResponse> {
    }
    public class PaidBy {
        public AssetTotal[] assetTotals { get; set; }
    }
    public class CentraPayRefundResponse {
        public string type { get; set; }
        public ValueItem value { get; set; }
        public string assetType { get; set; }
        public string paymentRequestId { get; set; }
        public string shortCode { get; set; }
        public string merchantName { get; set; }
        public string merchantId { get; set; }
        public string merchantAccountId { get; set; }
        public string merchantConfigId { get; set; }
        /// <summary>
        /// Unlike the other responses here, createdAt is a DateTime rather than a string, so its
        /// text must parse as a date when the object is filled.
        /// </summary>
        public DateTime createdAt { get; set; }
        public string createdBy { get; set; }
        public string paymentRequestCreatedBy { get; set; }
        public string activityNumber { get; set; }
        public string invoiceRef { get; set; }
        public List<LineItem> lineItems { get; set; }
    }
    public class WrappedPaymentResponse : WrappedResponse<PaymentResponse> {
    }
    /// <summary>
    /// Generic envelope that adds a typed Response body to the code and error fields of
    /// WrappedResponseBase. Each Wrapped class here is a closed form of it with no members of its
    /// own.
    /// </summary>
    public class WrappedResponse<T> : WrappedResponseBase {
        public T Response { get; set; }
    }

    /// <summary>
    /// Abstract, so it is only created through WrappedResponse&lt;T&gt; and its subclasses. It
    /// holds the numeric ResponseCode plus error details both as an ApiError object and as plain
    /// text.
    /// </summary>
    public abstract class WrappedResponseBase
    {
        public int ResponseCode { get; set; }
        public ApiError ResponseApiError { get; set; }
        public string ResponseErrorMessage { get; set; }
    }
}

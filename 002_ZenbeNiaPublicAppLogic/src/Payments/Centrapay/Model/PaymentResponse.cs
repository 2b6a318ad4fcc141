namespace ZenbeNia.Public.AppLogic.Payments.Centrapay.Model {
    /// <summary>
    /// A payment request as the service reports it; amounts are in cents, status is its text
    /// ("new", "paid", "expired", "cancelled").
    /// </summary>
    public class PaymentResponse {
        public string Id { get; set; }
        public string url { get; set; }
        public string status { get; set; }
        public string connectionStatus { get; set; }
        public ValueItem value { get; set; }
        public long remainingAmount { get; set; }
        public PaidBy paidBy { get; set; }
        public string createdAt { get; set; }
    }

    /// <summary>
    /// An amount in cents as text, with its currency.
    /// </summary>
    public class ValueItem {
        public string amount { get; set; }
        public string currency { get; set; }
    }

    /// <summary>
    /// One line of a refunded basket.
    /// </summary>
    public class LineItem {
        public string name { get; set; }
        public string sku { get; set; }
        public string qty { get; set; }
        public string price { get; set; }
        public string tax { get; set; }
        public string discount { get; set; }
    }

    /// <summary>
    /// The service's error; Message holds its code, such as "NOT_PAID".
    /// </summary>
    public class ApiError {
        public string Message { get; set; }
    }
}

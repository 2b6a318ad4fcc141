namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Request
{
    /// <summary>
    /// The request body is created with its data block so callers can send it without setting
    /// anything.
    /// </summary>
    internal class ReprintReceiptRequest
    {
        public ReprintRequestData Request { get; set; } = new ReprintRequestData();

        public class ReprintRequestData
        {
            /// <summary>
            /// The reprint type defaults to this value.
            /// </summary>
            public const string ReceiptPrintAll = "9";
            public const string ReprintTypeReprint = "1";
            public const string ReprintTypeGetLast = "2";

            public const string ReprintTypeMerchant = "M";
            public const string ReprintTypeCustomer = "C";

            public string ReprintType { get; set; } = ReceiptPrintAll;
        }
    }
}

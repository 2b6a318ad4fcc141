/*
 * Reprint request body whose nested Request is created up front, so a default instance already
 * asks for ReprintTypeReprint. The constants are static and are not serialized.
 */
namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Request
{
    internal class ReprintReceiptRequest
    {
        public ReprintRequestData Request { get; set; } = new ReprintRequestData();

        public class ReprintRequestData
        {
            /// <summary>
            /// Receipt auto-print code; this is not a reprint type.
            /// </summary>
            public const string ReceiptPrintAll = "9";
            public const string ReprintTypeReprint = "1";
            public const string ReprintTypeGetLast = "2";

            public const string ReprintTypeMerchant = "M";
            public const string ReprintTypeCustomer = "C";

            /// <summary>
            /// ReprintReceiptTransaction sends this default unchanged.
            /// </summary>
            public string ReprintType { get; set; } = ReprintTypeReprint;
        }
    }
}

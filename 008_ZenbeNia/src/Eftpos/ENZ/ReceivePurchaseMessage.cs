/*
 * Parses the terminal's purchase reply, keeping only the display text, the receipts and the result
 * code from field 5; the other fields are read and dropped.
 */
namespace ZenbeNia.Eftpos.ENZ
{
    public class ReceivePurchaseMessage : ReceivedMessageBase
    {
        public ReceivePurchaseMessage(byte[] data) : base(data)
        {
            // Fields 2 to 10 are required, so a reply with fewer than 11 fields throws here.
            var transactionDate = GetDataPart(2);
            var transactionTime = GetDataPart(3);
            var transactionType = GetDataPart(4);
            var response = GetDataPart(5);
            Display = GetDataPart(6);
            var amount = GetDataPart(7);
            var authenticationNumber = GetDataPart(8);
            var cardNumber = GetDataPart(9);
            var acquirerMessage = GetDataPart(10);
            // Missing receipts become empty strings.
            MerchantReceipt = GetDataPartOptional(11);
            CustomerReceipt = GetDataPartOptional(12);
            var scriptResult = GetDataPartOptional(13);
            var paymentBrand = GetDataPartOptional(14);
            var telileCreditId = GetDataPartOptional(15);
            var cardEntryMethod = GetDataPartOptional(16);

            ParseResponse(response);
        }

        public string Display { get; }
        public string MerchantReceipt { get; }
        public string CustomerReceipt { get; }
    }
}

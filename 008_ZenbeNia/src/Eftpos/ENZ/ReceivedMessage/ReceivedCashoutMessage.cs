/*
 * Reads a cash-out reply's fields by position through the base type's data-part getters, and keeps
 * only the display text and both receipts as properties.
 */
namespace ZenbeNia.Eftpos.ENZ.ReceivedMessage
{
    public class ReceivedCashoutMessage : ReceivedMessageBase
    {
        public string Display { get; }
        public string MerchantReceipt { get; }
        public string CustomerReceipt { get; }

        public ReceivedCashoutMessage(byte[] data) : base(data)
        {
            var referenceId = GetDataPart(2);
            var serialNumber = GetDataPart(3);
            var messageDisplayed = GetDataPart(4);
            Display = GetDataPart(5);
            var transactionError = GetDataPart(6);
            var transactionResult = GetDataPart(7);
            var retailerIndent = GetDataPart(8);
            var transactionStatus = GetDataPart(9);
            // Parts 10 onward go through the optional getter, unlike parts 2 to 9, which are read
            // with GetDataPart.
            MerchantReceipt = GetDataPartOptional(10);
            CustomerReceipt = GetDataPartOptional(11);
            var optionalData = GetDataPartOptional(12);
            var optionalData2 = GetDataPartOptional(13);
            var optionalData3 = GetDataPartOptional(14);
            // The response code is taken from part 4, the message-displayed field, not from the
            // error or result parts.
            ParseResponse(messageDisplayed);
        }
    }
}

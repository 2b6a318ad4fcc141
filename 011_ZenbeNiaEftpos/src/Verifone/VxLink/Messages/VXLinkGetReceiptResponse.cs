/*
 * Receipt reply that carries transaction ID, merchant index and receipt text, parsed from split
 * fields or written back out as a payload.
 */
namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public class VXLinkGetReceiptResponse : VXLinkStandardMessage
    {
        public string ReceiptText { get; private set; }

        public VXLinkGetReceiptResponse(int txID, int merchantIndex, string receiptText)
        {
            TxID = txID;
            MerchantIndex = merchantIndex;
            ReceiptText = receiptText;
        }

        public VXLinkGetReceiptResponse(string[] parts)
        {
            // Fields 1 and 2 must be integers and field 3 must exist; any failure becomes
            // InvalidVXLinkMessageException.
            try
            {
                TxID = int.Parse(parts[1]);
                MerchantIndex = int.Parse(parts[2]);
                ReceiptText = parts[3];
            }
            catch
            {
                throw new InvalidVXLinkMessageException("unable to parse message");
            }
        }

        public override string GetPayload()
        {
            // Example: TxID 42, merchant 0 and text ABC give GR,42,0,ABC.
            return string.Format("GR,{0},{1},{2}", TxID, MerchantIndex, ReceiptText);
        }
    }
}

/*
 * Request for the receipt text of one transaction and merchant index, written as a comma-separated
 * payload.
 */
namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    public class VXLinkGetReceiptRequest : VXLinkStandardMessage
    {
        public VXLinkGetReceiptRequest(int txID, int merchantIndex)
        {
            TxID = txID;
            MerchantIndex = merchantIndex;
        }

        public VXLinkGetReceiptRequest(string[] parts)
        {
            // A missing or non-numeric field, such as parts of length 2, is reported as
            // InvalidVXLinkMessageException.
            try
            {
                TxID = int.Parse(parts[1]);
                MerchantIndex = int.Parse(parts[2]);
            }
            catch
            {
                throw new InvalidVXLinkMessageException("unable to parse message");
            }
        }

        public override string GetPayload()
        {
            // Example: TxID 42 and merchant index 0 give GR?,42,0.
            return string.Format("GR?,{0},{1}", TxID, MerchantIndex);
        }
    }
}

/*
 * Reads a refund reply by position: part 5 is kept as the display text, and part 4 is passed to
 * ParseResponse.
 */
namespace ZenbeNia.Eftpos.ENZ.ReceivedMessage
{
    public class ReceivedRefundMessage : ReceivedMessageBase
    {
        public string Display { get; }

        public ReceivedRefundMessage(byte[] data) : base(data)
        {
            var referenceId = GetDataPart(2);
            var serialNumber = GetDataPart(3);
            var messageDisplayed = GetDataPart(4);
            Display = GetDataPart(5);
            ParseResponse(messageDisplayed);
        }
    }
}

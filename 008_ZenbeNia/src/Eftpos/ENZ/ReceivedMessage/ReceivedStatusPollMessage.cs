/*
 * Passes part 3 of a status poll reply to ParseResponse and keeps part 4 as Message.
 */
namespace ZenbeNia.Eftpos.ENZ.ReceivedMessage
{
    public class ReceivedStatusPollMessage : ReceivedMessageBase
    {
        public string Message { get; }

        public ReceivedStatusPollMessage(byte[] data) : base(data)
        {
            ParseResponse(GetDataPart(3));
            Message = GetDataPart(4);
        }
    }
}

/*
 * Parses a terminal display message, taking its text from the fourth comma-separated field.
 */
namespace ZenbeNia.Eftpos.ENZ
{
    public class ReceiveDisplayMessage : ReceivedMessageBase
    {
        public ReceiveDisplayMessage(byte[] data) : base(data)
        {
            Message = GetDataPart(3);
        }

        public string Message { get; }
    }
}

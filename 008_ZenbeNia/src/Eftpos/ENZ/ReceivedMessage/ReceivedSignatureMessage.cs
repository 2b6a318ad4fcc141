/*
 * Keeps part 3 of a signature request as the text shown in the operator prompt.
 */
namespace ZenbeNia.Eftpos.ENZ.ReceivedMessage
{
    public class ReceivedSignatureMessage : ReceivedMessageBase
    {
        public string Display { get; }

        public ReceivedSignatureMessage(byte[] data) : base(data)
        {
            Display = GetDataPart(3);
        }
    }
}

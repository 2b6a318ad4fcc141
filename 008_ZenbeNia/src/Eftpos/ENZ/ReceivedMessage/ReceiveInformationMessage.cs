/*
 * Adds nothing to its base type; the raw bytes go straight to the base constructor.
 */
namespace ZenbeNia.Eftpos.ENZ.ReceivedMessage
{
    public class ReceiveInformationMessage : ReceivedMessageBase
    {
        public ReceiveInformationMessage(byte[] data) : base(data)
        {
        }
    }
}

/*
 * Returns one fixed byte without GenerateBytes, so it carries no sequence reference.
 */
namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendAckMessage : SendMessageBase
    {
        public override byte[] GetBytes()
        {
            return new byte[] { 0x06 };
        }
    }
}

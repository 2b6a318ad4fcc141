/*
 * Builds a cancel request by passing the reference plus ",CAN,1" to GenerateBytes. For example,
 * reference 7 gives "7,CAN,1".
 */
namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendCancelMessage : SendMessageBase
    {
        private readonly int _sequenceReference;
        private readonly bool _accepted;

        public SendCancelMessage(int sequenceReference)
        {
            _sequenceReference = sequenceReference;
        }

        public override byte[] GetBytes()
        {
            return GenerateBytes(_sequenceReference + ",CAN,1");
        }
    }
}

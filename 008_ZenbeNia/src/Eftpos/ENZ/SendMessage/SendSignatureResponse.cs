/*
 * Answers a signature check with YES or NO after the reference and ",SIG,1,". For example,
 * reference 4 accepted gives "4,SIG,1,YES".
 */
namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendSignatureResponse : SendMessageBase
    {
        private readonly int _sequenceReference;
        private readonly bool _accepted;

        public SendSignatureResponse(int sequenceReference, bool accepted)
        {
            _sequenceReference = sequenceReference;
            _accepted = accepted;
        }

        public override byte[] GetBytes()
        {
            return GenerateBytes(_sequenceReference + ",SIG,1," + (_accepted ? "YES" : "NO"));
        }
    }
}

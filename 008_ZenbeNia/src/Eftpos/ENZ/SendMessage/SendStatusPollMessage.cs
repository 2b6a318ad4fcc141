/*
 * Builds a status poll from the sequence reference, fixed fields and the running assembly's file
 * version, and passes it to GenerateBytes.
 */
using System.Diagnostics;
using System.Reflection;

namespace ZenbeNia.Eftpos.ENZ.SendMessage
{
    public class SendStatusPollMessage : SendMessageBase
    {
        private readonly int _sequenceReference;

        public SendStatusPollMessage(int sequenceReference)
        {
            _sequenceReference = sequenceReference;
        }

        public override byte[] GetBytes()
        {
            // The version is read from the executing assembly's file on every call. For example,
            // reference 2 yields the text "2,POL,1,2.8," followed by the fixed name, the version
            // and ",,N,".
            var version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            return GenerateBytes(_sequenceReference + ",POL,1,2.8,ZenbeNia," + version + ",,N,");
        }
    }
}

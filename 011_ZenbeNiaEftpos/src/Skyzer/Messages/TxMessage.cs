using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    internal abstract class TxMessage
    {
        static byte[] desKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        protected abstract List<byte> GetPayload();
        public virtual byte[] GetBytes()
        {
            var command = MessageMap.GetCommand(GetType());
            var output = new List<byte> {0x02, command};

            var unescaped = GetPayload().ToArray();
            unescaped = EscapeStxEtx(unescaped);

            output.AddRange(unescaped);
            output.AddRange(EscapeStxEtx(Encryption.GenerateMAC(output.Skip(1).ToArray(), desKey).Take(1).ToArray()));
            output.Add(0x03);
            output.Add(Encryption.CalculateLRC(output.Skip(1).ToArray()));

            return output.ToArray();
        }

        protected static byte[] NumberPadded(int number, int padding = 12)
        {
            return Encoding.ASCII.GetBytes(number.ToString().PadLeft(padding, '0'));
        }

        static byte[] EscapeStxEtx(byte[] input)
        {
            var output = new List<byte>();
            foreach (var b in input)
            {
                if (b == 0x02 || b == 0x03 || b == 0x10)
                    output.Add(0x10);

                output.Add(b);
            }

            return output.ToArray();
        }
    }
}

/*
 * Frames outgoing payloads for derived messages as STX, the ASCII bytes, ETX and a check byte.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ZenbeNia.Eftpos.ENZ
{
    public abstract class SendMessageBase
    {
        public abstract byte[] GetBytes();

        protected byte[] GenerateBytes(string asciiString)
        {
            return GenerateBytes(Encoding.ASCII.GetBytes(asciiString));
        }

        protected byte[] GenerateBytes(byte[] bytes)
        {
            var list = new List<byte>();

            list.Add(2);
            list.AddRange(bytes);
            list.Add(3);
            list.Add(Hash(list));
            return list.ToArray();
        }

        private byte Hash(IEnumerable<byte> bytes)
        {
            // XOR of every byte after STX, ETX included; payload 41 42 gives 41^42^03 = 00.
            return bytes.Skip(1).Aggregate<byte, byte>(0, (current, b) => (byte)(current ^ b));
        }
    }
}

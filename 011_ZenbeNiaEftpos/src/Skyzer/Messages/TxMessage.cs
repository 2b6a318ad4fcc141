/*
 * Frames outgoing messages: STX, the command byte that MessageMap gives for the concrete type, the
 * escaped payload, one escaped MAC byte, ETX and an LRC byte. Subclasses supply only GetPayload.
 */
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
            var output = new List<byte> {ControlCharacters.STX, command};

            var unescaped = GetPayload().ToArray();
            unescaped = EscapeStxEtx(unescaped);

            output.AddRange(unescaped);
            // The MAC covers the command byte and the escaped payload, leaving out STX; only its
            // first byte is kept, and that byte is escaped too.
            output.AddRange(EscapeStxEtx(Encryption.GenerateMAC(output.Skip(1).ToArray(), desKey).Take(1).ToArray()));
            output.Add(ControlCharacters.ETX);
            // The LRC covers everything after STX, up to and including ETX.
            output.Add(Encryption.CalculateLRC(output.Skip(1).ToArray()));

            return output.ToArray();
        }

        /// <summary>
        /// Example: NumberPadded(1250) gives the ASCII digits 000000001250; longer numbers are not
        /// cut.
        /// </summary>
        protected static byte[] NumberPadded(int number, int padding = 12)
        {
            return Encoding.ASCII.GetBytes(number.ToString().PadLeft(padding, '0'));
        }

        static byte[] EscapeStxEtx(byte[] input)
        {
            var output = new List<byte>();
            foreach (var b in input)
            {
                // Each STX, ETX or DLE byte is preceded by a DLE, so framing bytes never appear
                // bare inside the escaped data.
                if (b == ControlCharacters.STX || b == ControlCharacters.ETX || b == ControlCharacters.DLE)
                    output.Add(ControlCharacters.DLE);

                output.Add(b);
            }

            return output.ToArray();
        }
    }
}

/*
 * Splits display data into two 20-character ASCII lines, each trimmed; fewer than 40 bytes makes
 * Substring throw.
 */
using System.Text;

namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    class DisplayRx : RxMessage
    {
        public DisplayRx(byte[] data)
        {
            var text = Encoding.ASCII.GetString(data);

            Line1 = text.Substring(0, 20).Trim();
            Line2 = text.Substring(20, 20).Trim();
        }

        public string Line1 { get; }
        public string Line2 { get; }
    }
}

/*
 * Renders a byte array as lowercase hex, two characters per byte, so {0x0A, 0xFF} becomes "0aff";
 * a null array throws.
 */
using System.Text;

namespace ZenbeNia.Eftpos.Helpers
{
    internal static class ByteHelpers
    {
        internal static string ByteArrayToString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                sb.AppendFormat("{0:x2}", b);
            }

            return sb.ToString();
        }
    }
}

/*
 * Hashes the UTF-8 bytes of a string with SHA-256 and returns the digest as 64 lowercase hex
 * characters, two per byte through the "x2" format.
 */
using System.Text;
using System.Security.Cryptography;

namespace ZenbeNia.Public.AppLogic.Helpers
{
    static class Sha256
    {
        internal static string Hash(string value)
        {
            var sb = new StringBuilder();

            using (SHA256 hash = SHA256.Create())
            {
                Encoding enc = Encoding.UTF8;
                foreach (byte b in hash.ComputeHash(enc.GetBytes(value)))
                    sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }
    }
}

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
    /// <summary>
    /// Base class for POD encodings - BcdString and HexString. POD encodings
    /// are used for data that is to be shown on display or console.
    /// </summary>
	public abstract class PODEncoding : Encoding
	{
        /// <summary>
        /// Shared instances that callers get from BCD and Hex rather than making new ones.
        /// </summary>
        static private PODEncoding bcd_ = new BCDStringEncoding();
        static private PODEncoding hex_ = new HexEncoding();

        static public PODEncoding BCD => bcd_;

        static public PODEncoding Hex => hex_;

        /// <summary>
        /// Returns a string from the given bytearray
        /// </summary>
        /// <param name="bytes">
        /// The byte array to decode.
        /// </param>
        /// <returns></returns>
        public virtual string GetString(ByteArray bytes)
        {
            // Copies the ByteArray into a byte array and decodes that through the Encoding
            // overloads.
            return GetString(bytes.ToBytes());
        }

        /// <summary>
        /// Returns a byte array from the given string
        /// </summary>
        /// <param name="text">
        /// String to convert into a byte array.
        /// </param>
        /// <returns></returns>
        public virtual ByteArray GetByteArray(string text)
        {
            return new ByteArray(GetBytes(text));
        }
    }
}

using System.Diagnostics.CodeAnalysis;
using System;

namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
    /// <summary>
    /// BCD encoding. Used for encoding data passed to BcdString parameter
    /// of the Parameter class.
    /// </summary>
    public class BCDStringEncoding : PODEncoding
    {
        ///<summary>
        /// The BCD map
        ///</summary>
        private static char[] bcdMap_ =
        {
            '0',
            '1',
            '2',
            '3',
            '4',
            '5',
            '6',
            '7',
            '8',
            '9'
        };

        /// <summary>
        /// Calculates the number of bytes that the given characters will encode.
        /// </summary>
        /// <param name="chars">
        /// Array of characters
        /// </param>
        /// <param name="index">
        /// The position within the character array.
        /// </param>
        /// <param name="count">
        /// The number of characters to encode.
        /// </param>
        /// <returns>
        /// Returns the number of bytes that will be produced by encoding by encoding the characters
        /// specified by chars.
        /// </returns>
        public override int GetByteCount(char[] chars, int index, int count)
        {
            // Two digits share a byte and an odd count rounds up, e.g. 5 characters need 3 bytes.
            return count / 2 + count % 2;
        }

        /// <summary>
        /// Encodes a set of characters into a sequence of bytes.
        /// </summary>
        /// <param name="chars">
        /// The character array containing the set of characters
        /// to encode.
        /// </param>
        /// <param name="charIndex">
        /// The index of the first character to encode.
        /// </param>
        /// <param name="charCount">
        /// The number of characters to encode.
        /// </param>
        /// <param name="bytes">
        /// The byte array to contain the resulting sequence of bytes.
        /// </param>
        /// <param name="byteIndex">
        /// The index at which to begin writing the resulting sequence of bytes.
        /// </param>
        /// <returns>
        /// Returns the actual number of bytes written at the location indicated by the
        /// bytes parameter.
        /// </returns>
        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            // An odd count leaves the first high nibble as zero padding, so "123" becomes 0x01
            // 0x23.
            int offset = charCount % 2;
            if (offset == 1)
            {
                bytes[byteIndex] = 0;
            }
            // i counts nibble slots and starts at 1 for an odd count; the character read is always
            // at i - offset.
            for (int i = offset; i < charCount + offset; i++)
            {
                if (i % 2 == 0)
                {
                    // Assigning the high nibble also clears the low one, so the OR below needs no
                    // zeroed buffer.
                    bytes[byteIndex + i / 2] = (byte)(CharToDigit(chars[charIndex + i - offset]) << 4);
                }
                else
                {
                    bytes[byteIndex + i / 2] |= (byte)CharToDigit(chars[charIndex + i - offset]);
                }
            }
            // Same value as GetByteCount, so the space a caller sizes matches what is written.
            return charCount / 2 + charCount % 2;
        }

        /// <summary>
        /// Calculates the number of characters obtained by decoding a
        /// sequence of bytes.
        /// </summary>
        /// <param name="bytes">
        /// The sequence of bytes to decode.
        /// </param>
        /// <param name="index">
        /// The position within the byte array.
        /// </param>
        /// <param name="count">
        /// The number of bytes to decode.
        /// </param>
        /// <returns>
        /// Returns the number of characters that will be produced if
        /// the given range of bytes is decoded.
        /// </returns>
        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            // Every byte decodes to exactly two characters, so any left-hand padding digit from
            // GetBytes comes back as a leading '0'.
            return count * 2;
        }

        /// <summary>
        /// Decodes a sequence of bytes into a set of characters.
        /// </summary>
        /// <param name="bytes">
        /// The sequence of bytes to decode.
        /// </param>
        /// <param name="byteIndex">
        /// The index of the first byte to decode.
        /// </param>
        /// <param name="byteCount">
        /// The number of bytes to decode.
        /// </param>
        /// <param name="chars">
        /// The character array to contain the resulting set of characters.
        /// </param>
        /// <param name="charIndex">
        /// The index at which to begin writing the resulting set of characters.
        /// </param>
        /// <returns>
        /// Returns the actual number of characters written at the location indicated by the chars parameter.
        /// </returns>
        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            for (int i = 0; i < byteCount; i++)
            {
                // A nibble from 10 to 15 falls past the end of the map and throws
                // IndexOutOfRangeException.
                chars[charIndex + i * 2] = bcdMap_[bytes[byteIndex + i] >> 4];
                chars[charIndex + i * 2 + 1] = bcdMap_[bytes[byteIndex + i] & 0x0F];
            }
            return byteCount * 2;
        }

        /// <summary>
        /// The maximum number of bytes produced by encoding the specified number
        /// of characters.
        /// </summary>
        /// <param name="charCount">
        /// The number of chars to encode.
        /// </param>
        /// <returns>
        /// Returns the maximum number of bytes produced by encoding the specified number
        /// of characters.
        /// </returns>
        public override int GetMaxByteCount(int charCount)
        {
            return charCount / 2 + charCount % 2;
        }

        /// <summary>
        /// The maximum number of characters produced by decoding the specified number
        /// of bytes.
        /// </summary>
        /// <param name="byteCount">
        /// The number of bytes to decode.
        /// </param>
        /// <returns>
        /// Returns the maximum number of characters produced by decoding the specified number
        /// of bytes.
        /// </returns>
        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount * 2;
        }

        /// <summary>
        /// Converts a character into a digit.
        /// </summary>
        /// <param name="ch">Character to convert</param>
        /// <returns>Returns a value corresponding to a character.</returns>
        private short CharToDigit(char ch)
        {
            // Only ASCII digits pass; any other character throws ArgumentException.
            if (ch >= '0' && ch <= '9')
            {
                return (short)(ch - '0');
            }
            throw new ArgumentException(string.Format("invalid BCD character - '{0}'", ch));
        }
    }
}

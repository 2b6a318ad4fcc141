using System;
using System.Diagnostics.CodeAnalysis;

namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
    /// <summary>
    ///  This class encodes a numeric value to a BCD format
    ///  and back again.
    /// </summary>
    public sealed class BCDEncoding : NumberEncoding
    {
        /// <summary>
        /// Packs a number into a fieldSize amount of bytes
        /// starting at the specified index and places it in the
        /// byte array.  In order for this encoding type to work
        /// correctly, you need to pass a fieldSize of 2x, IE 2 times
        /// the digits required.
        /// </summary>
        /// <param > number the long value to convert to bytes</param>
        /// <param > index the indext of the array to start converting</param>
        /// <param > fieldSize the size of the field to convert</param>
        /// <param > buffer the byte array to write the value</param>
        /// <exception> System.OverflowException Thrown when the number exceeds
        /// the amount of digits to represent it.
        /// </exception>
        public override void NumberToBytes(long number, int index, int fieldSize, ByteArray buffer)
        {

            // The check uses fieldSize bytes from index, although the loop below writes at most
            // fieldSize bytes.
            if (index + fieldSize > buffer.Count)
            {
                throw new System.ArgumentException("fieldSize exceeds buffer size");
            }

            // The field is cleared first, as the digits below are ORed into their nibbles.
            for (int i = 0; i < fieldSize; ++i)
            {
                buffer[index + i] = 0;
            }

            // 2n-1, because each byte in our buffer represent two digits,
            // and we're starting with a 0 base index
            long num = number;
            // The loop runs over digit slots from last to first and stops early at zero, so
            // leading slots stay zero; 0 leaves the whole field zero.
            for (int i = (fieldSize * 2) - 1; num > 0 && i >= 0; --i)
            {

                // get the last digit
                long digit = num % 10;

                // drop last digit off
                num = num / 10;

                // see if this is the even or odd digit
                if (i % 2 == 0)
                {
                    // store the last digit in MSB position
                    // if its even
                    buffer[index + (i / 2)] = (byte)(buffer[index + (i / 2)] | (byte)(digit << 4));
                }
                else
                {
                    // store the last digit in the LSB position
                    // if its odd
                    buffer[index + (i / 2)] = (byte)(buffer[index + (i / 2)] | (byte)digit);
                }

            }

            // do final check, or normally check for overflow.
            // if we still have stuff left over, then there's
            // a problem
            if (num > 0)
            {
                // Throws once every slot is used with digits left over; digits already written
                // stay in the buffer.
                throw new System.OverflowException("number exceeds digit count");
            }
        }

        /// <summary>
        ///  Converts a group of bytes starting at the specified
        /// index to a numeric value. In order for this encoding type to work
        /// correctly, you need to pass a fieldSize of 2x, IE 2 times
        /// the digits required.
        /// </summary>
        /// <param > value the long value to convert to bytes</param>
        /// <param > index the indext of the array to start converting</param>
        /// <param > fieldSize the size of the field to convert</param>
        /// <exception> System.OverflowException Thrown when the number exceeds
        /// the amount of digits to represent it.
        /// </exception>
        public override void BytesToNumber(ByteArray buffer, int index, int fieldSize, out System.Int64 number)
        {

            // Each byte adds two decimal digits, e.g. bytes 0x12 0x34 give 1234.
            number = 0;

            for (int idx = 0; idx < fieldSize; ++idx)
            {

                // push the existing number forward by two digits
                number = checked(number * 100);

                // update MSB number first
                long msb = ((buffer[index + idx]) & 0xF0) >> 4;
                long lsb = (buffer[index + idx]) & 0x0F;
                // d is worked out before the nibble checks, but it is added only after both
                // nibbles are shown to be 0 to 9.
                long d = msb * 10 + lsb;

                if (msb > 9)
                {
                    throw new System.OverflowException("invalid BCD buffer");
                }
                else if (lsb > 9)
                {
                    throw new System.OverflowException("invalid BCD buffer");
                }

                number = checked(number + d);

                // Checked arithmetic above throws on going past long.MaxValue; a negative result
                // is still treated as a value too large for 64 bits.
                if (number < 0)
                {
                    throw new System.OverflowException("BCD number won't fit into 64 bits");
                }
            }
        }
    }
}

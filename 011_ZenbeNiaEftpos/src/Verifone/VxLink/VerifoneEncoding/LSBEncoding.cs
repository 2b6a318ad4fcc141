using System;

namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
    /// <summary>
    /// This class encodes a numeric value to a Least Significant Byte
    /// format
    /// </summary>
    public sealed class LSBEncoding : NumberEncoding
    {
        /// <summary>
        /// Packs a number into a fieldSize amount of bytes
        /// starting at the specified index and places it in the 
        /// byte array. 
        /// </summary>
        /// <param > number the long value to convert to bytes</param>
        /// <param > index the indext of the array to start converting</param>
        /// <param > fieldSize the size of the field to convert</param>
        /// <param > buffer the byte array to write the value</param>
        public override void NumberToBytes(long number, int index, int fieldSize, ByteArray buffer)
        {

            // check to see if we are converting a negative number or a
            // positive number
            long num = number;

            // The arithmetic shift keeps the sign, so a negative number fills the remaining bytes
            // with 0xFF.
            for (int i = 0; i < fieldSize; i++)
            {

                // extract the least significant byte
                byte b = (byte)(num & 0xFF);

                // chop off this byte from the number
                // this could put us off-balance, IE if we are a negative
                // number, num = 0xFFFFFFFE may mean what num = 0xFFFFFFFF 
                // would've
                num >>= 8;

                // write 
                buffer[index + i] = b;
            }

            // do final check overflow condition check. We can have the value
            // of long.MinValue
            if (num < -1 || num > 0)
            {
                throw new System.OverflowException("number exceeds field size");
            }
        }


        /// <summary>
        ///  Converts a group of bytes starting at the specified
        /// index to a numeric value.
        /// </summary>
        /// <param > value the long value to convert to bytes</param>
        /// <param > index the indext of the array to start converting</param>
        /// <param > fieldSize the size of the field to convert</param>
        public override void BytesToNumber(ByteArray buffer, int index, int fieldSize, out long number)
        {

            // see if we are converting a negative number, by checking to
            // see if the most significant byte has the bit 7 pattern
            if ((buffer[index + fieldSize - 1] & 0x80) == 0x80)
            {

                // Starting from -1 sign-extends, so after the shifts below the bits above the
                // field stay set, e.g. one byte 0xFE reads as -2.
                number = -1;

            }
            else
            {

                // this is a positive number
                number = 0;
            }

            // if our fieldSize is over 8 bytes then we need to make
            // sure it all matches the sign pattern, other if we converted
            // a negative number
            if (fieldSize > 8)
            {

                // check the remaining bytes to make sure that the pattern
                // was matched, if not, we're in a warning state
                for (int i = 8; i < fieldSize; i++)
                {

                    // check -1 == 0xFF == 255, 255 & 255, 0 & 0
                    if ((buffer[index + i] & 0xFF) != (number & 0xFF))
                    {
                        throw new System.OverflowException("field too big for long");
                    }
                }
            }

            // convert the MSB to the LSB
            for (int i = fieldSize - 1; i >= 0; --i)
            {

                // cast our byte
                byte b = buffer[index + i];

                // shift our number over before we overwrite our LSB with
                // our new business
                number <<= 8;

                // combine the numbers
                number |= b;
            }
        }
    }
}

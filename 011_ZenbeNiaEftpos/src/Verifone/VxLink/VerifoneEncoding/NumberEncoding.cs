namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
    /// <summary>
    ///  This is the super base class for all number encodings.  Every
    /// value must have an encoding format so that we can correctly
    /// pack and unpack the values.
    /// </summary>
    public abstract class NumberEncoding
    {

        /// <summary>
        /// One shared instance of each format; the shown encodings keep no state between calls.
        /// </summary>
        static private NumberEncoding msb_ = new MSBNumberEncoding();
        static private LSBEncoding lsb_ = new LSBEncoding();
        static private BCDEncoding bcd_ = new BCDEncoding();

        /// <summary>
        /// Abstract functions for packing and unpacking numbers into and from selected
        /// value into a byte array. This is how field sizes are specified and how the actual numbers
        /// are represented as binary in the ByteArray of the packet.
        /// </summary>
        public abstract void NumberToBytes(long number, int index, int fieldSize, ByteArray buffer);
        /// <summary>
        /// Each format fills exactly fieldSize bytes from index; BCD and LSB throw
        /// OverflowException when the value does not fit.
        /// </summary>
        public abstract void BytesToNumber(ByteArray buffer, int index, int fieldSize, out long number);

        /// <summary>
        /// The MSB (most significant byte first or reading from left to right) encoding object.
        /// </summary>
        static public NumberEncoding MSB => msb_;

        /// <summary>
        /// Returns a reference to the <c>LSBEncoding</c>.
        /// </summary>
        static public NumberEncoding LSB => lsb_;

        /// <summary>
        /// Returns a reference to the <c>BCDEncoding</c>.
        /// </summary>
        static public NumberEncoding BCD => bcd_;
    }
}

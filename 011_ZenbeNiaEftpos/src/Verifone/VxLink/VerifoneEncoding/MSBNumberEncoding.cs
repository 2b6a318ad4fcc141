namespace ZenbeNia.Eftpos.Verifone.VXLink.VerifoneEncoding
{
    /// <summary>
    /// The MSB format as a NumberEncoding; the static MSBEncoding helper does the work.
    /// </summary>
    public sealed class MSBNumberEncoding : NumberEncoding
    {
        public override void NumberToBytes(long number, int index, int fieldSize, ByteArray buffer) => MSBEncoding.NumberToBytes(number, index, fieldSize, buffer);

        public override void BytesToNumber(ByteArray buffer, int index, int fieldSize, out long number) => MSBEncoding.BytesToNumber(buffer, index, fieldSize, out number);
    }
}

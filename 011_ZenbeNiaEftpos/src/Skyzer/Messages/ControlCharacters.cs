/*
 * Byte values of the framing, escape and acknowledgement characters used on the Skyzer link.
 */
namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    public class ControlCharacters
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte DLE = 0x10;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;
    }
}

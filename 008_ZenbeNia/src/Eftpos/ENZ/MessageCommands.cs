/*
 * Names the ASCII control bytes used by the ENZ protocol code; MessageParser compares a one-byte
 * reply against ACK.
 */
namespace ZenbeNia.Eftpos.ENZ
{
    internal class MessageCommands
    {
        #region Control Characters
        public const byte FS = 0x1C;
        public const byte DLE = 0x10;
        public const byte STX = 0x02;
        public const byte ETX = 0x03;
        public const byte ENQ = 0x05;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;
        public const byte COMMA = 0x2C;
        #endregion
    }
}

/*
 * Declares MessagePacket as a public class with no fields or methods.
 */
namespace ZenbeNia.Eftpos.ENZ
{
    public class MessagePacket
    {
    }
}

/*
 * Adds no fields and relies on the base type's parameterless constructor.
 */
namespace ZenbeNia.Eftpos.ENZ.ReceivedMessage
{
    public class ReceivedAckMessage : ReceivedMessageBase
    {
    }
}

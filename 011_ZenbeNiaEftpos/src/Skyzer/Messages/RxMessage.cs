/*
 * Base type that MessageMap.FromRaw returns and MessageParser events carry.
 */
namespace ZenbeNia.Eftpos.Skyzer.Messages
{
    class RxMessage
    {
    }
}

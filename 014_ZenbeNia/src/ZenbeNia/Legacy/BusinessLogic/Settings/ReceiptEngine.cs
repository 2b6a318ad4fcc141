/*
 * Choice of receipt engine, stored as Legacy 0 or Modern 1.
 */
namespace ZenbeNia.Legacy.BusinessLogic.Settings
{
    public enum ReceiptEngine
    {
        Legacy = 0,
        Modern = 1
    }
}

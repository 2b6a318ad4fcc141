/*
 * Tells which way a transfer runs: none, from-to or to-from.
 */
namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public enum TransferDirection
    {
        None,
        FromTo,
        ToFrom
    }
}

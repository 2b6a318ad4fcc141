/*
 * Sync states; Online is 0, so it is the default value.
 */
namespace ZenbeNia.Public.AppLogic.Sync
{
    public enum SyncStatus
    {
        Online,
        InProgress,
        Offline
    }
}

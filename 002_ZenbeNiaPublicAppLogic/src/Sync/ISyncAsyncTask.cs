/*
 * Declares one awaitable RunAsync; ISyncService.AddSyncTask and RemoveSyncTask take such tasks.
 */
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Sync
{
    public interface ISyncAsyncTask
    {
        Task RunAsync();
    }
}

/*
 * Exposes a settable current Store, its nullable id, a change event and a store lookup by nullable
 * id.
 */
using System;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Stores
{
    public interface IStoreManager
    {
        event EventHandler<EventArgs> CurrentStoreChanged;
        int? CurrentStoreId { get; }
        Store CurrentStore { get; set; }

        Store GetStoreSafe(int? storeId);
    }
}

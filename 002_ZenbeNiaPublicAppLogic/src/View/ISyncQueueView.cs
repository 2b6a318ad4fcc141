/*
 * Describes a view listing SyncItem entries that raises ItemClicked with the clicked item and has
 * a cancel button.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Sync;
using System;

namespace ZenbeNia.Public.AppLogic.View
{
    public interface ISyncQueueView : IView
    {
        IButton Cancel { get; }

        void DisplayItems(SyncItem[] items);

        event Action<SyncItem> ItemClicked;
    }
}

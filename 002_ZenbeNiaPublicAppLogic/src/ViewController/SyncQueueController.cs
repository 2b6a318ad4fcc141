/*
 * Lists unsynced items from the sync service and lets the user delete or retry them. The list
 * refreshes on SyncQueueChanged, which is subscribed in ViewLoaded and removed in ViewUnloaded,
 * and after each retry. Every refresh runs inside View.UpdateUi and closes the screen once the
 * queue is empty. Retries clear each item's error state and start SyncNow(false) on a background
 * task without awaiting it.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Public.AppLogic.ViewController
{
    public class SyncQueueController : ViewControllerBase<ISyncQueueView>
    {
        private readonly ISyncService _syncService;
        private readonly IUserSession _userSession;

        public SyncQueueController(ISyncService syncService, IViewService viewService, IMessageBox messageBox, IUserSession userSession)
            : base(viewService, messageBox)
        {
            _syncService = syncService;
            _userSession = userSession;
        }

        protected override void ViewLoaded()
        {
            _syncService.SyncQueueChanged += _syncService_SyncQueueChanged;

            UpdateSyncQueue();

            View.Cancel.Clicked += (s, e) => PopViewController();

            View.ItemClicked += View_ItemClicked;

            View.Title = "Unsynced Items";
        }

        private void View_ItemClicked(SyncItem item)
        {
            // Each tap offers three actions. Retry All acts on the whole queue regardless of which
            // item was tapped.
            ViewService.ShowSelector("Select Action", new[]
            {
                new ContextMenuItem("Delete", () => DeleteItem(item)),
                new ContextMenuItem("Retry", () => RetryItem(item)),
                new ContextMenuItem("Retry All", RetryAll),
            });
        }

        private void DeleteItem(SyncItem item)
        {
            // An item currently being processed cannot be deleted, and only admins may delete at
            // all. The deletion itself runs through DoSafe with the title "Error".
            if (item.Process)
            {
                MessageBox.ShowMessage("Error", "Item is being processed.");
                return;
            }

            if (!PermissionsHelper.IsAdmin(_userSession))
            {
                MessageBox.ShowMessage("Error", "Only admins can delete unsynced items.");
                return;
            }

            DoSafe(() => _syncService.DeleteItem(item), "Error");
        }

        private void RetryItem(SyncItem item)
        {
            // The item's error fields are reset before a sync is triggered. Task.Run is not
            // awaited, so the list refreshes before that sync finishes, and later refreshes come
            // from SyncQueueChanged.
            item.Error = string.Empty;
            item.ErrorRecoverable = true;
            Task.Run(async () => await _syncService.SyncNow(false));
            UpdateSyncQueue();
        }

        private void RetryAll()
        {
            // Every queued item is reset, including any being processed, before a single
            // background sync is started.
            foreach (var item in _syncService.Queue)
            {
                item.Error = string.Empty;
                item.ErrorRecoverable = true;
            }
            
            Task.Run(async () => await _syncService.SyncNow(false));
            UpdateSyncQueue();
        }

        public override void ViewUnloaded()
        {
            base.ViewUnloaded();

            _syncService.SyncQueueChanged -= _syncService_SyncQueueChanged;
        }

        private void _syncService_SyncQueueChanged(object sender, EventArgs e)
        {
            UpdateSyncQueue();
        }

        private void UpdateSyncQueue()
        {
            View.UpdateUi(delegate
            {
                // An empty queue pops the screen, so removing the last item closes it
                // automatically.
                if (_syncService.Queue.Length == 0)
                    {
                    PopViewController();
                    return;
                }

                View.DisplayItems(_syncService.Queue);
            });
        }
    }
}

/*
 * Shows takeaway sales in two tabs, active and archived, and lets the user sort, archive, delete
 * or recall them. PerformItemLoad fetches both lists from the queue off the UI and assigns them to
 * the tabs in one UI update. Every change, whether it affects one item or all of them, asks for
 * confirmation, calls the queue, then reloads through PerformItemLoad. A recall either hands a
 * sale back to the queue or, for a completed sale, fetches a fresh copy from the API and installs
 * it in the sale manager; both paths close the screen. Each tab keeps its own sort direction.
 */
using System;
using System.Linq;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.SaleManager;
using ZenbeNia.Public.AppLogic.TakeAway;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.AppLogic.View.Dynamic;
using ZenbeNia.Public.AppLogic.ViewController.Dynamic;
using ZenbeNia.Public.AppLogic.ViewModel;
using ZenbeNia.Public.Logic;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Service;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.ViewController.Sales.TakeAway
{
    public class TakeAwayQueueController : DynamicTabbedViewController
    {
        private readonly ILookupService _lookupService;
        private readonly ITakeAwayQueue _takeAwayManager;
        private readonly ISaleManager _saleManager;
        private readonly IApiFunctionsAsync _apiFunctionsAsync;
        private readonly IUserSession _userSession;

        private IDynamicListViewTab _activeTab;
        private IDynamicListViewTab _archivedTab;
        /// <summary>
        /// Starts false because the archive loads newest first, so the first Sort press on Archived
        /// flips it to true and shows the oldest first.
        /// </summary>
        private bool _archivedSortAscending;
        /// <summary>
        /// Starts true, but the active list loads ordered by OrderNumber, so the first Sort press
        /// on Active flips it to false and orders by Added, newest first.
        /// </summary>
        private bool _activeSortAscending = true;

        public TakeAwayQueueController(IViewService viewService, IMessageBox messageBox, ILookupService lookupService, 
            ITakeAwayQueue takeAwayManager, ISaleManager saleManager, IApiFunctionsAsync apiFunctionsAsync, IUserSession userSession) 
            : base(viewService, messageBox)
        {
            _lookupService = lookupService;
            _takeAwayManager = takeAwayManager;
            _saleManager = saleManager;
            _apiFunctionsAsync = apiFunctionsAsync;
            _userSession = userSession;
        }

        protected override void SetupView()
        {
            View.Title = "Take Aways";

            View.Accept.Visible = false;

            View.Sort.Visible = true;
            View.Sort.Clicked += SortItems;

            _activeTab = View.AddListViewTab("Active", ButtonIcon.TakeAway);
            _activeTab.ListView.Menu = new[]
            {
                new ContextMenuItem("Archive All", ArchiveAllActive),
                new ContextMenuItem("Delete All", DeleteAllActive),
            };

            _archivedTab = View.AddListViewTab("Archived", ButtonIcon.Trash);
            _archivedTab.ListView.Menu = new[]
            {
                new ContextMenuItem("Delete All", DeleteAllArchived),
            };

            // The Active tab is selected at start, so Sort acts on it until the user switches
            // tabs.
            _activeTab.Tab.IsSelected = true;

            // The items start loading during view setup.
            PerformItemLoad();
        }

        /// <summary>
        /// Reorders only the selected tab's items, which are already loaded, and toggles that tab's
        /// direction; nothing is fetched again.
        /// </summary>
        private void SortItems(object sender, EventArgs e)
        {
            if (_activeTab.Tab.IsSelected)
            {
                _activeSortAscending = !_activeSortAscending;

                // The cast holds because LoadTakeAwayItems fills both lists only with
                // TakeAwayViewModel instances.
                var orderedQueue = _activeSortAscending
                    ? _activeTab.ListView.Items.Cast<TakeAwayViewModel>().OrderBy(i => i.Added)
                    : _activeTab.ListView.Items.Cast<TakeAwayViewModel>().OrderByDescending(i => i.Added);

                _activeTab.ListView.Items = orderedQueue.ToList();
                return;
            }

            if (_archivedTab.Tab.IsSelected)
            {
                _archivedSortAscending = !_archivedSortAscending;

                var orderedQueue = _archivedSortAscending
                    ? _archivedTab.ListView.Items.Cast<TakeAwayViewModel>().OrderBy(i => i.Added)
                    : _archivedTab.ListView.Items.Cast<TakeAwayViewModel>().OrderByDescending(i => i.Added);

                _archivedTab.ListView.Items = orderedQueue.ToList();
            }
        }

        private async void DeleteAllArchived()
        {
            try
            {
                var resposne = await MessageBox.ShowQuestion("Confirm Delete All",
                    "Are you sure you want to delete all? This cannot be undone.", "Cancel", "Delete All");
                // Returning on Button1 leaves everything untouched; only the other answer goes on
                // to the queue call.
                if (resposne == MessageBoxButton.Button1)
                {
                    return;
                }

                await RunAsyncUiTaskAsync(async () =>
                {
                    await _takeAwayManager.DeleteAllArchived();

                    // The reload is posted to the UI after the queue change completes, so both
                    // tabs show the new state.
                    UpdateUi(PerformItemLoad);
                }, "Deleting", "Failed To Delete");
            }
            catch
            {
            }
        }

        private async void ArchiveAllActive()
        {
            try
            {
                var resposne = await MessageBox.ShowQuestion("Confirm Archive All",
                    "Are you sure you want to archive all?", "Cancel", "Archive All");
                if (resposne == MessageBoxButton.Button1)
                {
                    return;
                }

                await RunAsyncUiTaskAsync(async () =>
                {
                    await _takeAwayManager.ArchiveAllActive();

                    UpdateUi(PerformItemLoad);
                }, "Deleting", "Failed To Delete");
            }
            catch
            {
            }
        }

        private async void DeleteAllActive()
        {
            try
            {
                var resposne = await MessageBox.ShowQuestion("Confirm Delete All",
                    "Are you sure you want to delete all? This cannot be undone.", "Cancel", "Delete All",
                    button2Style: MessageBoxButtonStyle.Destructive);
                if (resposne == MessageBoxButton.Button1)
                {
                    return;
                }

                await RunAsyncUiTaskAsync(async () =>
                {
                    await _takeAwayManager.DeleteAllActive();

                    UpdateUi(PerformItemLoad);
                }, "Deleting", "Failed To Delete");
            }
            catch
            {
            }
        }

        private void PerformItemLoad()
        {
            // Besides the load and its progress and failure texts, a callback is passed that
            // closes this screen through UpdateUi.
            RunAsyncUiTask(LoadTakeAwayItems, "Loading Take Aways", "Failed To Load Take Aways", () =>
            {
                UpdateUi(PopViewController);
            });
        }

        protected override bool Validate()
        {
            return true;
        }

        private async Task LoadTakeAwayItems()
        {
            // Active

            var items = await _takeAwayManager.GetActiveAsync();
            
            // Active items are ordered by order number, while archived items below are ordered by
            // time added, newest first.
            var active = items
                .Select(i => new TakeAwayViewModel(_lookupService, i, ActiveItemClicked))
                .OrderBy(i => i.OrderNumber)
                .ToList();
            
            // Archived

            items = await _takeAwayManager.GetArchivedAsync();

            var archive = items
                .Select(i => new TakeAwayViewModel(_lookupService, i, ArchiveItemClicked))
                .OrderByDescending(i => i.Added)
                .ToList();

            // Both lists are built before this point and assigned together, so the tabs never show
            // a mix of old and new data.
            UpdateUi(() =>
            {
                _activeTab.ListView.Items = active;
                _archivedTab.ListView.Items = archive;
            });
        }

        /// <summary>
        /// Active items offer recall, archive and delete; archived items offer only recall and
        /// delete.
        /// </summary>
        private void ActiveItemClicked(TakeAwayViewModel obj)
        {
            ViewService.ShowSelector("Select Action", new[]
            {
                new ContextMenuItem("Recall Sale", () => DoSafe(() => Recall(obj), "Error")),
                new ContextMenuItem("Archive", () =>
                {
                    Archive(obj);
                }),
                new ContextMenuItem("Delete", () =>
                {
                    Delete(obj);
                }),
            });
        }

        private void ArchiveItemClicked(TakeAwayViewModel obj)
        {
            ViewService.ShowSelector("Select Action", new[]
            {
                new ContextMenuItem("Recall Sale", () => DoSafe(() => Recall(obj), "Error")),
                new ContextMenuItem("Delete", () =>
                {
                    Delete(obj);
                })
            });
        }

        /// <summary>
        /// Follows the same confirm, queue call and reload sequence as the bulk actions, applied to
        /// one sale.
        /// </summary>
        private async void Archive(TakeAwayViewModel item)
        {
            try
            {
                var resposne = await MessageBox.ShowQuestion("Confirm Archive",
                    "Are you sure you want to archive this sale?", "Cancel", "Archive");
                if (resposne == MessageBoxButton.Button1)
                {
                    return;
                }

                await RunAsyncUiTaskAsync(async () =>
                {
                    await _takeAwayManager.Archive(item.Sale);

                    UpdateUi(PerformItemLoad);
                }, "Archiving", "Failed To Archive");
            }
            catch
            {
            }
        }

        private async void Delete(TakeAwayViewModel item)
        {
            try
            {
                var resposne = await MessageBox.ShowQuestion("Confirm Delete",
                    "Are you sure you want to delete this sale?", "Cancel", "Delete",
                    button2Style: MessageBoxButtonStyle.Destructive);
                if (resposne == MessageBoxButton.Button1)
                {
                    return;
                }

                await RunAsyncUiTaskAsync(async () =>
                {
                    await _takeAwayManager.Delete(item.Sale);

                    UpdateUi(PerformItemLoad);
                }, "Deleting", "Failed To Delete");
            }
            catch
            {
            }
        }

        private void Recall(TakeAwayViewModel item)
        {
            // Refuses while the sale manager reports that it cannot recall; the message tells the
            // user that another sale is active.
            if (!_saleManager.CanRecall)
            {
                MessageBox.ShowMessage("Error", "Cannot recall with an active sale.");
                return;
            }

            // Completed sales are fetched again from the server; any other sale is handed back to
            // the queue locally and the screen closes at once.
            if (SaleCalculator.IsCompleted(item.Model.Sale))
            {
                RunAsyncUiTask(() => FullRecallSale(item.Sale), "Recalling Sale", "Failed To Recall Sale", null, null, false);
                return;
            }

            _takeAwayManager.Recall(item.Model);
            
            PopViewController();
        }

        private async Task FullRecallSale(Sale sale)
        {
            // A completed sale without an Id cannot be fetched; the exception is thrown inside the
            // task started by RunAsyncUiTask.
            if (!sale.Id.HasValue)
            {
                throw new Exception("sale.Id == null");
            }

            var updatedSale = await _apiFunctionsAsync.RecallByIdStrict(_userSession.CurrentSession, sale.Id.Value);

            // A null result means the sale could not be found by its Id, and this is reported with
            // the message below.
            if (updatedSale == null)
            {
                throw new Exception("Sale was not found, it may have synced or may have been deleted from the ledger.");
            }
            
            // The recalled sale is installed and the screen closed in a single UI update, after
            // the API call has returned.
            UpdateUi(() =>
            {
                _saleManager.SetRecallSale(updatedSale);
                PopViewController();
            });
        }
    }
}

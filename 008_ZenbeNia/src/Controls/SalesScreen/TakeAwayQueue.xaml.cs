/*
 * Shows the take-away queue in two tabs: active orders, oldest first, with live elapsed times, and
 * archived orders, newest first. Items are fetched from TakeAwayClient behind a progress bar and
 * rebuilt on each reload. A one-second timer started on open and stopped on close refreshes the
 * active items' times. Archiving or removing an item confirms, calls the client, then reloads.
 * Recall closes the queue and passes the sale back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ZenbeNia.Controls.General;
using ZenbeNia.ViewModels;
using ZenbeNia.Legacy.BusinessLogic.TakeAway;

namespace ZenbeNia.Controls.SalesScreen
{
    public partial class TakeAwayQueue
    {
        /// <summary>
        /// The two callbacks are stored by ShowAsync. _closed fires from both Close overloads.
        /// </summary>
        private Action<Sale> _recall;
        private Action _closed;
        private TakeAwayItems _items;
        /// <summary>
        /// Kept as a list so the timer can refresh it and ArchiveButton_Click can tell active rows
        /// from history rows.
        /// </summary>
        private List<TakeAwayItemViewModel> _activeItems;
        private DispatcherTimer _updateTimeTimer;

        public TakeAwayQueue()
        {
            InitializeComponent();
        }

        internal void ShowAsync(Action<Sale> recall, Action closed)
        {
            _recall = recall;
            _closed = closed;
            RootTabs.SelectedIndex = 0;
            StartTimer();
            Show(null, LoadItemsAsync);
        }

        private void StartTimer()
        {
            // Stopping first ensures that reopening the queue never leaves two timers running.
            StopTimer();
            _updateTimeTimer = new DispatcherTimer(TimeSpan.FromSeconds(1), DispatcherPriority.Normal, (e, s) => UpdateTime(), Dispatcher);
            _updateTimeTimer.Start();
        }

        private void StopTimer()
        {
            if (_updateTimeTimer is null) return;
            _updateTimeTimer.Stop();
            _updateTimeTimer = null;
        }

        private void UpdateTime()
        {
            // Before the first load completes this is null, so an empty list keeps the tick
            // harmless.
            foreach (var i in _activeItems ?? new List<TakeAwayItemViewModel>())
            {
                i.RefreshTime();
            }
        }

        private void LoadItemsAsync()
        {
            LoadItemsProgressBar.StartAsync(() => _items = TakeAwayClient.GetItems(), DisplayItems);
        }

        private void DisplayItems()
        {
            // A failed or empty fetch leaves the previously shown lists untouched.
            if (_items is null) return;
            TakeAwayItems.ItemsSource = _activeItems = _items?.Active?
                .Select((i) => new TakeAwayItemViewModel(i) { ShowTime = true, RemoveText = "Archive" })
                .OrderBy((i) => i.Model.Added)
                .ToList();
            ActiveTabItem.Count = _items?.Active?.Length ?? 0;
            TakeAwayHistoryItems.ItemsSource = _items?.Archived?
                .Select((i) => new TakeAwayItemViewModel(i) { ShowTime = false, RemoveText = "Remove" })
                .OrderByDescending((i) => i.Model.Added);
            HistoryTabItem.Count = _items?.Archived?.Length ?? 0;
            // The history tab is hidden when nothing is archived. If it was selected, the view
            // falls back to the active tab.
            HistoryTabItem.Visibility = (HistoryTabItem.Count > 0).BoolToVisible();
            if (HistoryTabItem.Visibility == Visibility.Collapsed)
                RootTabs.SelectedIndex = 0;
            // Refreshes the times immediately so new rows don't wait a second for the first tick.
            UpdateTime();
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RecallButton_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source is FrameworkElement b && b.DataContext is TakeAwayItemViewModel vm)
            {
                Close(() => _recall?.Invoke(vm.Model.Sale));
            }
        }

        /// <summary>
        /// Both overloads report closing and stop the timer, so recall and back both release it.
        /// </summary>
        protected override void Close(Action animationComplete)
        {
            _closed?.Invoke();
            StopTimer();
            base.Close(animationComplete);
        }

        protected override void Close()
        {
            _closed?.Invoke();
            StopTimer();
            base.Close();
        }

        private void ArchiveButton_Click(object sender, RoutedEventArgs e)
        {
            if (e.Source is FrameworkElement b && b.DataContext is TakeAwayItemViewModel vm)
            {
                // Both lists share this handler. A row not in the active list is a history row, so
                // its button permanently removes it instead of archiving it.
                if (!_activeItems.Contains(vm))
                {
                    RemoveFromArchive(vm);
                    return;
                }
                // Unpaid sales need an extra confirmation, which then leads to the normal archive
                // confirmation.
                if (vm.IsUnpaid)
                {
                    ConfirmMessageBox.ShowAsync("Sale Is Unpaid", "Are you sure you want to archived an unpaid sale?", "Continue", () => MarkAsComplete(vm), null, "Cancel");
                    return;
                }
                MarkAsComplete(vm);
            }
        }

        private void MarkAsComplete(TakeAwayItemViewModel vm)
        {
            DeleteMessageBox.ShowAsync("Archive Item", "Are you sure you want to archive this item?", "Archive", "Keep", () =>
            {
                // Both confirmation actions reload afterwards so the tabs and counts reflect the
                // server's state.
                TakeAwayClient.RemoveActive(vm.Model.Id.Value);
                LoadItemsAsync();
            }, null, true);
        }

        private void RemoveFromArchive(TakeAwayItemViewModel vm)
        {
            DeleteMessageBox.ShowAsync("Remove Item", "Are you sure you want to permanently remove this item?", "Remove", "Keep", () =>
            {
                TakeAwayClient.RemoveArchived(vm.Model.Id.Value);
                LoadItemsAsync();
            }, null, true);
        }
    }
}

/*
 * Watches product categories and raises AvailabilityChanged when any category's IsAvailable result
 * differs from the last recorded snapshot. Start subscribes to sync completion, seeds the snapshot
 * once, and then either runs a single check or starts polling, depending on whether any category
 * has an AvailableFrom or AvailableTo bound. A sync that touched product categories re-runs that
 * decision, and Stop unsubscribes and halts polling. The snapshot is read and replaced both from
 * the timer callback, which runs on a thread-pool thread, and from sync handling.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Timers;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.Products
{
    class AvailabilityTimer
    {
        private readonly ISyncService _syncService;
        private readonly System.Timers.Timer _timer;
        private bool _started;
        /// <summary>
        /// Maps category Id to its last seen availability. It is kept across Stop and Start, so a
        /// restart compares against the state from before stopping instead of reseeding.
        /// </summary>
        private ConcurrentDictionary<int, bool> _previousAvailability;

        public event EventHandler AvailabilityChanged;

        public AvailabilityTimer(ISyncService syncService)
        {
            _syncService = syncService;
            // System.Timers.Timer repeats by default, so once started it checks every 5000 ms
            // until stopped.
            _timer = new Timer(5000);
            _timer.Elapsed += (sender, args) =>
            {
                DetermineIfAvailabilityHasChanged();
            };
        }

        public void Start()
        {
            if (_started)
            {
                return;
            }
            _syncService.SyncCompleted += SyncService_SyncCompleted;
            // Seeding happens only on the first Start; without it the first check would report
            // every category as changed.
            if (_previousAvailability == null)
            {
                _previousAvailability = new ConcurrentDictionary<int, bool>();
                foreach (var category in _syncService.ProductCategories.ToList())
                {
                    _previousAvailability.TryAdd(category.Id, category.IsAvailable());
                }
            }
            StartTimer();
            _started = true;
        }

        private void StartTimer()
        {
            // When no category has a time window, availability cannot change with the clock, so
            // one immediate check replaces polling. An empty category list also takes this path,
            // because All is true for no elements.
            if (_syncService.ProductCategories.ToList().All(pc => !pc.AvailableFrom.HasValue && !pc.AvailableTo.HasValue))
            {
                DetermineIfAvailabilityHasChanged();
                return;
            }
            _timer.Start();
        }

        public void Stop()
        {
            if (!_started)
            {
                return;
            }
            _syncService.SyncCompleted -= SyncService_SyncCompleted;
            StopTimer();
            _started = false;
        }

        private void StopTimer()
        {
            _timer.Stop();
        }

        private void SyncService_SyncCompleted(object sender, SyncCompleteEventArgs e)
        {
            if (!e.ProductCategories)
            {
                return;
            }
            // Restarting re-evaluates whether polling is still needed for the new category list.
            StopTimer();
            StartTimer();
        }

        private void DetermineIfAvailabilityHasChanged()
        {
            var categories = _syncService.ProductCategories.ToList();
            var availability = new System.Collections.Generic.Dictionary<int, bool>();

            foreach (var category in categories)
            {
                availability.Add(category.Id, category.IsAvailable());
            }

            var availabilityChanged = false;
            // Only categories in the current list are tested: a new Id or a flipped value counts
            // as a change, while a category that has vanished does not.
            foreach (var category in availability)
            {
                if (!_previousAvailability.TryGetValue(category.Key, out var foundValue) || foundValue != category.Value)
                {
                    availabilityChanged = true;
                    break;
                }
            }

            // The snapshot is replaced wholesale, so removed categories drop out of it.
            _previousAvailability.Clear();

            foreach (var category in availability)
            {
                _previousAvailability[category.Key] = category.Value;
            }

            if (availabilityChanged)
            {
                AvailabilityChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

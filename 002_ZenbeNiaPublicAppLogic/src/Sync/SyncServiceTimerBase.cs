/*
 * Runs the subclass's PerformSync in a loop on a background task, with a 45-second wait between
 * passes, until the loop is stopped. StartAutoSync sets a volatile flag and starts the loop. After
 * each sync, the loop stores a fresh DelayTimer under a lock, so StopAutoSync and TriggerAutoSync
 * can end the current wait early. The flag is checked before each pass. DelayTimer pairs a
 * threading Timer with a TaskCompletionSource whose task completes once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.Sync
{
    public abstract class SyncServiceTimerBase
    {
        private readonly object _autoSyncObj = new object();

        private volatile bool _autoSyncEnabled;
        private volatile DelayTimer _autoSyncTimer;

        protected SyncServiceTimerBase()
        {
        }

        public abstract Task PerformSync();

        public bool AutoSyncStarted => _autoSyncEnabled;

        public void StartAutoSync()
        {
            // A call made while the flag is set returns without starting a second loop.
            if (AutoSyncStarted)
                return;

            _autoSyncEnabled = true;

            Task.Factory.StartNew(AutoSyncThread);
        }

        private async void AutoSyncThread()
        {
            while (_autoSyncEnabled)
            {
                await PerformSync();

                DelayTimer timer;
                // The timer is published under the same lock that StopAutoSync and TriggerAutoSync
                // take, so they see either this timer or none.
                lock (_autoSyncObj)
                {
                    // The gap is measured from the end of one sync, so it is 45 * 1000 = 45000 ms
                    // of idle time no matter how long PerformSync took.
                    _autoSyncTimer = timer = new DelayTimer(45 * 1000);
                }

                await timer.Task;
            }
        }

        public void StopAutoSync()
        {
            lock (_autoSyncObj)
            {
                _autoSyncEnabled = false;
                _autoSyncTimer?.Trigger();
                _autoSyncTimer = null;
            }
        }

        protected void TriggerAutoSync()
        {
            lock (_autoSyncObj)
            {
                // Completing the wait makes the loop sync at once. Clearing the field makes a
                // repeat call do nothing until the loop stores a new timer.
                _autoSyncTimer?.Trigger();
                _autoSyncTimer = null;
            }
        }

        public static Task Delay(int milliseconds) => new DelayTimer(milliseconds).Task;

        private class DelayTimer
        {
            private Timer _timer;
            private TaskCompletionSource<bool> _tcs;

            public DelayTimer(int milliseconds)
            {
                _tcs = new TaskCompletionSource<bool>();
                // The period equals the due time, but the first tick calls Trigger, which stops
                // and disposes the timer.
                _timer = new Timer(state => Trigger(), null, milliseconds, milliseconds);
                Task = _tcs.Task;
            }

            public Task Task { get; }

            public void Trigger()
            {
                // The exchange lets only the first of a timer tick or a caller's Trigger proceed.
                // Later calls see null and return.
                var timer = Interlocked.Exchange(ref _timer, null);
                if (timer == null)
                    return;

                timer.Change(-1, -1);
                timer.Dispose();

                var tcs = Interlocked.Exchange(ref _tcs, null);
                if (tcs == null)
                    return;

                tcs.TrySetResult(true);
            }
        }
    }
}

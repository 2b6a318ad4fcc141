/*
 * Runs a periodic background sync: one System.Timers.Timer, created and torn down under a lock,
 * calls DoSync on each tick. DoSync runs the sale, product, customer, table and table-check syncs
 * one after another on the calling thread. The interval is read from local settings only when the
 * timer is created, so a new rate takes effect only after RestartSync. RestartSync drops the old
 * timer, creates a new one and also syncs once straight away on the caller's thread.
 */
using System.Collections.Concurrent;
using System.Timers;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.Master.Tables;

namespace ZenbeNia.BackgroundSync
{
    public static class BackgroundSyncManager
    {
		private static readonly object _timerSync = new object();
		private static Timer _timer;

	    private static int SyncDelay => (LocalSettings.Values.LowSyncRate ? 300 : 60) * 1000; // every 5 minutes if low rate, or 60 seconds normally

	    public static void RestartSync()
	    {
		    StopSyncTimer();
		    StartSyncTimer();
			DoSync();
	    }

		public static void StartSyncTimer()
	    {
		    lock (_timerSync)
		    {
			    // Returning early here keeps repeated starts from attaching a second timer and a
			    // second Elapsed handler.
			    if (_timer != null)
				    return;

			    _timer = new Timer(SyncDelay);
			    _timer.Elapsed += SyncTime_Elapsed;
			    _timer.Start();
		    }
	    }

	    public static void StopSyncTimer()
	    {
			lock (_timerSync)
			{
				if (_timer == null)
					return;
				_timer.Stop();
				_timer.Elapsed -= SyncTime_Elapsed;
				_timer.Dispose();
				_timer = null;
			}
		}

	    private static void SyncTime_Elapsed(object sender, ElapsedEventArgs e)
	    {
			DoSync();
	    }

	    public static void DoSync()
	    {
			BackgroundSaleSync.Sync();
			ProductSync.Sync();
			CustomerSync.Sync();
		    TableSync.Sync();
		    Legacy.BusinessLogic.Tables.TableCheckSync.Sync();
	    }

	    public static void ClearCaches()
	    {
		    ProductSync.ClearCache();
		    CustomerSync.ClearCache();
		    TableSync.ClearCache();
	    }
    }
}

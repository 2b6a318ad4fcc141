/*
 * Queues EcommerceOrderSync.Sync on the thread pool every 20 seconds while e-commerce orders are
 * switched on and both an account ID and a profile access key are set. IsEnabled is checked again
 * on every tick and every call, so switching the setting off stops the syncs without stopping the
 * timer.
 */
using System.Threading;
using System.Timers;
using ZenbeNia.Helpers;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using ZenbeNia.Legacy.BusinessLogic.Settings;
using ZenbeNia.NewApi;
using Timer = System.Timers.Timer;

namespace ZenbeNia.Legacy.BusinessLogic.Ecommerce
{
	public static class EcommerceOrderSyncTimer
	{
		public static bool IsEnabled => LocalSettings.Values.EcommerceOrders && !string.IsNullOrEmpty(Api.Settings.AccountID) && !string.IsNullOrEmpty(Api.Settings.ProfileAccessKey);

		public static void Start()
		{
			if (!IsEnabled)
				return;
			if (_timer != null)
				return;
			_timer = new Timer(SyncDelay);
			_timer.Elapsed += SyncTime_Elapsed;
			_timer.Start();
		}

		private static void SyncTime_Elapsed(object sender, ElapsedEventArgs e)
		{
			if (!IsEnabled)
				return;
			SyncAsync();
		}

		public static void SyncAsync()
		{
			if (!IsEnabled)
				return;
			ThreadPool.QueueUserWorkItem(o =>
			{
				EcommerceOrderSync.Sync();
			});
		}

		private const int SyncDelay = 20000;
		private static Timer _timer;
	}
}

using System;
using System.Threading;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Public.AppLogic.Sync
{
	/// <summary>
	/// Runs Sync in a background loop. Each pass repeats after DelayTimeMs, or sooner when the
	/// signal is released.
	/// </summary>
	public abstract class SyncTimerBase
	{
		/// <summary>
		/// Capacity one collapses repeated triggers into a single extra pass.
		/// </summary>
		private readonly SemaphoreSlim _signal = new SemaphoreSlim(0, 1); // Max 1 Signal
		private readonly object _startStopLock = new object();

		// Tracking synchronization
		private Task _syncTask;
		private CancellationTokenSource _cts;

		protected abstract ILogger Logger { get; }

		public abstract int DelayTimeMs { get; }

		protected abstract Task Sync();

		public bool Syncing { get; private set; }

		public void Start()
		{
			Logger.Debug("Start");

			lock (_startStopLock)
			{
				// A loop that is cancelled but has not exited yet does not count as running, so
				// Start launches a new one.
				if (_syncTask != null && !_cts.IsCancellationRequested)
				{
					Logger.Debug("Didn't start SyncTask, it's already running");
					return;
				}

				var cts = new CancellationTokenSource();
				_cts = cts;

				// A stopped loop that has not exited yet is awaited first, so two loops never sync at once
				var previous = _syncTask;
				_syncTask = Task.Run(async () =>
				{
					if (previous != null)
					{
						try { await previous; } catch { }
					}
					await SyncLoopAsync(cts.Token);
				});
			}
		}

		private async Task SyncLoopAsync(CancellationToken token)
		{
			Logger.Debug("SyncTask Entry");

			try
			{
				// Task runs in a loop until token is cancelled
				while (!token.IsCancellationRequested)
				{
					// Syncing is true only while Sync runs, not while the loop is waiting.
					Syncing = true;
					try
					{
						await Sync();
					}
					finally
					{
						Syncing = false;
					}

					// Create one linked cts per cycle
					using (var delayCts = CancellationTokenSource.CreateLinkedTokenSource(token))
					{
						// Wait on Signal + DelayTime
						var signalTask = _signal.WaitAsync(delayCts.Token);
						var delayTask = Task.Delay(DelayTimeMs, delayCts.Token);

						// If cancelled during Sync, the wait is skipped and the while condition
						// ends the loop.
						if (!token.IsCancellationRequested)
						{
							var completedTask = await Task.WhenAny(signalTask, delayTask);
							Logger.Debug(completedTask == signalTask ? "Triggered by action" : "Triggered by delay");

							// Cancel the other one and await to avoid multiple sync requests at the same time
							// This is important especially for the OfflineSignInManager!
							delayCts.Cancel();
							// If the token was cancelled mid-wait, this await throws
							// OperationCanceledException, which ends the loop through the catch
							// below.
							await completedTask;
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.Exception("Warning: Unhandled exception", e);
				// The rethrow faults this task. The next Start swallows that fault while awaiting
				// the previous loop.
				throw;
			}
			finally
			{
				lock (_startStopLock)
				{
					// Only the loop owning the current token clears the fields, so an old loop
					// cannot null out the one a newer Start created.
					if (_cts != null && _cts.Token == token)
					{
						_syncTask = null;
						_cts = null;
					}
				}
				Syncing = false;
				Logger.Debug("SyncTask Exit");
			}
		}

		public void Stop(string reason = "")
		{
			Logger.Debug(string.IsNullOrEmpty(reason) ? "Stop" : ("Stop - " + reason));
			lock (_startStopLock)
			{
				// Cancel the loop
				_cts?.Cancel();

				// Task exists and might still be running
				if (_syncTask != null)
				{
					// Signal it to send the next request if it's waiting for the timer
					try
					{
						_signal.Release();    // Could be a Semaphore Exception if the loop is between Sync() and .WhenAny, triggered twice quickly
					}
					catch (SemaphoreFullException)
					{
						// SyncTask is Stopping or sending out a request, it will restart again soon and catch it by itself
						Logger.Debug("Semaphore already signaled during Stop");
					}
				}
			}
		}

		/// <summary>
		/// Wakes the loop early. A second call while a signal is still pending is absorbed.
		/// </summary>
		protected void Trigger()
		{
			try
			{
				_signal.Release();  // Might throw an Exception if the loop is between Sync() and .WhenAny - during this time the Semaphore is released twice, exiting and instantly triggering the Sync after that
			}
			catch (SemaphoreFullException)
			{
				// Already signaled, nothing to do
			}
		}
	}
}

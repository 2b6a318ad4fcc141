/*
 * Replays sign-ins that were accepted offline against the server, using the persisted
 * SignInQueueStorage and the SyncTimerBase loop. SignIn adds an entry, raises CountChanged and
 * triggers the loop. Sync then works through the queue in order with a one-second gap, sending
 * quick codes through QuickCodeLogin and the rest through StaffLogin. An item leaves the queue on
 * success or on an ApiException, and Success or Failed lets the owner update or revoke credentials
 * and sessions. A single lock guards every queue access, because the loop runs on a background
 * task.
 */
using System;
using System.Threading.Tasks;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SignIn.Storage;
using ZenbeNia.Public.AppLogic.Stores;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	class OfflineSignInManager : SyncTimerBase
	{
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly IUserSession _userSession;
		private readonly ISystemSettings _systemSettings;
		private readonly IStoreManager _storeManager;
		private readonly SignInQueueStorage _signInQueue;
		private readonly ILogger _logger = LogManager.Get<OfflineSignInManager>();
		private readonly object _processingSignInQueueLockObj = new object();
		public event Action<SignInQueueStorageItem> Failed;
		public event Action<OfflineSignInResult> Success;
		public event EventHandler CountChanged;
		protected override ILogger Logger => _logger;

		internal OfflineSignInManager(
			ISettings settings,
			IApiFunctionsAsync apiFunctionsAsync,
			IUserSession userSession,
			ISystemSettings systemSettings,
			IDeviceInfo deviceInfo,
			IStoreManager storeManager)
		{
			_apiFunctionsAsync = apiFunctionsAsync;
			_userSession = userSession;
			_systemSettings = systemSettings;
			_storeManager = storeManager;

			_signInQueue = new SignInQueueStorage(settings);
		}

		public int Count
		{
			get
			{
				// Locked because the background loop changes the queue while callers on other
				// threads read the count.
				lock (_processingSignInQueueLockObj)
					return _signInQueue.Count;
			}
		}

		/// <summary>
		/// With no trigger, the loop runs once a minute; SignIn calls Trigger to wake it sooner.
		/// </summary>
		public override int DelayTimeMs => 60000;

		protected override async Task Sync()
		{
			try
			{
				// Failures other than ApiException, such as a lost connection, leave this loop and
				// reach the catch below; the item stays at the head of the queue and is retried on
				// the next pass.
				var item = GetNextItem();
				while (item != null)
				{
					if (!string.IsNullOrEmpty(item.QuickCode))
					{
						await QuickCodeSignIn(item);
					}
					else
					{
						await UsernamePasswordSignIn(item);
					}
					item = GetNextItem();
					// The one-second pause comes only between items, never after the last one.
					if (item != null)
						await Task.Delay(1000);
				}
				// Cancels the timer loop once the queue is drained, so entries added later are
				// processed only after Start is called again.
				Stop("Finished Queue");
				_logger.Debug("Finished queue, exiting");
			}
			catch (Exception exception)
			{
				_logger.Exception("Failed sign in, waiting for next trigger - " + exception.Message, exception);
			}
		}

		private void OnCountChanged()
		{
			CountChanged?.Invoke(this, EventArgs.Empty);
		}

		private SignInQueueStorageItem GetNextItem()
		{
			lock (_processingSignInQueueLockObj)
				return _signInQueue.GetNext();
		}

		public void SignIn(string username, string password)
		{
			_logger.Debug("Start offline sign in.");
			lock (_processingSignInQueueLockObj)
				_signInQueue.Add(username, password);
			OnCountChanged();
			Trigger();
		}

		public void SignIn(string quickCode)
		{
			_logger.Debug("Start offline quick codesign in.");
			lock (_processingSignInQueueLockObj)
				_signInQueue.Add(quickCode);
			OnCountChanged();
			Trigger();
		}

		private async Task QuickCodeSignIn(SignInQueueStorageItem item)
		{
			try
			{
				_logger.Debug("Trying quick code sign in.");
				// Account, point and store are read when the request is sent, not when the entry
				// was queued.
				var auth = await _apiFunctionsAsync.QuickCodeLogin(
					_userSession.ProfileAccessKey,
					_userSession.AccountId,
					item.QuickCode,
					_systemSettings.GetPointInfo().Id.ToString(),
					_storeManager.CurrentStore.Id);

				Success?.Invoke(new OfflineSignInResult { Auth = auth, Queue = item });

				RemoveFromQueue(item);

				_logger.Debug("Successful quick code sign in.");
			}
			catch (ApiException exception)
			{
				// Only an ApiException counts as a rejection: the entry is dropped and Failed is
				// raised.
				Failed?.Invoke(item);
				RemoveFromQueue(item);
				_logger.Exception("Failed quick code sign in. " + exception.Message, exception);
			}
		}

		private void RemoveFromQueue(SignInQueueStorageItem item)
		{
			lock (_processingSignInQueueLockObj)
				_signInQueue.Remove(item);
			OnCountChanged();
		}

		private async Task UsernamePasswordSignIn(SignInQueueStorageItem item)
		{
			try
			{
				_logger.Debug("Trying sign in.");
				var auth = await _apiFunctionsAsync.StaffLogin(_userSession.AccountId, item.Username, item.Password,
					_storeManager.CurrentStore.Id);

				// On this path the item is removed before Success is raised; the quick-code path
				// removes it after.
				RemoveFromQueue(item);

				Success?.Invoke(new OfflineSignInResult { Auth = auth, Queue = item });
				_logger.Debug("Successful sign in.");
			}
			catch (ApiException exception)
			{
				RemoveFromQueue(item);
				Failed?.Invoke(item);
				_logger.Debug("Failed sign in. " + exception.Message);
			}
		}

		/// <summary>
		/// Drops every queued entry from memory and settings while holding the queue lock.
		/// </summary>
		public void Forget()
		{
			lock (_processingSignInQueueLockObj)
				_signInQueue.ForgetEverything();
		}
	}

	/// <summary>
	/// Pairs the replayed queue entry with the server's auth, so Success handlers can tell a
	/// quick-code entry from a password entry.
	/// </summary>
	public class OfflineSignInResult
	{
		public SignInQueueStorageItem Queue { get; set; }
		public SuccessfulStaffAuth Auth { get; set; }
	}
}

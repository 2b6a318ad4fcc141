/*
 * Holds the account identity and staff sessions for the device, persisting everything through
 * ISettings. Account id, username and profile access key live as single settings. Remembered
 * sessions form a list saved under Sessions and guarded by _sessionsLock. The current session is
 * cached in _currentSession and mirrored under CurrentSession, except for Reports sessions.
 * Changes raise events so views can react, and Forget, reached through IForgets, wipes all of it
 * back to defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	public class UserSession : IUserSession, IForgets
    {
		private readonly ILogger _logger = LogManager.Get<UserSession>();

		private const string SessionsSettingsName = "Sessions";
		private const string ProfileAccessKeySettingsName = "ProfileAccessKey";
		private const string AccountUsernameSettingsName = "AccountUserName";
		private const string AccountIdSettingsName = "AccountId";
		private const string UserAuthSettingsName = "CurrentSession";

		private readonly ISettings _settings;

		/// <summary>
		/// Guards _sessions; SaveSessions takes it again while callers already hold it, which a C#
		/// lock allows on the same thread.
		/// </summary>
		private readonly object _sessionsLock = new object();
		private readonly List<UserAuth> _sessions;
		private UserAuth _currentSession;

		public event EventHandler EverythingForgotten;
		public event EventHandler CurrentSessionCleared;
		public event EventHandler CurrentSessionChanged;
		public event EventHandler CurrentSessionBecameOnline;
		public event EventHandler SessionsUpdated;

		public UserSession(ISettings settings)
		{
			_settings = settings;
			_sessions = _settings.GetObject<List<UserAuth>>(SessionsSettingsName) ?? new List<UserAuth>();
			//NOTE: Do not call setter as we are setting from a setting so don't want to resave it
			_currentSession = _settings.GetObject<UserAuth>(UserAuthSettingsName);
		}

		#region public accessors
		public int AccountId
		{
			// Reads 0 when no account id has been saved.
			get => _settings.GetInt(AccountIdSettingsName, 0);
			private set => _settings.Save(AccountIdSettingsName, value);
		}

        public string AccountUserName
        {
			get => _settings.GetString(AccountUsernameSettingsName);
			private set => _settings.Save(AccountUsernameSettingsName, value);
        }

        public string ProfileAccessKey
		{
			get => _settings.GetString(ProfileAccessKeySettingsName);
			private set => _settings.Save(ProfileAccessKeySettingsName, value);
		}

		/// <summary>
		/// Requires both the access key and the account username to be non-empty.
		/// </summary>
		public bool HasProfileAccessKey => !string.IsNullOrEmpty(ProfileAccessKey) && !String.IsNullOrEmpty(AccountUserName);

		public bool HasCurrentSession => CurrentSession != null;

		public UserAuth CurrentSession
		{
			get => _currentSession;
			private set
			{
				// A reports session is not kept, nor is the session it replaces
				if (value != null && value.Permissions == Staff.StaffPermission.Reports)
					_settings.DeleteObject(UserAuthSettingsName);
				else
					_settings.SaveObject(UserAuthSettingsName, value);
				_currentSession = value;
				CurrentSessionChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns a snapshot copy taken under the lock, so callers can enumerate it while sessions
		/// change.
		/// </summary>
		public UserAuth[] ActiveSessions
		{
			get
			{
				lock (_sessionsLock)
				{
					return _sessions.ToArray();
				}
			}
		}

		public int? StaffId
		{
			get
			{
				var session = CurrentSession;
				if (session == null) return null;
				// A session whose UserId equals its AccountId yields null; only a differing user
				// id counts as a staff id.
				if (session.AccountId != session.UserId)
					return session.UserId;
				return null;
			}
		}
		#endregion

		public void SetProfileAccessKey(int accountId, string accountUsername, string profileAccessKey)
		{
			_settings.Save(AccountIdSettingsName, accountId);
			_settings.Save(ProfileAccessKeySettingsName, profileAccessKey);
			_settings.Save(AccountUsernameSettingsName, accountUsername);
			AccountId = accountId;
			ProfileAccessKey = profileAccessKey;
			AccountUserName = accountUsername;
		}

		private void OnSessionSet()
		{
			SaveCurrentSession();
		}

		public UserAuth GetUserSession(string username)
		{
			lock (_sessionsLock)
			{
				// Case-insensitive match under the current culture; the first matching session
				// wins.
				return _sessions.FirstOrDefault(s => String.Compare(s.Username, username, StringComparison.CurrentCultureIgnoreCase) == 0);
			}
		}

		public void Forget()
		{
			lock (_sessionsLock)
			{
				_sessions.Clear();
			}
			_settings.DeleteObject(SessionsSettingsName);
			AccountId = 0;
			ProfileAccessKey = string.Empty;
			AccountUserName = string.Empty;
			// Setting CurrentSession to null deletes the stored session and raises
			// CurrentSessionChanged, but CurrentSessionCleared is not raised here.
			CurrentSession = null;
			_settings.Save(AccountIdSettingsName, AccountId);
			_settings.Save(ProfileAccessKeySettingsName, ProfileAccessKey);
			_settings.Save(AccountUsernameSettingsName, AccountUserName);
			_settings.DeleteObject(UserAuthSettingsName);
		}

		public void ClearCurrentSession()
		{
			CurrentSession = null;
			OnSessionSet();
			CurrentSessionCleared?.Invoke(this, EventArgs.Empty);
			SessionsUpdated?.Invoke(this, EventArgs.Empty);
		}

		public void ClearAndRemoveCurrentSession()
		{
			//Remove current session from sessions
			lock (_sessionsLock)
			{
				if (CurrentSession != null)
				{
					// Every saved session for the current user id is dropped before the session
					// itself is cleared.
					_sessions.RemoveAll(s => s.UserId == CurrentSession.UserId);
					SaveSessions();
				}
			}

			ClearCurrentSession();
		}

		private void SaveSessions()
		{
			lock (_sessionsLock)
			{
				_settings.SaveObject(SessionsSettingsName, _sessions);
			}
		}

		public void SaveCurrentSession()
		{
			// Null deletes the stored copy; a Reports session is left unsaved, so it is not
			// restored on the next start.
			if (CurrentSession == null)
				_settings.DeleteObject(UserAuthSettingsName);
			else if (CurrentSession.Permissions != Staff.StaffPermission.Reports)
				_settings.SaveObject(UserAuthSettingsName, CurrentSession);
		}

		public void RemoveSession(int userId)
		{
			lock (_sessionsLock)
			{
				// Removes every entry for the user and persists at once; if that user is current,
				// the current session is cleared too, which raises its own events.
				_sessions.RemoveAll(s => s.UserId == userId);
				_settings.SaveObject(SessionsSettingsName, _sessions);

				//Clear current session if it was the one we are removing
				if (CurrentSession != null && CurrentSession.UserId == userId)
					ClearCurrentSession();
			}
			SessionsUpdated?.Invoke(this, EventArgs.Empty);
		}

		public UserAuth AddOrUpdateSession(SuccessfulStaffAuth auth)
		{
			var session = new UserAuth(AccountId, auth);

			lock (_sessionsLock)
			{
				// Any existing entry for this user is replaced, keeping one session per user id.
				_sessions.RemoveAll(s => s.UserId == auth.UserId);
				_sessions.Add(session);
				SaveSessions();
			}

			if (CurrentSession != null && CurrentSession.UserId == session.UserId)
			{
				// Computed before the swap, because afterwards CurrentSession already refers to
				// the new session.
				var becameOnline = CurrentSession.IsOffline && !session.IsOffline;

				CurrentSession = session;

				if (becameOnline)
				{
					_logger.Debug("User session transitioned to online");
					CurrentSessionBecameOnline?.Invoke(this, EventArgs.Empty);
				}
			}

			return session;
		}

		public void SetCurrentSession(UserAuth session)
		{
			CurrentSession = session;
			OnSessionSet();
		}

		public void SetCurrentSession(SuccessfulAccountOwnerAuth auth)
		{
			CurrentSession = new UserAuth(auth);
			OnSessionSet();
		}

		public void SetCurrentSession(SuccessfulStoreAuthExtended auth)
		{
			CurrentSession = new UserAuth(auth);
			OnSessionSet();
		}
	}
}

/*
 * Decides whether a sign-in runs online or from credentials stored on the device, and keeps
 * sessions, stored credentials and quick codes consistent. A username equal to the account user
 * name takes the admin path; any other is a staff sign-in. Staff sign-in tries an open session,
 * then stored Sales credentials, then the server, and falls back to stored credentials when the
 * call fails without an ApiException. Offline sign-ins open a session at once and are queued in an
 * owned OfflineSignInManager, whose Success and Failed events later confirm or revoke them. Quick
 * codes follow the same pattern with their own storage.
 */
using System;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Sync;
using ZenbeNia.Public.AppLogic.SignIn.Storage;
using ZenbeNia.Public.AppLogic.SignIn.Storage.Model;
using ZenbeNia.Public.AppLogic.Stores;
using System.Linq;
using System.Threading.Tasks;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using static ZenbeNia.Public.Model.Staff;

namespace ZenbeNia.Public.AppLogic.UserSession
{
	public class SignInManager : ISignInManager, IForgets
	{
		private readonly IUserSession _userSession;
		private readonly IApiFunctionsAsync _apiFunctionsAsync;
		private readonly ISystemSettings _systemSettings;
		private readonly ISyncService _syncService;
		private readonly IStoreManager _storeManager;

		private readonly UsernamePasswordStorage _credentialsStorage;
		private readonly QuickCodeStorage _quickCodeStorage;
		private readonly OfflineSignInManager _offlineSignInManager;

		/// <summary>
		/// Set while a server sign-out is running, so a second SignOut returns at once.
		/// </summary>
		private bool _isSigningOut;

		public int OfflineCount => _offlineSignInManager.Count;
		public event EventHandler OfflineCountChanged;

		/// <summary>
		/// Needs a signed-in staff member and is refused when the business profile has
		/// DEFAULT_TO_LAST_SIGNED_USER; with no profile synced, that setting counts as off.
		/// </summary>
		public bool CanSwitch
			=> _userSession.StaffId.HasValue && !(_syncService.BusinessProfile?.HasStaffSetting(StaffSettings.DEFAULT_TO_LAST_SIGNED_USER) ?? false);

		public System.Collections.Generic.IEnumerable<string> KnownUsernames => _credentialsStorage.Usernames;

		private readonly ILogger _logger = LogManager.Get<SignInManager>();
		public SignInManager(
			IUserSession userSession,
			ISettings settings,
			IApiFunctionsAsync apiFunctionsAsync,
			ISystemSettings systemSettings,
			IDeviceInfo deviceInfo,
			ISyncService syncService,
			IStoreManager storeManager)
		{
			_userSession = userSession;
			_apiFunctionsAsync = apiFunctionsAsync;
			_systemSettings = systemSettings;
			_syncService = syncService;
			_storeManager = storeManager;
			_credentialsStorage = new UsernamePasswordStorage(settings);
			_quickCodeStorage = new QuickCodeStorage(settings);
			_offlineSignInManager = new OfflineSignInManager(settings, _apiFunctionsAsync, _userSession, _systemSettings, deviceInfo, storeManager);

			_offlineSignInManager.Failed += OfflineSignInFailed;
			_offlineSignInManager.Success += OfflineSignInSuccess;
			// Passes the queue's count changes on through this class's event, keeping the offline
			// manager as sender.
			_offlineSignInManager.CountChanged += (s, e) => { OfflineCountChanged?.Invoke(s, e); };
		}

		public async Task<SignInResult> SignIn(string username, string password)
		{
			// If username is the same as the business account, assume admin login
			if (username == _userSession.AccountUserName)
				return await AdminSignin(username, password);

			// Otherwise assume a staff login
			return await StaffSignIn(username, password);
		}

		private async Task<SignInResult> AdminSignin(string username, string password)
		{
			_logger.Debug("Starting admin sign in");

			try
			{
				var auth = await _apiFunctionsAsync.Login(username, password);

				// A null result becomes a plain Exception, which the catch below may answer with
				// the stored admin password.
				if (auth == null)
					throw new Exception("Server returned empty result");

				_userSession.SetProfileAccessKey(auth.UserId, username, auth.BusinessProfileAccessKey);
				_userSession.SetCurrentSession(auth);

				// The admin password is stored for offline use only when the session has a profile
				// access key; otherwise None is returned and nothing is saved.
				if (_userSession.HasProfileAccessKey)
				{
					_credentialsStorage.AdminUsername = username;
					_credentialsStorage.SaveAdminPassword(password);
					return SignInResult.Dashboard;
				}
				return SignInResult.None;
			}
			catch (Exception e)
			{
				// NotFound and wrong-password errors are real rejections and are rethrown; any
				// other failure may fall back to the stored password.
				if ((e as ApiException)?.Type == ApiErrorTypes.NotFound || e is InvalidPasswordException)
					throw;

				// An empty password never unlocks offline admin access.
				if (!string.IsNullOrEmpty(password) && _credentialsStorage.ValidateAdminPassword(password))
				{
					AdminSignInOffline();
					return SignInResult.AdminOffline;
				}

				throw;
			}
		}

		private async Task<SignInResult> StaffSignIn(string username, string password)
		{
			_logger.Debug("Starting staff sign in");

			// Non-null only when local storage returns a record for this username and password
			// pair.
			var credentials = _credentialsStorage.Get(username, password);
			// An open session is reused only after the stored credentials matched, so a wrong
			// password cannot reopen it.
			if (credentials != null && StaffSignInActiveSession(username))
				return SignInResult.Sales;

			// Sales staff with stored credentials sign in offline at once, without asking the
			// server; the sign-in is queued, and a later rejection revokes it.
			if (credentials != null && credentials.Permissions == StaffPermission.Sales)
			{
				_logger.Debug("Doing offline staff sign in");
				StaffSignInOffline(credentials, username, password);
				return SignInResult.Sales;
			}

			try
			{
				_logger.Debug("Doing online staff sign in");
				var auth = await _apiFunctionsAsync.StaffLogin(_userSession.AccountId, username, password,
					_storeManager.CurrentStore.Id);

				if (auth == null)
					throw new Exception("Server returned empty result");

				// The session returned by AddOrUpdateSession becomes current, not the raw auth.
				var addOrUpdateSession = _userSession.AddOrUpdateSession(auth);
				_userSession.SetCurrentSession(addOrUpdateSession);

				// Saves the pair together with the server's permissions, so this user can sign in
				// offline next time.
				_credentialsStorage.AddOrUpdate(username, password, auth);

				// Manager, Owner and Administrator go to the dashboard; every other permission
				// goes to sales.
				if (auth.Permissions == StaffPermission.Manager
					|| auth.Permissions == StaffPermission.Owner
					|| auth.Permissions == StaffPermission.Administrator)
				{
					return SignInResult.Dashboard;
				}

				return SignInResult.Sales;
			}
			catch (ApiException)
			{
				// Server rejections pass on unchanged; only other failures may use stored
				// credentials.
				throw;
			}
			catch
			{
				// Staff above Sales get offline access only when the server call fails, and then
				// land in sales. For example, a Manager with stored credentials and no network
				// gets SalesForHighPermission, not Dashboard.
				if (credentials != null && credentials.Permissions != StaffPermission.Sales)
				{
					StaffSignInOffline(credentials, username, password);
					return SignInResult.SalesForHighPermission;
				}

				throw;
			}
		}

		private void AdminSignInOffline()
		{
			// The offline admin session is a new account-owner auth; nothing is queued for replay.
			_userSession.SetCurrentSession(new SuccessfulAccountOwnerAuth());
		}

		private void StaffSignInOffline(CredentialsCheckResult credentials, string username, string password)
		{
			// Builds the session from stored credentials with no server round trip, then queues
			// the same username and password so the server can confirm or reject them later.
			var success = new SuccessfulStaffAuth
			{
				FullName = credentials.FullName,
				Permissions = credentials.Permissions,
				CustomPermissions = credentials.CustomPermissions,
				UserId = credentials.UserId,
				Picture = credentials.Picture
			};

			var addOrUpdateSession = _userSession.AddOrUpdateSession(success);
			_userSession.SetCurrentSession(addOrUpdateSession);

			_offlineSignInManager.SignIn(username, password);
		}

		private void OfflineSignInFailed(SignInQueueStorageItem obj)
		{
			if (!string.IsNullOrEmpty(obj.QuickCode))
			{
				// A rejected quick code leaves storage, and the current session is cleared only if
				// it was opened with that code.
				_quickCodeStorage.Remove(obj.QuickCode);

				if (_userSession.CurrentSession != null && _userSession.CurrentSession.QuickCode == obj.QuickCode)
				{
					_userSession.ClearAndRemoveCurrentSession();
				}
			}
			else
			{
				// An offline session carries no username, so the failed user is found by the stored credentials
				var failedUserId = _credentialsStorage.Get(obj.Username, obj.Password)?.UserId
					?? _userSession.GetUserSession(obj.Username)?.UserId;

				// Comes after the user id lookup above, because that lookup needs the credentials
				// still stored.
				_credentialsStorage.Remove(obj.Username);

				// The session is revoked by user id only when one of the two lookups found it.
				if (failedUserId != null)
					_userSession.RemoveSession(failedUserId.Value);
			}
		}

		private void OfflineSignInSuccess(OfflineSignInResult result)
		{
			if (!string.IsNullOrEmpty(result.Queue.QuickCode))
			{
				// The confirmed code is stored with the server auth, so it can be used offline
				// later, and the session is updated from that auth.
				_quickCodeStorage.AddOrUpdate(result.Queue.QuickCode, result.Auth);
				_userSession.AddOrUpdateSession(result.Auth);
			}
			else
			{
				// Read before AddOrUpdate overwrites it, so the permissions used offline can be
				// compared with the server's.
				var storedCredentials = _credentialsStorage.Get(result.Queue.Username, result.Queue.Password);
				_credentialsStorage.AddOrUpdate(result.Queue.Username, result.Queue.Password, result.Auth);

				// If the server's permissions differ from the stored ones, the session is removed
				// instead of updated. For example, stored Sales but server Manager: the offline
				// Sales session is removed.
				if (storedCredentials != null && result.Auth.Permissions != storedCredentials.Permissions)
				{
					_userSession.RemoveSession(result.Auth.UserId);
				}
				else
				{
					_userSession.AddOrUpdateSession(result.Auth);
				}
			}
		}

		/// <summary>
		/// Reuses an open session for this username without any server call.
		/// </summary>
		private bool StaffSignInActiveSession(string username)
		{
			var userAuth = _userSession.GetUserSession(username);

			if (userAuth == null)
				return false;

			_userSession.SetCurrentSession(userAuth);

			return true;
		}

		/// <summary>
		/// Clears stored credentials, quick codes and the pending replay queue.
		/// </summary>
		public void Forget()
		{
			_credentialsStorage.Forget();
			_quickCodeStorage.Forget();
			_offlineSignInManager.Forget();
		}

		public void SignOutOffline()
		{
			_userSession.ClearAndRemoveCurrentSession();
			// Stops the replay loop; queued entries stay stored.
			_offlineSignInManager.Stop("Sign Out Offline");
		}

		public async Task SignOut()
		{
			// The replay loop is stopped before the server sign-out starts.
			_offlineSignInManager.Stop("Sign Out");
			await SignOutAsync();
		}

		public void SignOut(int userId)
		{
		}

		public void Switch()
		{
			if (!CanSwitch)
				return;

			// The switch also stops the replay loop.
			_userSession.ClearCurrentSession();
			_offlineSignInManager.Stop("Switch");
		}

		public void StartOfflineSignInProcessing()
		{
			_offlineSignInManager.Start();
		}

		public void StopOfflineSignInProcessing()
		{
			_offlineSignInManager.Stop("Stop Offline Sign In Processing");
		}

		private async Task SignOutAsync()
		{
			// A call made while another is running returns without clearing the session.
			if (_isSigningOut)
				return;

			_isSigningOut = true;

			// Sessions with nothing to end on the server (no session, account owner, or no access
			// key) are only cleared locally.
			if (_userSession.CurrentSession == null || _userSession.CurrentSession.IsAccountOwner ||
				string.IsNullOrEmpty(_userSession.CurrentSession.AccessKey))
			{
				_isSigningOut = false;
				_userSession.ClearAndRemoveCurrentSession();
				return;
			}

			try
			{
				await _apiFunctionsAsync.StaffSignOut(_userSession.CurrentSession);
			}
			catch (ApiException exception)
			{
				// An Unauthorized reply counts as signed out, so the local clear below still runs;
				// any other API error propagates and leaves the session current.
				if (exception.Type != ApiErrorTypes.Unauthorized)
					throw;
			}
			finally
			{
				_isSigningOut = false;
			}

			_userSession.ClearAndRemoveCurrentSession();
		}

		public void SwitchBackTo(UserAuth user)
		{
			_userSession.SetCurrentSession(user);
		}

		public async Task<SignInResult> SignInQuickCode(string quickCode)
		{
			//QuickCode sign in is only allowed for staff members
			var activeStaffSession = _userSession.ActiveSessions.FirstOrDefault(s => s.QuickCode == quickCode);

			if (activeStaffSession != null)
			{
				_userSession.SetCurrentSession(activeStaffSession);
				return SignInResult.Sales;
			}

			// Next comes a code confirmed by the server earlier and kept in quick-code storage.
			var offlineCredentials = _quickCodeStorage.Get(quickCode);

			if (offlineCredentials != null)
			{
				// An online session of the same staff member takes priority over opening an
				// offline one.
				var activeSessionFromSameStaffMember = _userSession.ActiveSessions.FirstOrDefault(s => s.UserId == offlineCredentials.UserId && !s.IsOffline);

				if (activeSessionFromSameStaffMember == null)
				{
					StaffSignInQuickCodeOffline(quickCode, offlineCredentials);
					return SignInResult.Sales;
				}
				_userSession.SetCurrentSession(activeSessionFromSameStaffMember);

				return SignInResult.Sales;
			}

			// An unknown code has to be accepted by the server; any error propagates to the
			// caller.
			var result = await _apiFunctionsAsync.QuickCodeLogin(
					_userSession.ProfileAccessKey,
					_userSession.AccountId,
					quickCode,
					_systemSettings.GetPointInfo().Id.ToString(),
					_storeManager.CurrentStore.Id);

			var currentSession = _userSession.AddOrUpdateSession(result);
			_userSession.SetCurrentSession(currentSession);

			// Kept so the same code can sign in offline later.
			_quickCodeStorage.AddOrUpdate(quickCode, result);

			return SignInResult.Sales;
		}

		private void StaffSignInQuickCodeOffline(string quickCode, CredentialsCheckResult response)
		{
			// Unlike the password path, Picture is not copied, and the session carries the
			// QuickCode, which OfflineSignInFailed uses to find and clear it.
			var success = new SuccessfulStaffAuth
			{
				FullName = response.FullName,
				Permissions = response.Permissions,
				CustomPermissions = response.CustomPermissions,
				UserId = response.UserId,
				QuickCode = quickCode
			};

			var addOrUpdateSession = _userSession.AddOrUpdateSession(success);
			_userSession.SetCurrentSession(addOrUpdateSession);

			_offlineSignInManager.SignIn(quickCode);
		}

		public Model.Staff FindStaff(int? staffId)
		{
			// A null id gives null; otherwise quick-code storage is searched first, then
			// credentials storage.
			return staffId == null
				? null
				: _quickCodeStorage.Get((int)staffId) ?? _credentialsStorage.Get((int)staffId);
		}
	}
}

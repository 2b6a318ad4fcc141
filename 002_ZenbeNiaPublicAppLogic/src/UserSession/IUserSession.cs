/*
 * Contract for the signed-in account and its staff sessions. It covers the account id, username
 * and profile access key, the current UserAuth and the list of remembered sessions, along with
 * ways to add, switch, save and remove them. Listeners learn of changes through the cleared,
 * changed, became-online and sessions-updated events.
 */
using System;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
    public interface IUserSession
    {
		int AccountId { get; }
        string AccountUserName { get; }

		bool HasProfileAccessKey { get; }
		bool HasCurrentSession { get; }

		UserAuth CurrentSession { get; }

		UserAuth[] ActiveSessions { get; }

		int? StaffId { get; }
		
		void SetProfileAccessKey(int accountId, string accountUsername, string profileAccessKey);
		UserAuth GetUserSession(string username);
		void ClearCurrentSession();
		void ClearAndRemoveCurrentSession();
		void SaveCurrentSession();
		void RemoveSession(int userId);
		UserAuth AddOrUpdateSession(SuccessfulStaffAuth auth);
        void SetCurrentSession(UserAuth session);
        void SetCurrentSession(SuccessfulAccountOwnerAuth auth);
		void SetCurrentSession(SuccessfulStoreAuthExtended auth);

		event EventHandler CurrentSessionCleared;
		event EventHandler CurrentSessionChanged;
		event EventHandler CurrentSessionBecameOnline;
		event EventHandler SessionsUpdated;
	}
}

/*
 * Declares the store of user sessions: an account identity with a profile access key, a list of
 * active sessions, and one current session. The current session can be set from several kinds of
 * successful authentication, and it can be saved, cleared or removed. Events report when the
 * current session changes, is cleared or comes online, and when the session list is updated.
 */
using System;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
    public interface IUserSession
    {
        int AccountId { get; }

        string AccountUserName { get; }
        string ProfileAccessKey { get; }
        bool HasProfileAccessKey { get; }

        bool HasCurrentSession { get; }

        UserAuth[] ActiveSessions { get; }
        /// <summary>
        /// StaffId is nullable, so code that reads it must handle the case where there is no staff
        /// id.
        /// </summary>
        int? StaffId { get; }

        void SetProfileAccessKey(int accountId, string accountUsername, string profileAccessKey);

        event EventHandler CurrentSessionCleared;
        event EventHandler CurrentSessionChanged;
        event EventHandler SessionsUpdated;
        event EventHandler CurrentSessionBecameOnline;

        UserAuth CurrentSession { get; }
        void SaveCurrentSession();
        void ClearCurrentSession();
        void ClearAndRemoveCurrentSession();

        UserAuth AddOrUpdateSession(SuccessfulStaffAuth auth);
        void RemoveSession(int userId);

        /// <summary>
        /// The three overloads accept either a ready UserAuth or one of two successful-auth
        /// results.
        /// </summary>
        void SetCurrentSession(UserAuth session);
        void SetCurrentSession(SuccessfulAccountOwnerAuth auth);
        void SetCurrentSession(SuccessfulStoreAuthExtended auth);

        UserAuth GetUserSession(string username);
    }
}

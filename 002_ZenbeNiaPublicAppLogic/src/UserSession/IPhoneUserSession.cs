/*
 * Holds the phone user's store sign-in: Set records username, password and auth result together,
 * Clear drops them, and HasAuth reports whether auth is present.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession {
    public interface IPhoneUserSession {
        SuccessfulStoreAuth Auth { get; }
        bool HasAuth { get; }
        string Username { get; }
        string Password { get; }

        void Set(string username, string password, SuccessfulStoreAuth result);
        void Clear();
    }
}

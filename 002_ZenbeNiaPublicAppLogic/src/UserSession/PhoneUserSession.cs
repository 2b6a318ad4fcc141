/*
 * Keeps the phone user's username, password, store auth and business profile both in memory and in
 * ISettings, and restores them when constructed. Each time an auth is restored or set, a UserAuth
 * built from its UserId, Username and AccessKey is pushed into the shared IUserSession. Set writes
 * settings first and then updates memory. Clear blanks the credentials, deletes the saved session
 * and profile, and calls Forget when the user session implements IForgets. Callers treat the user
 * as signed in only when both an auth and a profile are present.
 */
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.UserSession
{
    public class PhoneUserSession : IPhoneUserSession
    {
        private const string SessionSettingsKeyName = "Session";
        private const string UsernameSettingsKeyName = "Username";
        private const string PasswordSettingsKeyName = "Password";
        private const string BusinessProfileSettingsKeyName = "BusinessProfile";

        private readonly ISettings _settings;
        private readonly IUserSession _userSession;

        private string _username;
        private string _password;
        private SuccessfulStoreAuth _auth;

        public PhoneUserSession(ISettings settings, IUserSession userSession)
        {
            _settings = settings;
            _userSession = userSession;

            _username = _settings.GetString(UsernameSettingsKeyName);
            _password = _settings.GetString(PasswordSettingsKeyName);

            var sessionSettings = _settings.GetObject<SuccessfulStoreAuth>(SessionSettingsKeyName);

            // With no saved session, the shared IUserSession is not touched here.
            if (sessionSettings != null)
            {
                _auth = sessionSettings;
                _userSession.SetCurrentSession(new UserAuth { UserId = _auth.UserId, Username = _auth.Username, AccessKey = _auth.AccessKey });
            }

            Profile = _settings.GetObject<BusinessProfile>(BusinessProfileSettingsKeyName);
        }

        public BusinessProfile Profile { get; private set; }
        /// <summary>
        /// An auth without a saved profile still makes this false.
        /// </summary>
        public bool HasAuth => Auth != null && Profile != null;

        public string Username => _username;
        public string Password => _password;

        public SuccessfulStoreAuth Auth
        {
            get { return _auth; }
            // The setter reads members of the value, so Set must be given a non-null session.
            private set
            {
                _auth = value;
                _userSession.SetCurrentSession(new UserAuth { UserId = _auth.UserId, Username = _auth.Username, AccessKey = _auth.AccessKey });
            }
        }

        public void Set(string username, string password, SuccessfulStoreAuth session)
        {
            _settings.Save(UsernameSettingsKeyName, username);
            _settings.Save(PasswordSettingsKeyName, password);
            _settings.SaveObject(SessionSettingsKeyName, session);

            _username = username;
            _password = password;
            Auth = session;
        }

        public void SetProfile(BusinessProfile businessProfile)
        {
            Profile = businessProfile;
            _settings.SaveObject(BusinessProfileSettingsKeyName, Profile);
        }

        public void Clear()
        {
            // Username and password are saved as empty strings, while the session and profile
            // objects are deleted outright.
            _username = string.Empty;
            _password = string.Empty;
            // Assigned to the field, not to Auth, because the setter would dereference null.
            _auth = null;
            Profile = null;

            _settings.Save(UsernameSettingsKeyName, _username);
            _settings.Save(PasswordSettingsKeyName, _password);
            _settings.DeleteObject(SessionSettingsKeyName);
            _settings.DeleteObject(BusinessProfileSettingsKeyName);

            (_userSession as IForgets)?.Forget();
        }
    }
}

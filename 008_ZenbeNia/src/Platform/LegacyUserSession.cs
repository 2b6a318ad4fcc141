/*
 * Presents the static Auth values through IUserSession. Account and user ids are parsed from
 * Auth's strings on each read, and UserAuth is rebuilt on each get. The methods that set sessions
 * or profile keys do nothing, so the properties with private setters keep their defaults.
 */
using System;
using ZenbeNia.NewApi;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Platform
{
    internal class LegacyUserSession : IUserSession
    {
        public int AccountId { 
            get
            {
                // Null or empty gives -1. A non-number gives 0, because a failed TryParse sets its
                // out value to 0. "12" gives 12.
                var i = -1;
                if (!string.IsNullOrEmpty(Auth.AccountId))
                {
                    int.TryParse(Auth.AccountId, out i);
                }
                 
                return i;
            }
        }

        public string AccountUserName { get; private set; }
        public string ProfileAccessKey { get; private set; }
        public bool HasProfileAccessKey { get; private set; }
        public bool HasUserAuth { get { return UserAuth != null; } }
        public UserAuth UserAuth {
            get
            {
                // Without an access key there is no UserAuth, so HasUserAuth is false.
                if (string.IsNullOrEmpty(Auth.AccessKey))
                {
                    return null;
                }

                // The user id follows the same rule as AccountId: -1 when empty, 0 when it cannot
                // be parsed.
                var i = -1;
                if (!string.IsNullOrEmpty(Auth.UserId))
                {
                    int.TryParse(Auth.UserId, out i);
                }

                return new UserAuth()
                {
                    KeyIsAdmin = Auth.KeyIsAdmin,
                    UserId = i,
                    AccountId = AccountId,
                    AccessKey = Auth.AccessKey
                };
            }
        }

        public SuccessfulStaffAuth[] ActiveSessions { get; private set; }

        public int? StaffId { get; private set; }

        public void SetProfileAccessKey(int accountId, string accountUsername, string profileAccessKey)
        {
            
        }

        public void SetCurrentSession(SuccessfulStoreAuth auth)
        {
            
        }

        public void SetCurrentSession(SuccessfulStaffAuth auth)
        {
            
        }

        public bool HasUserSession(string username)
        {
            // Always false, since this session keeps no per-user sessions.
            return false;
        }

        public void SetCurrentSession(string username)
        {
            
        }

        public event EventHandler SessionSet;

        /// <summary>
        /// The returned task is already started and raises SignedOut when it runs.
        /// </summary>
        public System.Threading.Tasks.Task SignOut(bool postToServer)
        {
            // SignedOut handlers run on a thread-pool thread rather than on the caller's thread.
            return System.Threading.Tasks.Task.Run(() =>
                        {
                            if (SignedOut != null)
                                SignedOut(this, new EventArgs());
                        });
        }

        public void ForgetEverything()
        {
            // Unlike SignOut, this raises EverythingForgotten synchronously on the calling thread.
            if (EverythingForgotten != null)
                EverythingForgotten(this, new EventArgs());
        }

        public event EventHandler EverythingForgotten;

        public event EventHandler SignedOut;
    }
}

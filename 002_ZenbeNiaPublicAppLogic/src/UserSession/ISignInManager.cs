/*
 * Declares sign-in by username and password or by quick code, sign-out, switching between
 * signed-in users, and background processing of offline sign-ins, whose count is exposed together
 * with a change event. The sign-in calls return a SignInResult, whose values include Dashboard,
 * Sales and None.
 */
using ZenbeNia.Public.Model;
using ZenbeNia.Public.Model.Auth;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenbeNia.Public.AppLogic.UserSession
{
    public interface ISignInManager : IForgets
    {
        Task<SignInResult> SignIn(string username, string password);

        Task<SignInResult> SignInQuickCode(string quickCode);

        event EventHandler OfflineCountChanged;

        int OfflineCount { get; }

        Task SignOut();

        void SignOutOffline();

        void Switch();

        void SwitchBackTo(UserAuth user);

        bool CanSwitch { get; }

        void StartOfflineSignInProcessing();

        void StopOfflineSignInProcessing();

        /// <summary>
        /// Unlike the parameterless SignOut, this overload takes one user id and returns void, so
        /// it is not awaited.
        /// </summary>
        void SignOut(int userId);

        Staff FindStaff(int? staffId);

        IEnumerable<string> KnownUsernames { get; }
    }

    public enum SignInResult
    {
        Dashboard,
        Sales,
        SalesForHighPermission,
        AdminOffline,
        None
    }
}

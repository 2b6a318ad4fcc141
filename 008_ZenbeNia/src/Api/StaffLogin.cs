/*
 * Sends a staff sign-in to the XML API and reports its outcome; the two methods build different
 * form posts but share Send and Read. Both posts add the account as employer and the point's
 * machine name and MAC address. ApiRequestAsync sends the request on a thread-pool thread. Read
 * turns the reply into a LoginResult, and AsyncLoginResult raises it on that same worker thread,
 * so handlers that touch the UI must marshal back themselves. Subscribe before calling LoginAsync
 * or QuickLoginAsync, because a result raised with no subscriber is dropped.
 */
using System;
using System.Xml;

namespace ZenbeNia.Api
{
    /// <summary>
    /// Signs a staff member in on the XML API, by username and password or by quick code, on a worker thread;
    /// AsyncLoginResult reports the outcome there.
    /// </summary>
    public class StaffLogin
    {
        public delegate void AsyncLoginResultHandler(StaffLogin sender, LoginResult result);

        public event AsyncLoginResultHandler AsyncLoginResult;

        /// <summary>
        /// A sign-in's outcome: the session (AccessKey, UserId, FullName, Type) when it worked; otherwise the
        /// API's error (ApiError) or the transport's (Error).
        /// </summary>
        public class LoginResult
        {
            public string Username;
            public string AccessKey;
            public int UserId;
            public string FullName;
            public int Type;
            public ApiException ApiError;
            public Exception Error;
        }

        /// <summary>
        /// Null username or password is sent as an empty value, escaped like the other inputs.
        /// </summary>
        public void LoginAsync(string username, string password, string pointName, string macAddress) =>
            Send(ApiRequest.ApiAction.StaffLogin, username, "username=" + Uri.EscapeDataString(username ?? string.Empty) +
                "&password=" + Uri.EscapeDataString(password ?? string.Empty) + "&employer=" + Settings.AccountID + Point(pointName, macAddress));

        /// <summary>
        /// Passes a null username, so the result's Username is set only when the reply carries a
        /// Username element.
        /// </summary>
        public void QuickLoginAsync(string quickCode, string profileAccessKey, string pointName, string macAddress) =>
            Send(ApiRequest.ApiAction.StaffQuickLogin, null, "quickcode=" + Uri.EscapeDataString(quickCode ?? string.Empty) +
                "&profile_key=" + Uri.EscapeDataString(profileAccessKey ?? string.Empty) + "&employer=" + Settings.AccountID + Point(pointName, macAddress));

        private static string Point(string pointName, string macAddress) =>
            "&machine=" + Uri.EscapeDataString(pointName ?? string.Empty) + "&mac=" + Uri.EscapeDataString(macAddress ?? string.Empty);

        private void Send(ApiRequest.ApiAction action, string username, string postData)
        {
            // The handler is attached before GetResponse queues the work, so even a fast reply
            // cannot arrive unheard.
            var response = ApiRequestAsync.Create(action).GetResponseAsync(postData);
            response.ResponseAvailable += (r, ex) => AsyncLoginResult?.Invoke(this, Read(r.Response, username, ex));
            response.GetResponse();
        }

        private static LoginResult Read(XmlDocument xml, string username, Exception ex)
        {
            // An ApiException, which ApiResponseAsync builds when the reply's Error is not
            // NoError, goes to ApiError; any other exception goes to Error. At most one of the two
            // is set.
            var result = new LoginResult { Username = username, ApiError = ex as ApiException, Error = ex is ApiException ? null : ex };
            // On any error, or with no XML, the session fields keep their defaults: null strings
            // and 0 for UserId and Type.
            if (ex != null || xml == null)
                return result;
            result.AccessKey = ApiResponse.GetResponseProperty(xml, "AccessKey");
            // A missing or non-numeric UserId or Type leaves 0, because TryParse writes 0 when it
            // fails.
            int.TryParse(ApiResponse.GetResponseProperty(xml, "UserId"), out result.UserId);
            int.TryParse(ApiResponse.GetResponseProperty(xml, "Type"), out result.Type);
            result.FullName = ApiResponse.GetResponseProperty(xml, "FullName");
            var name = ApiResponse.GetResponseProperty(xml, "Username");
            // The reply's Username replaces the sent one only when it is not empty; a quick login
            // starts with null and takes its name from here.
            if (!string.IsNullOrEmpty(name))
                result.Username = name;
            return result;
        }
    }
}

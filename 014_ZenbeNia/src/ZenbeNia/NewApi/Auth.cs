/*
 * Holds the current credentials in static properties, which SetAuth sets together and Clear
 * resets. HasAuth checks only for a non-empty access key. AddToRequest writes the credentials into
 * a Cookie header.
 */
using System.Net;

namespace ZenbeNia.NewApi
{
    public static class Auth
    {
        public static void SetAuth(string accessKey, int? staffId, string accountId)
        {
            AccessKey = accessKey;
            StaffId = staffId;
            AccountId = accountId;
        }

        public static bool HasAuth
        {
            get { return !string.IsNullOrEmpty(AccessKey); }
        }

        public static string AccessKey { get; private set; }
        public static string AccountId { get; private set; }
        public static int? StaffId { get; private set; }

        public static void AddToRequest(HttpWebRequest request)
        {
            // Without a staff ID, userid carries the account ID. With one, such as staff 7, the
            // cookie has userid=7 and the account ID moves to employer. Null values format as
            // empty text.
            if (!StaffId.HasValue)
            {
                request.Headers.Add(HttpRequestHeader.Cookie, string.Format("userid={0}; accesskey={1}", AccountId, AccessKey));
            }
            else
            {
                request.Headers.Add(HttpRequestHeader.Cookie, string.Format("userid={0}; accesskey={1}; employer={2}", StaffId, AccessKey, AccountId));
            }
        }

        public static void Clear()
        {
            AccessKey = null;
            StaffId = null;
            AccountId = null;
        }
    }
}

/*
 * Keeps one process-wide set of credentials that every ApiClient request copies into a Cookie
 * header. SetAuth must be called before requests are made, and Clear resets the state so HasAuth
 * turns false.
 */
using System.Net;

namespace ZenbeNia.NewApi {
      public static class Auth {
            public static void SetAuth(string accessKey, string userId, bool keyIsAdmin, string accountId) {
                  Auth.AccessKey = accessKey;
                  Auth.UserId = userId;
                  Auth.KeyIsAdmin = keyIsAdmin;
                  Auth.AccountId = accountId;
            }

            public static bool HasAuth {
                  get {
                        // True once a non-empty access key is set; the other fields are not
                        // checked.
                        return !string.IsNullOrEmpty(AccessKey);
                  }
            }
            public static bool KeyIsAdmin { get; private set; }
            public static string UserId { get; private set; }
            public static string AccessKey { get; private set; }
            public static string AccountId { get; private set; }
            /// <summary>
            /// Only a non-admin key with a numeric UserId gives a staff number: "42" yields 42,
            /// while "abc" or an admin key yields null.
            /// </summary>
            public static int? StaffId {
                  get {
                        if (KeyIsAdmin)
                              return null;
                        if (string.IsNullOrEmpty(UserId))
                              return null;
                        int staffId;
                        if (int.TryParse(UserId, out staffId))
                              return staffId;
                        return null;
                  }
            }

            /// <summary>
            /// An admin key sends AccountId as userid and no employer; otherwise UserId is sent as
            /// userid and AccountId as employer.
            /// </summary>
            public static void AddToRequest(HttpWebRequest request) {
                  if (KeyIsAdmin) {
                        request.Headers.Add(HttpRequestHeader.Cookie, string.Format("userid={0}; accesskey={1}", AccountId, AccessKey));
                  } else {
                        request.Headers.Add(HttpRequestHeader.Cookie, string.Format("userid={0}; accesskey={1}; employer={2}", UserId, AccessKey, AccountId));
                  }
            }

            public static void Clear() {
                  AccessKey = null;
                  UserId = null;
                  KeyIsAdmin = false;
                  AccountId = null;
            }
      }
}

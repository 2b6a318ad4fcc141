/*
 * An API client that builds each request's Cookie header from the static Auth values.
 */
#region Using Directives

using System.Net;
using ZenbeNia.iOS.Service;
using ZenbeNia.NewApi;
using ZenbeNia.Public.AppLogic.UserSession;

#endregion

namespace ZenbeNia.Platform
{

	public class ForcedAuthApiClient : ZenbeNia.iOS.Service.ApiClient
    {
        public ForcedAuthApiClient(IUserSession userSession) : base(userSession)
        {            
        }

	    protected override void AddUserAuth(HttpWebRequest request)
	    {
	        // An admin key sends the account id as userid. Otherwise userid is the user id and the
	        // account id goes in employer, for example "userid=7; accesskey=<key>; employer=3".
	        if (Auth.KeyIsAdmin)
	        {
                request.Headers.Add(HttpRequestHeader.Cookie, "userid=" + Auth.AccountId + "; accesskey=" + Auth.AccessKey);
            }
	        else
	        {
                request.Headers.Add(HttpRequestHeader.Cookie, "userid=" + Auth.UserId + "; accesskey=" + Auth.AccessKey + "; employer=" + Auth.AccountId);    
	        }
	        
	    }
    }
}

/*
 * Sends JSON HTTP requests through HttpWebRequest and turns the replies into typed results for the
 * app's API layer. Every public method follows the same path: CreateRequest sets redirects,
 * keep-alive, gzip/deflate decompression and the session's auth cookie. AddJsonData writes a JSON
 * body where the method needs one. The response is then either deserialized into TResponse or read
 * and discarded. Any failure goes to TryMakeNiceExcpetion, which may throw an ApiException in its
 * place; if that returns, the bare throw rethrows the original exception with its stack intact.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Authentication;
using System.Text;
using ZenbeNia.Public.AppLogic.Api;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.UserSession;
using ZenbeNia.Public.Model.Auth;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZenbeNia.iOS.Service
{
    public class ApiClient : IApiClient
    {
        private readonly IUserSession _userSession;

        public ApiClient(IUserSession userSession)
        {
            _userSession = userSession;
        }

        public TResponse Get<TResponse>(Uri uri)
        {
            try {
                var request = CreateRequest (uri);

                return DeserializeResponse<TResponse> (request);
            } catch (Exception e) {
                // This call either throws an ApiException for a 401 or for an error body with a
                // Message field, or it returns and the next line rethrows the original.
                TryMakeNiceExcpetion (e);
                throw;
            }
        }

        public TResponse Post<TPost, TResponse>(Uri uri, TPost post)
        {
            try {
                var request = CreateRequest (uri);
                AddPostToRequest (request, post);
                return DeserializeResponse<TResponse>(request);

            } catch (Exception exception) {
                TryMakeNiceExcpetion (exception);
                throw;
            }
        }

        public void Post<TPost>(Uri uri, TPost post)
        {
            try {
                var request = CreateRequest (uri);
                AddPostToRequest (request, post);

                IgnoreResponse (request);
            } catch (Exception ex) {
                TryMakeNiceExcpetion (ex);
                throw;
            }
        }

        public void Put<TPost>(Uri uri, TPost post)
        {
            try {
                var request = CreateRequest (uri);
                AddPutToRequest (request, post);
                IgnoreResponse (request);
            } catch (Exception ex) {
                TryMakeNiceExcpetion (ex);
                throw;
            }
        }

        public void Delete(Uri url)
        {
            try {
                var request = CreateRequest (url);
                // No body is written, so only the verb changes from the GET that HttpWebRequest
                // uses by default.
                request.Method = "DELETE";

                IgnoreResponse (request);
            } catch (Exception exception) {
                TryMakeNiceExcpetion (exception);
                throw;
            }
        }

        /// <summary>
        /// The caller's string is sent exactly as given, with no JsonConvert serialization.
        /// </summary>
        public void PostJson(Uri uri, string json)
        {
            try {
                var request = CreateRequest (uri);

                AddJsonData (request, "POST", json);
                IgnoreResponse (request);
            } catch (Exception exception) {
                TryMakeNiceExcpetion (exception);
                throw;
            }
        }

        private void AddPostToRequest<TPost>(HttpWebRequest request, TPost post)
        {
            var data = JsonConvert.SerializeObject(post);

            AddJsonData (request, "POST", data);
        }

        private void AddPutToRequest<TPost>(HttpWebRequest request, TPost post)
        {
            var data = JsonConvert.SerializeObject(post);

            AddJsonData (request, "PUT", data);
        }

        /// <summary>
        /// ContentLength is the UTF-8 byte count, not the character count; for example, "é" is one
        /// character but two bytes.
        /// </summary>
        private void AddJsonData(HttpWebRequest request, string method, string json)
        {
            var encoding = new UTF8Encoding();
            var data = encoding.GetBytes (json);

            request.Method = method;
            request.Accept = "application/json";
            request.ContentType = "application/json; charset=UTF-8";
            request.ContentLength = data.Length;
            // Method and headers must be set above this line, because HttpWebRequest rejects
            // header changes once the request stream has been obtained. Closing the stream
            // completes the body before callers call GetResponse.
            var stream = request.GetRequestStream ();

            stream.Write (data, 0, data.Length);
            stream.Close ();
        }

        private HttpWebRequest CreateRequest(Uri uri)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);

            request.AllowAutoRedirect = true;
            request.KeepAlive = true;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            AddUserAuth (request);

            return request;
        }

        /// <summary>
        /// With no auth in the session, the request goes out without a cookie. Admin keys send
        /// AccountId as userid. Other keys send UserId as userid and AccountId as employer.
        /// </summary>
        protected virtual void AddUserAuth(HttpWebRequest request)
        {
            if (!_userSession.HasUserAuth)
            {
                return;
            }

            var userAuth = _userSession.UserAuth;

            if(userAuth.KeyIsAdmin)
                request.Headers.Add(HttpRequestHeader.Cookie, 
                    string.Format("userid={0}; accesskey={1}", userAuth.AccountId, userAuth.AccessKey));
            else
                request.Headers.Add (HttpRequestHeader.Cookie, 
                    string.Format("userid={0}; accesskey={1}; employer={2}", 
                        userAuth.UserId, userAuth.AccessKey, userAuth.AccountId));
        }

        private void TryMakeNiceExcpetion(Exception exception)
        {
            // A non-web exception, or a WebException without an HTTP response such as a timeout,
            // falls through and returns, so the caller rethrows the original.
            var webException = exception as WebException;
            var response = webException?.Response as HttpWebResponse;
            if (response != null && response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new ApiException(ApiErrorTypes.NotAuthorized);
            }
            if (response != null)
            {
                TryReadException(response);
            }
        }

        /// <summary>
        /// Parses the error body as a JSON object and throws an ApiException carrying its Message
        /// text, typed NotFound for 404 and Default otherwise. A non-JSON body, an empty body or a
        /// missing Message is swallowed, so the original exception still propagates.
        /// </summary>
        private void TryReadException(HttpWebResponse response)
        {
            try
            {
                using (var stream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        var content = reader.ReadToEnd();
                        var jobj = JObject.Parse(content);
                        var message = jobj["Message"];
                        var type = ApiErrorTypes.Default;
                        if (response.StatusCode == HttpStatusCode.NotFound)
                            type = ApiErrorTypes.NotFound;

                        if (message != null)
                            throw new ApiException(type, message.Value<string>());
                    }
                }
            }
            catch (ApiException)
            {
                // This rethrow is needed so the catch-all below does not swallow the ApiException
                // thrown above.
                throw;
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Reads the body to the end and discards it before the response is disposed. An error
        /// status has already surfaced from GetResponse as a WebException.
        /// </summary>
        private static void IgnoreResponse(HttpWebRequest request)
        {
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        reader.ReadToEnd();
                    }
                }
            }
        }

        private TResponse DeserializeResponse<TResponse>(HttpWebRequest request)
        {
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        var content = reader.ReadToEnd();
                        // When TResponse is string, the raw body is returned without JSON parsing.
                        // The dynamic cast lets the string convert to TResponse at runtime.
                        if(typeof(TResponse) == typeof(string))
                            return (dynamic)content;

                        return JsonConvert.DeserializeObject<TResponse>(content);
                    }
                }
            }
        }
    }
}

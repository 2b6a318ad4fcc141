/*
 * Sends JSON requests through HttpWebRequest and turns the replies into typed objects or raw
 * strings. Each public request method builds a request through CreateRequest, which applies the
 * timeout, the custom headers and the auth cookie. It may then write a JSON body, and reads the
 * reply through IgnoreResponse or one of the Deserialize methods. Failures pass through
 * TryMakeNiceException, which may replace an HTTP error with an ApiException. When it returns
 * instead, the original exception is rethrown unchanged. Timeout, Auth and the header map are read
 * when a request is created, so each must be set before the call it should affect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.Model.Auth;

namespace ZenbeNia.Public.AppLogic.Api
{
    public class ApiClient : IApiClient
    {
        /// <summary>
        /// Milliseconds. The value is copied into each HttpWebRequest when it is created, so a
        /// change affects only requests made afterwards.
        /// </summary>
        private int _timeout = 20000;

        public ApiClient()
        {
        }

        /// <summary>
        /// Default Timeout is 20 seconds
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// Filled by AddHeader. Every later request from this instance gets all of these, set by
        /// key, so a value here replaces a request header of the same name.
        /// </summary>
        private readonly Dictionary<string, string> _customHeaders = new Dictionary<string, string>();

        private readonly ILogger _logger = LogManager.Get<ApiClient>();

        /// <summary>
        /// When null, AddAuth adds no cookie. Otherwise its fields become the Cookie header of each
        /// request created afterwards.
        /// </summary>
        public UserAuth Auth { get; set; }

        /// <summary>
        /// No method is set, so the request goes out as GET. An HTTP error status surfaces as a
        /// WebException from GetResponse, which the catch hands to TryMakeNiceException.
        /// </summary>
        public TResponse Get<TResponse>(Uri uri)
        {
            try
            {
                var request = CreateRequest(uri);
                return DeserializeResponse<TResponse>(request);
            }
            catch (Exception exception)
            {
                // If this throws, its exception replaces the original. If it returns, the bare
                // throw keeps the original exception and its stack trace.
                TryMakeNiceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Same flow as the generic Get, but the body is drained and discarded, so only success or
        /// failure matters.
        /// </summary>
        public void Get(Uri uri)
        {
            try
            {
                var request = CreateRequest(uri);
                IgnoreResponse(request);
            }
            catch (Exception exception)
            {
                TryMakeNiceException(exception);
                throw;
            }
        }

        public TResponse Post<TPost, TResponse>(Uri uri, TPost post)
        {
            try
            {
                var request = CreateRequest(uri);
                AddPostToRequest(request, post);

                return DeserializeResponse<TResponse>(request);
            }
            catch (Exception exception)
            {
                TryMakeNiceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Only the response is awaited. CreateRequest and AddPostToRequest still open and write
        /// the request stream synchronously before the first await.
        /// </summary>
        public async Task<TResponse> PostAsync<TPost, TResponse>(Uri uri, TPost post)
        {
            try
            {
                var request = CreateRequest(uri);
                AddPostToRequest(request, post);

                return await DeserializeResponseAsync<TResponse>(request);
            }
            catch (Exception exception)
            {
                TryMakeNiceException(exception);
                throw;
            }
        }

        public void Post<TPost>(Uri uri, TPost post)
        {
            try
            {
                var request = CreateRequest(uri);
                AddPostToRequest(request, post);

                IgnoreResponse(request);
            }
            catch (Exception exception)
            {
                TryMakeNiceException(exception);
                throw;
            }
        }

        /// <summary>
        /// Same flow as Post&lt;TPost&gt;, but the serialized body is sent with the PUT method.
        /// </summary>
        public void Put<TPost>(Uri uri, TPost post)
        {
            try
            {
                var request = CreateRequest(uri);
                AddPutToRequest(request, post);

                IgnoreResponse(request);
            }
            catch (Exception exception)
            {
                TryMakeNiceException(exception);
                throw;
            }
        }

        /// <summary>
        /// The caller's JSON text is sent as given. Because TResponse is string,
        /// DeserializeResponse returns the raw body without parsing it.
        /// </summary>
        public string PostJson(Uri uri, string json)
        {
            try
            {
                var request = CreateRequest(uri);
                AddJsonData(request, "POST", json);

                return DeserializeResponse<string>(request);
            }
            catch (Exception exception)
            {
                TryMakeNiceException(exception);
                throw;
            }
        }

        private void AddPostToRequest<TPost>(HttpWebRequest request, TPost post)
        {
            var json = JsonConvert.SerializeObject(post);
            AddJsonData(request, "POST", json);
        }

        private void AddPutToRequest<TPost>(HttpWebRequest request, TPost post)
        {
            var json = JsonConvert.SerializeObject(post);
            AddJsonData(request, "PUT", json);
        }

        private void AddJsonData(HttpWebRequest request, string method, string json)
        {
            var encoding = new UTF8Encoding();
            var postBytes = encoding.GetBytes(json);

            request.Method = method;
            request.Accept = "application/json";
            request.ContentType = "application/json; charset=UTF-8";
            // ContentLength is the UTF-8 byte count, not the character count: {"a":"é"} is 9
            // characters but 10 bytes.
            request.ContentLength = postBytes.Length;

            // Method, content headers and ContentLength are all set before the stream is opened,
            // because HttpWebRequest rejects header changes after GetRequestStream.
            var requestStream = request.GetRequestStream();
            requestStream.Write(postBytes, 0, postBytes.Length);
            // Closing the stream completes the body before IgnoreResponse or a Deserialize method
            // later calls GetResponse.
            requestStream.Close();
        }

        /// <summary>
        /// Timeout is copied and headers are applied here, so both must already be set on the
        /// client. AutomaticDecompression means gzip or deflate replies are unpacked before the
        /// body is read.
        /// </summary>
        private HttpWebRequest CreateRequest(Uri uri)
        {
            _logger.Debug("Create request " + uri);
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.AllowAutoRedirect = true;
            request.Timeout = Timeout;
            request.KeepAlive = true;
            request.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;

            foreach (var headerItem in _customHeaders)
            {
                request.Headers[headerItem.Key] = headerItem.Value;
            }

            // Runs after the custom headers, so the auth cookie is added on top of whatever they
            // set.
            AddAuth(request);

            return request;
        }

        /// <summary>
        /// A 401 becomes Unauthorized and a 400 becomes BadRequest, each with a fixed message. Any
        /// other HTTP status falls through to TryReadException. Non-web exceptions, and
        /// WebExceptions with no HTTP response, make it return so the caller rethrows.
        /// </summary>
        private static void TryMakeNiceException(Exception exception)
        {
            if ((exception as WebException)?.Response is HttpWebResponse response)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                    throw new ApiException(ApiErrorTypes.Unauthorized, "User is unauthorised");

                if (response.StatusCode == HttpStatusCode.BadRequest)
                    throw new ApiException(ApiErrorTypes.BadRequest, "There was an error with the request");
                
                    TryReadException(response);
            }
        }

        /// <summary>
        /// A non-JSON body is ignored here, so the caller rethrows the original WebException.
        /// </summary>
        private static void TryReadException(HttpWebResponse response)
        {
            // A null stream here throws NullReferenceException, which replaces the original
            // WebException.
            using (var stream = response.GetResponseStream())
            {
                if (stream == null)
                    throw new NullReferenceException("responseStream is null");
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    // Try to read the error from the stream
                    JObject jobject;
                    try
                    {
                        jobject = JObject.Parse(reader.ReadToEnd());
                    }
                    catch (JsonReaderException)
                    {
                        return;
                    }

                    // Get the message attribute value
                    var result = jobject["Message"];

                    // For example, a 404 body {"Message":"Sale not found"} becomes
                    // ApiException(NotFound, "Sale not found"). A 500 with the same body gets the
                    // Unknown type. JSON without a Message property makes the method return.
                    var type = ApiErrorTypes.Unknown;

                    if (response.StatusCode == HttpStatusCode.NotFound)
                        type = ApiErrorTypes.NotFound;

                    if (result != null)
                        throw new ApiException(type, result.Value<string>());
                }
            }
        }

        /// <summary>
        /// Reads the body to the end before disposing the response, so it is fully consumed before
        /// the call returns. A null stream is skipped rather than treated as an error.
        /// </summary>
        private static void IgnoreResponse(HttpWebRequest request)
        {
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream != null)
                        using (var readStream = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            readStream.ReadToEnd();
                        }
                }
            }
        }

        /// <summary>
        /// A string TResponse returns the body untouched. Any other type is parsed by Json.NET.
        /// </summary>
        private static TResponse DeserializeResponse<TResponse>(HttpWebRequest request)
        {
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream == null)
                        throw new NullReferenceException("responseStream is null");

                    using (var readStream = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        var content = readStream.ReadToEnd();
                        if (typeof(TResponse) == typeof(string))
                        {
                            return (TResponse)(object)content;
                        }

                        try
                        {
                            return JsonConvert.DeserializeObject<TResponse>(content);
                        }
                        catch
                        {
                            // A parse failure on a URI containing "signin", with a body containing
                            // "404", becomes InvalidPasswordException. Any other failure rethrows
                            // the parser's exception. The catch in the public method then rethrows
                            // it as is, because it is not a WebException.
                            if (request.RequestUri?.ToString().Contains("signin") == true && content.Contains("404"))
                            {
                                throw new InvalidPasswordException();
                            }

                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Async twin of DeserializeResponse, with the same string shortcut and sign-in rule.
        /// ConfigureAwait(false) lets the continuations run without returning to the caller's
        /// synchronization context.
        /// </summary>
        private static async Task<TResponse> DeserializeResponseAsync<TResponse>(HttpWebRequest request)
        {
            using (var response = (HttpWebResponse)await request.GetResponseAsync().ConfigureAwait(false))
            {
                using (var responseStream = response.GetResponseStream())
                {
                    if (responseStream == null)
                        throw new NullReferenceException("DeserializeResponseAsync: responseStream was null");
                    using (var readStream = new StreamReader(responseStream, Encoding.UTF8))
                    {
                        var content = await readStream.ReadToEndAsync().ConfigureAwait(false);
                        
                        if (typeof(TResponse) == typeof(string))
                        {
                            return (TResponse)(object)content;
                        }

                        try
                        {
                            return JsonConvert.DeserializeObject<TResponse>(content);
                        }
                        catch
                        {
                            if (request.RequestUri?.ToString().Contains("signin") == true && content?.Contains("404") == true)
                            {
                                throw new InvalidPasswordException();
                            }

                            throw;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// An account owner sends AccountId as userid. Any other user sends their own UserId, with
        /// the account as employer. With AccountId 12 and UserId 34, a staff cookie reads
        /// userid=34; accesskey= followed by the key; employer=12.
        /// </summary>
        private void AddAuth(HttpWebRequest request)
        {
            if (Auth == null)
                return;

            // Account Owner sign in
            if (Auth.IsAccountOwner)
                request.Headers.Add(HttpRequestHeader.Cookie,
                    $"userid={Auth.AccountId}; accesskey={Auth.AccessKey}");
            else
                request.Headers.Add(HttpRequestHeader.Cookie,
                    $"userid={Auth.UserId}; accesskey={Auth.AccessKey}; employer={Auth.AccountId}");
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException for a key already added, so an existing header
        /// cannot be changed through this method.
        /// </summary>
        public void AddHeader(string key, string value)
        {
            _customHeaders.Add(key, value);
        }

        private bool ShouldCompressData(HttpWebRequest request, string json)
        {
            return request.Address.AbsolutePath.Contains("api/sale/process");
        }
        
        private void SendCompressedJson(HttpWebRequest request, string json)
        {
            request.SendChunked = true;
            request.Headers[HttpRequestHeader.ContentEncoding] = "gzip";
 
            try
            {
                using (Stream requestStream = request.GetRequestStream())
                using (GZipStream compressionStream = new GZipStream(requestStream, CompressionLevel.Optimal, leaveOpen: true))
                using (StreamWriter writer = new StreamWriter(compressionStream, Encoding.UTF8))
                {
                    writer.Write(json);
                    writer.Flush();
                }
            }
            catch (IOException)
            {
                throw;
            }
        }
    }
}

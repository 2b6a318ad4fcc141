/*
 * Builds and sends JSON HTTP requests to a fixed backend base address. Create formats a controller
 * path template with URL-escaped arguments. Get and the Post methods then build an HttpWebRequest
 * and add the cookie from Auth. They either read the response into a type through Json.NET or read
 * and discard it. A failed typed call can turn the Message of a JSON error body into a plain
 * Exception. CheckExceptionForErrorCode lets callers test the HTTP status of a WebException.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenbeNia.Legacy.BusinessLogic.Logging;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace ZenbeNia.NewApi
{
    public class ApiClient
    {
        private readonly Uri _requestUri;
        private const string JsonContentType = "application/json";

        private ApiClient(string controller, params object[] controllerFormat)
        {
            // Each argument is turned into text and escaped before formatting: RefundSingleItem
            // with 12 and "a b" gives Sale/RefundSingleItem?saleId=12&itemId=a%20b. A null
            // argument throws NullReferenceException from ToString. Create without arguments
            // passes an empty array, so the template is still formatted.
            if (controllerFormat != null)
            {
                _requestUri = new Uri(ServerPath + string.Format(controller, controllerFormat.Select(f => Uri.EscapeDataString(f.ToString())).ToArray()));
            }
            else
            {
                _requestUri = new Uri(ServerPath + controller);
            }

            Log.Info("Create reqest {0}", _requestUri);
        }

        public static ApiClient Create(string controller, params object[] controllerFormat)
        {
            return new ApiClient(controller, controllerFormat);
        }

        private static string ServerPath
        {
            get { return "https://pos-backend.example/api/"; }
        }

        /// <summary>
        /// When set, both Get methods send it as If-Modified-Since; the Post methods ignore it.
        /// </summary>
        public DateTime? IfModifiedSince { get; set; }

        public TResponse Get<TResponse>()
        {
            var request = (HttpWebRequest) WebRequest.Create(_requestUri);
            request.AllowAutoRedirect = true;
            request.KeepAlive = true;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            // The timeout is 30000 ms. Gzip and deflate bodies are decompressed automatically
            // before JSON parsing.
            request.Timeout = 30 * 1000;
            request.Accept = JsonContentType;

            if (IfModifiedSince.HasValue)
                request.IfModifiedSince = IfModifiedSince.Value;

            Auth.AddToRequest(request);

            return DeserializeResponse<TResponse>(request);
        }

        /// <summary>
        /// Sends the same request as Get&lt;TResponse&gt;, but the body is read and dropped. Errors
        /// reach the caller as the raw WebException, with no Message handling.
        /// </summary>
        public void Get()
        {
            var request = (HttpWebRequest) WebRequest.Create(_requestUri);
            request.AllowAutoRedirect = true;
            request.KeepAlive = true;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.Timeout = 30*1000;
            request.Accept = JsonContentType;

            if (IfModifiedSince.HasValue)
                request.IfModifiedSince = IfModifiedSince.Value;

            Auth.AddToRequest(request);

            IgnoreResponse(request);
        }

        public TResponse Post<TPost, TResponse>(TPost post, bool tryProcessError = true)
        {
            var request = (HttpWebRequest)WebRequest.Create(_requestUri);
            request.Timeout = 30 * 1000;

            string jsonPost = JsonConvert.SerializeObject(post);
            Auth.AddToRequest(request);

            // ContentLength must be the UTF-8 byte count, not the string length: é is one
            // character but two bytes.
            byte[] postBytes = Encoding.UTF8.GetBytes(jsonPost);

            request.Accept = JsonContentType;
            request.ContentType = JsonContentType;
            request.Method = "POST";
            request.ContentLength = postBytes.Length;

            // The body is written and the stream closed before GetResponse is called in
            // DeserializeResponse.
            var stream = request.GetRequestStream();
            stream.Write(postBytes, 0, postBytes.Length);
            stream.Close();

            return DeserializeResponse<TResponse>(request, tryProcessError);
        }

        public void PostObject(object post)
        {
            var request = (HttpWebRequest)WebRequest.Create(_requestUri);
            request.Timeout = 30 * 1000;

            string jsonPost = JsonConvert.SerializeObject(post);
            Auth.AddToRequest(request);

            byte[] postBytes = Encoding.UTF8.GetBytes(jsonPost);

            request.Accept = JsonContentType;
            request.ContentType = JsonContentType;
            request.Method = "POST";
            request.ContentLength = postBytes.Length;

            var stream = request.GetRequestStream();
            stream.Write(postBytes, 0, postBytes.Length);
            stream.Close();

            IgnoreResponse(request);
        }

        /// <summary>
        /// Sends the string unchanged, without serialization. No Timeout is set, so the
        /// HttpWebRequest default of 100 seconds applies.
        /// </summary>
        public void PostJsonContent(string postString)
        {
            var request = (HttpWebRequest)WebRequest.Create(_requestUri);
            Auth.AddToRequest(request);

            byte[] postBytes = Encoding.UTF8.GetBytes(postString);

            request.Accept = JsonContentType;
            request.ContentType = JsonContentType;
            request.Method = "POST";
            request.ContentLength = postBytes.Length;

            var stream = request.GetRequestStream();
            stream.Write(postBytes, 0, postBytes.Length);
            stream.Close();

            IgnoreResponse(request);
        }

        private static void IgnoreResponse(HttpWebRequest request)
        {
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var sr = response.GetResponseStream())
            using (var sr2 = new StreamReader(sr, Encoding.UTF8))
                sr2.ReadToEnd();
        }

        /// <summary>
        /// Works from a response already obtained. If Json.NET fails, the raw body is logged and
        /// the original exception is rethrown unchanged.
        /// </summary>
        public static TResponse DeserializeResponse<TResponse>(HttpWebResponse response)
        {
            using (var sr = response.GetResponseStream())
            using (var sr2 = new StreamReader(sr, Encoding.UTF8))
            {
                string result = sr2.ReadToEnd();
                try
                {
                    return JsonConvert.DeserializeObject<TResponse>(result);
                }
                catch (Exception)
                {
                    Log.Info("Failed to deserialize response \r\n" + result);
                    throw;
                }
            }
        }

        private TResponse DeserializeResponse<TResponse>(HttpWebRequest request, bool tryProcessError = true)
        {
            try
            {
                using (var response = (HttpWebResponse) request.GetResponse())
                {
                	return DeserializeResponse<TResponse>(response);
                }
            }
            catch (WebException webex)
            {
                // TryHandleWebException may throw an Exception carrying the server's Message. That
                // exception replaces the WebException and skips the log line below. Otherwise the
                // original WebException is logged and rethrown.
                if (tryProcessError)
                {
                    TryHandleWebException(webex);
                }

                Log.Info("Deserialize error {0}", webex);
                throw;
            }
            catch (Exception ex)
            {
                Log.Info("Deserialize error {0}", ex);
                throw;
            }
        }

        private void TryHandleWebException(WebException webex)
        {
            bool atLeastProcessed = false;

            if (webex.Response == null)
                return;

            try
            {
                // Disposing errorResponse also disposes webex.Response, so the rethrown
                // WebException's body cannot be read again.
                using (var errorResponse = (HttpWebResponse) webex.Response)
                using (var stream = errorResponse.GetResponseStream())
                {
                    using (var sr2 = new StreamReader(stream, Encoding.UTF8))
                    {
                        var obj = JsonConvert.DeserializeObject(sr2.ReadToEnd()) as JObject;
                        if (obj != null)
                        {
                            // A body of {"Message":"Sale not found"} yields Exception("Sale not
                            // found"). A missing Message makes GetValue return null, so ToString
                            // throws. A JSON null gives empty text. Both cases, like a non-JSON
                            // body, end in the catch below.
                            var message = obj.GetValue("Message").ToString();
                            if (!string.IsNullOrEmpty(message))
                            {
                                atLeastProcessed = true;
                                throw new Exception(message);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Only the Message exception escapes; any other failure is swallowed, and the
                // caller rethrows the original WebException.
                if (atLeastProcessed)
                    throw;
                
                // couldnt process - ignore and throw main exception
            }
        }

        /// <summary>
        /// True only for a WebException with an HttpWebResponse whose status equals statusCode. A
        /// timeout or refused connection has no response and gives false.
        /// </summary>
        public static bool CheckExceptionForErrorCode(Exception exception, HttpStatusCode statusCode)
        {
            var wex = exception as WebException;
            if (wex != null && wex.Response != null)
            {
                var errorResponse = wex.Response as HttpWebResponse;
                if (errorResponse != null)
                    return errorResponse.StatusCode == statusCode;
            }

            return false;
        }
    }
}

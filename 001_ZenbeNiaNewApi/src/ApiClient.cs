/*
 * Sends JSON requests to REST endpoints under one base address and turns the replies into typed
 * objects. Each client is built by CreateApiClient for one route, whose placeholders are filled
 * with URL-escaped values, so every call on that instance goes to the same URI. Every request
 * carries the cookie from the static Auth state, so Auth.SetAuth must run first. Typed calls read
 * the reply through DeserializeResponse, which on a WebException first tries to replace it with
 * the server's Message text. CreatePostRequest and GetResponse split a post into two steps that
 * share the _request field.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.IO;

namespace ZenbeNia.NewApi
{
      public class ApiClient {
            private readonly Uri _requestUri;
            /// <summary>
            /// Set only by CreatePostRequest and read by GetResponse; null until CreatePostRequest
            /// has run.
            /// </summary>
            private HttpWebRequest _request;
            private static string ServerPath {
                  get {
                        return "https://pos-service.example/api/";
                  }
            }

            /// <summary>
            /// When set, Get sends it as an If-Modified-Since header; posts ignore it.
            /// </summary>
            public DateTime? IfModifiedSince { get; set; }

            /// <summary>
            /// Builds a fresh GET on each call that follows redirects and accepts gzip or deflate
            /// bodies, then deserializes the JSON reply into TResponse.
            /// </summary>
            public TResponse Get<TResponse>() {
                  HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_requestUri);
                  request.AllowAutoRedirect = true;
                  request.KeepAlive = true;
                  request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                  if (IfModifiedSince != null) {
                        request.IfModifiedSince = IfModifiedSince.Value;
                  }
                  Auth.AddToRequest(request);
                  return DeserializeResponse<TResponse>(request);
            }

            /// <summary>
            /// ContentLength is the UTF-8 byte count, not the string length: the body {"n":"é"} has
            /// 9 characters but 10 bytes.
            /// </summary>
            public TResponse Post<TPost, TResponse>(TPost post) {
                  HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(_requestUri);
                  var jsonString = JsonConvert.SerializeObject(post);
                  Auth.AddToRequest(httpWebRequest);
                  var data = Encoding.UTF8.GetBytes(jsonString);
                  httpWebRequest.Accept = "application/json";
                  httpWebRequest.ContentType = "application/json";
                  httpWebRequest.Method = "POST";
                  httpWebRequest.ContentLength = data.Length;
                  // The body must be written and the stream closed before DeserializeResponse
                  // calls GetResponse.
                  var stream = httpWebRequest.GetRequestStream();
                  stream.Write(data, 0, data.Length);
                  stream.Close();
                  return DeserializeResponse<TResponse>(httpWebRequest);
            }

            /// <summary>
            /// Writes the body now but reads no reply; call GetResponse afterwards to get it.
            /// </summary>
            public void CreatePostRequest(object post) {
                  _request = (HttpWebRequest)WebRequest.Create(_requestUri);
                  var jsonString = JsonConvert.SerializeObject(post);
                  Auth.AddToRequest(_request);
                  var data = Encoding.UTF8.GetBytes(jsonString);
                  _request.Accept = "application/json";
                  _request.ContentType = "application/json";
                  _request.Method = "POST";
                  _request.ContentLength = data.Length;
                  var stream = _request.GetRequestStream();
                  stream.Write(data, 0, data.Length);
                  stream.Close();
            }

            /// <summary>
            /// Throws NullReferenceException unless CreatePostRequest ran first. The caller owns
            /// the returned response and must dispose it, for example after passing it to the
            /// static DeserializeResponse.
            /// </summary>
            public HttpWebResponse GetResponse() { return (HttpWebResponse)_request.GetResponse(); }


            /// <summary>
            /// Same body handling as the typed Post, but the reply is read and discarded.
            /// </summary>
            public void Post<TPost>(TPost post) {
                  HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(_requestUri);
                  var jsonString = JsonConvert.SerializeObject(post);
                  Auth.AddToRequest(httpWebRequest);
                  var data = Encoding.UTF8.GetBytes(jsonString);
                  httpWebRequest.Accept = "application/json";
                  httpWebRequest.ContentType = "application/json";
                  httpWebRequest.Method = "POST";
                  httpWebRequest.ContentLength = data.Length;
                  var stream = httpWebRequest.GetRequestStream();
                  stream.Write(data, 0, data.Length);
                  stream.Close();
                  IgnoreResponse(httpWebRequest);
            }

            /// <summary>
            /// Sends postString unchanged, so it must already be serialized JSON.
            /// </summary>
            public void PostJsonContent(string postString) {
                  HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(_requestUri);
                  Auth.AddToRequest(httpWebRequest);
                  var data = Encoding.UTF8.GetBytes(postString);
                  httpWebRequest.Accept = "application/json";
                  httpWebRequest.ContentType = "application/json";
                  httpWebRequest.Method = "POST";
                  httpWebRequest.ContentLength = data.Length;
                  var stream = httpWebRequest.GetRequestStream();
                  stream.Write(data, 0, data.Length);
                  stream.Close();
                  IgnoreResponse(httpWebRequest);
            }

            /// <summary>
            /// Error statuses raise WebException from GetResponse and reach the caller as is,
            /// without the Message extraction done for typed calls.
            /// </summary>
            private static void IgnoreResponse(HttpWebRequest request) {
                  using (var response = (HttpWebResponse)request.GetResponse()) {
                        using (var dataStream = response.GetResponseStream()) {
                              using (var sr = new StreamReader(dataStream, Encoding.UTF8)) {
                                    sr.ReadToEnd();
                              }
                        }
                  }
            }

            /// <summary>
            /// Reads the whole body as UTF-8 and hands it to Json.NET; the caller keeps ownership
            /// of response.
            /// </summary>
            public static TResponse DeserializeResponse<TResponse>(HttpWebResponse response) {
                  using (var dataStream = response.GetResponseStream()) {
                        using (var sr = new StreamReader(dataStream, Encoding.UTF8)) {
                              var txt = sr.ReadToEnd();
                              return JsonConvert.DeserializeObject<TResponse>(txt);
                        }
                  }
            }


            /// <summary>
            /// A WebException gets one chance to be replaced by the server's message; if
            /// TryHandleWebException returns normally, the original exception is rethrown.
            /// </summary>
            private TResponse DeserializeResponse<TResponse>(HttpWebRequest request) {
                  try {
                        using (var response = (HttpWebResponse)request.GetResponse()) {
                              return DeserializeResponse<TResponse>(response);
                        }
                  } catch (WebException webEx) {
                        TryHandleWebException(webEx);
                        throw;
                  } catch {
                        throw;
                  }
            }

            private void TryHandleWebException(WebException webex) {
                  // Marks the deliberate throw so the catch below can tell it apart from parse
                  // failures.
                  bool wasMessageThrow = false;
                  try {
                        using (var response = (HttpWebResponse)webex.Response) {
                              using (var dataStream = response.GetResponseStream()) {
                                    using (var sr = new StreamReader(dataStream, Encoding.UTF8)) {
                                          var txt = sr.ReadToEnd();
                                          // A body that is not a JSON object gives null here, and
                                          // a missing Message property fails on the next line;
                                          // both land in the catch and are swallowed.
                                          var message = JsonConvert.DeserializeObject(txt) as Newtonsoft.Json.Linq.JObject;
                                          var msg = message.GetValue("Message").ToString();
                                          if (!string.IsNullOrEmpty(msg)) {
                                                wasMessageThrow = true;
                                                // For example, a body {"Message":"Sale not found"}
                                                // leaves as an Exception with that text instead of
                                                // the WebException.
                                                throw new Exception(msg);
                                          }
                                    }
                              }
                        }
                  } catch {
                        // Only the deliberate exception escapes; a missing response, unreadable
                        // body or empty message returns quietly.
                        if (wasMessageThrow) {
                              throw;
                        }
                  }
            }

            /// <summary>
            /// Pass a route from ApiControllers and one value per placeholder, in order.
            /// </summary>
            public static ApiClient CreateApiClient(string controller, params object[] controllerFormat) {
                  return new ApiClient(controller, controllerFormat: controllerFormat);
            }

            private ApiClient(string controller, params object[] controllerFormat) {
                  // Called with no format values, controllerFormat is an empty array rather than
                  // null, so string.Format still runs; only an explicit null skips formatting.
                  if (controllerFormat != null) {
                        // RefundSingleItem with 12 and "a b" yields
                        // Sale/RefundSingleItem?saleId=12&itemId=a%20b.
                        _requestUri = new Uri(ServerPath + string.Format(controller, controllerFormat.Select(f => Uri.EscapeDataString(f.ToString())).ToArray()));
                  } else {
                        _requestUri = new Uri(ServerPath + controller);
                  }
            }
      }
}

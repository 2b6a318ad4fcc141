// Base of the loopback stand-ins for the outside HTTP services the till calls (back office, ePay,
// EziPay, XchangeIT): a Kestrel host bound to 127.0.0.1 on the port its caller chooses. It keeps
// every request it is sent (Requests) and hands each one to the route its stand-in registered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace ZenbeNia.Stubs.BackOffice
{
    /// <summary>
    /// One request as it reached a stand-in. Path has no leading slash ("api/sale/process").
    /// </summary>
    public class Request
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public Dictionary<string, string> Query { get; set; }
        public Dictionary<string, string> Headers { get; set; }
        public Dictionary<string, string> Cookies { get; set; }
        public byte[] RawBody { get; set; }
        public string Body => Encoding.UTF8.GetString(RawBody);
        /// <summary>The last path segment when the request matched a "…/*" route.</summary>
        public string Arg { get; set; }

        public T Read<T>() => JsonConvert.DeserializeObject<T>(Body);
        public string Q(string name) => Query.TryGetValue(name, out var value) ? value : null;
        public long Long(string name) => long.TryParse(Q(name), out var value) ? value : throw new Fail(400, "Missing or bad " + name);
    }

    /// <summary>
    /// Thrown by a route to answer with an error status and a {"Message": …} body, the form the
    /// till's ApiClient reads its error text from.
    /// </summary>
    public class Fail : Exception
    {
        public int Status { get; }

        public Fail(int status, string message) : base(message)
        {
            Status = status;
        }
    }

    /// <summary>A reply that sets its own status, content type and text.</summary>
    public class Reply
    {
        public int Status { get; set; } = 200;
        public string ContentType { get; set; } = "application/json";
        public string Body { get; set; } = "";
    }

    public abstract class StandInServer
    {
        private readonly Dictionary<string, Func<Request, object>> _routes = new Dictionary<string, Func<Request, object>>(StringComparer.OrdinalIgnoreCase);
        private WebApplication _app;

        /// <summary>Held while a request is answered; a caller takes it to read the stores.</summary>
        public object Gate { get; } = new object();

        /// <summary>Every request received, in order.</summary>
        public List<Request> Requests { get; } = new List<Request>();

        public int Port { get; private set; }

        /// <summary>"http://127.0.0.1:port/"</summary>
        public string Address => "http://127.0.0.1:" + Port + "/";

        /// <summary>Port 0 takes a free port, then read from Port.</summary>
        public void Start(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port));
            _app = builder.Build();
            _app.Run(HandleAsync);
            _app.StartAsync().GetAwaiter().GetResult();
            Port = new Uri(_app.Urls.First()).Port;
        }

        public void Stop()
        {
            if (_app == null)
                return;
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
            _app = null;
        }

        /// <summary>
        /// Registers a route: "POST", "sale/process". A path ending in "/*" takes any last segment,
        /// handed over in Request.Arg. A route's string result is sent as it is, any other result as
        /// JSON, null as an empty body.
        /// </summary>
        protected void Route(string method, string path, Func<Request, object> handler)
        {
            _routes[method + " " + path] = handler;
        }

        /// <summary>What the service's address puts in front of its routes, taken off here.</summary>
        protected virtual string RoutePath(string path) => path;

        private async Task HandleAsync(HttpContext context)
        {
            var http = context.Request;
            var body = new MemoryStream();
            await http.Body.CopyToAsync(body);
            var request = new Request
            {
                Method = http.Method,
                Path = http.Path.Value.TrimStart('/'),
                Query = http.Query.ToDictionary(q => q.Key, q => q.Value.ToString(), StringComparer.OrdinalIgnoreCase),
                Headers = http.Headers.ToDictionary(h => h.Key, h => h.Value.ToString(), StringComparer.OrdinalIgnoreCase),
                Cookies = http.Cookies.ToDictionary(c => c.Key, c => c.Value, StringComparer.OrdinalIgnoreCase),
                RawBody = body.ToArray()
            };

            Reply reply;
            lock (Gate)
            {
                Requests.Add(request);
                reply = Answer(request);
            }

            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            await context.Response.WriteAsync(reply.Body);
        }

        private Reply Answer(Request request)
        {
            try
            {
                var path = RoutePath(request.Path).TrimEnd('/');
                if (!_routes.TryGetValue(request.Method + " " + path, out var handler))
                {
                    var cut = path.LastIndexOf('/');
                    if (cut < 0 || !_routes.TryGetValue(request.Method + " " + path.Substring(0, cut) + "/*", out handler))
                        throw new Fail(404, "No such endpoint: " + request.Method + " " + request.Path);
                    request.Arg = Uri.UnescapeDataString(path.Substring(cut + 1));
                }

                var result = handler(request);
                if (result is Reply reply)
                    return reply;
                if (result == null || result is string)
                    return new Reply { ContentType = "text/plain", Body = (string)result ?? "" };
                return new Reply { Body = JsonConvert.SerializeObject(result) };
            }
            catch (Fail fail)
            {
                return new Reply { Status = fail.Status, Body = JsonConvert.SerializeObject(new { fail.Message }) };
            }
            catch (JsonException e)
            {
                return new Reply { Status = 400, Body = JsonConvert.SerializeObject(new { e.Message }) };
            }
            catch (Exception e)
            {
                return new Reply { Status = 500, Body = JsonConvert.SerializeObject(new { e.Message }) };
            }
        }
    }
}

/*
 * Wraps the Linkly Cloud REST calls used by the payment processes. Pairing and token requests go
 * to the auth address, while transaction, status and reprint calls go to a per-session address
 * under the session base. Each call builds a new HttpClient, adds a bearer token when one is
 * given, serialises the request with Json.NET and deserialises the reply into the requested
 * response type. A non-success status is logged with its body and turned into a
 * CloudPaymentException carrying the status code, which callers inspect, for example 401 while
 * pairing or 404 in a status check. Only GET requests raise Connect, after the reply arrives.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Public.AppLogic.Logging;
using ZenbeNia.Public.AppLogic.Payments;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Response;

namespace ZenbeNia.Eftpos.Linkly.Cloud
{
	public class LinklyCloudApiClient
	{
		
		/// <summary>
		/// Used by Get. Post sets the same five-minute value straight from the constant.
		/// </summary>
		private readonly TimeSpan _responseTimeout;
		private readonly ILogger _logger = LogManager.Get<LinklyCloudApiClient>();
		private const int ResponseTimeOutInMinutes = 5;
		private const string SandboxUrlBase = "https://rest.pos.sandbox.cloud.pceftpos.com/v1/sessions";
		private const string ProductionUrlBase = "https://rest.pos.cloud.pceftpos.com/v1/sessions";
		private const string SandboxAuthUrl = "https://auth.sandbox.cloud.pceftpos.com/v1";
		private const string ProductionAuthUrl = "https://auth.cloud.pceftpos.com/v1";
		private readonly LinklyEnvironment _environment;
		private readonly string _urlBase;
		private readonly string _authUrl;
		/// <summary>
		/// Raised by Get once an HTTP reply has arrived, before its status is checked. Subscribers
		/// therefore hear about error replies too.
		/// </summary>
		public event Action Connect;
		
		/// <summary>
		/// urlBase and authUrl, when given, stand in for the environment's service addresses.
		/// </summary>
		public LinklyCloudApiClient(LinklyEnvironment environment = LinklyEnvironment.Production, string urlBase = null, string authUrl = null)
		{
			_environment = environment;
			// A null or empty override falls back to the environment's default. Any environment
			// other than Sandbox gets the production address.
			_urlBase = string.IsNullOrEmpty(urlBase) ? (environment == LinklyEnvironment.Sandbox ? SandboxUrlBase : ProductionUrlBase) : urlBase;
			_authUrl = string.IsNullOrEmpty(authUrl) ? (environment == LinklyEnvironment.Sandbox ? SandboxAuthUrl : ProductionAuthUrl) : authUrl;
			_responseTimeout = TimeSpan.FromMinutes(ResponseTimeOutInMinutes);
		}

		/// <summary>
		/// Example: id "abc" and part "/transaction" give the base followed by
		/// /abc/transaction?async=false. Every session call carries that query flag.
		/// </summary>
		private string GetBaseUrl(string id, string part) => $"{_urlBase}/{id}{part}?async=false";
		/// <summary>
		/// The part is appended with no separator, so callers pass it with its leading slash.
		/// </summary>
		private string GetAuthUrl(string part) => $"{_authUrl}{part}"; 

		private void Log(string type, string url, string json)
		{
			_logger.Debug($"{type} URL: {url} JSON: {json}");
		}

		/// <summary>
		/// When sensitive is set, the request and response bodies are left out of the debug log.
		/// The pairing and token calls use this because their bodies hold credentials and secrets.
		/// </summary>
		private async Task<T> Post<T>(string url, object data, string token = null, bool sensitive = false)
		{
			var client = new HttpClient { Timeout = TimeSpan.FromMinutes(ResponseTimeOutInMinutes) };
			if (!string.IsNullOrEmpty(token))
			{
				client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
			}
            
			var json = JsonConvert.SerializeObject(data);
			Log("REQUEST", url, sensitive ? null : json);
			var content = new StringContent(json, Encoding.UTF8, "application/json");
			var response = await client.PostAsync(url, content);
			// Checked before the body is read, so a failure surfaces as CloudPaymentException
			// rather than as a deserialisation error.
			await EnsureSuccessfulResponseAsync(url, response);
			var str = await response.Content.ReadAsStringAsync();
			Log("RESPONSE", url, sensitive ? null : str);
			// Callers such as RefreshToken and HandleResponse still check the result for null.
			return JsonConvert.DeserializeObject<T>(str);
		}

		/// <summary>
		/// Unlike Post, this disposes its client, always logs the reply body and raises Connect.
		/// </summary>
		private async Task<T> Get<T>(string url, string token = null)
		{
			using (var client = new HttpClient())
            {
                client.Timeout = _responseTimeout;

				if (!string.IsNullOrEmpty(token))
				{
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                }

                Log("GET REQUEST", url, null);
				var response = await client.GetAsync(url);
				// Fires before the status check. OnConnect catches and logs subscriber exceptions,
				// so they can't abort the request.
				OnConnect();
				await EnsureSuccessfulResponseAsync(url, response);
				var str = await response.Content.ReadAsStringAsync();
				Log("GET RESPONSE", url, str);
				return JsonConvert.DeserializeObject<T>(str);
			}
		}

		private void OnConnect()
		{
			try
			{
				Connect?.Invoke();
			}
			catch (Exception e)
			{
				_logger.Exception("Failed to raise OnConnect", e);
			}
		}

		/// <summary>
		/// The error body is read only for the log. The thrown exception carries just the status
		/// code.
		/// </summary>
		private async Task EnsureSuccessfulResponseAsync(string url, HttpResponseMessage response)
		{
			if (response.IsSuccessStatusCode)
			{
				return;
			}

			string content = null;
			if (response.Content != null)
			{
				content = await response.Content.ReadAsStringAsync();
			}
            
			_logger.Debug($"{url} FAIL CODE {response.StatusCode} BODY: {content}");
			throw new CloudPaymentException(response.StatusCode);
		}

		internal async Task<PairResponse> Pair(PairRequest request)
		{
			// Sent without a bearer token. The caller stores the returned secret.
			return await Post<PairResponse>(GetAuthUrl("/pairing/cloudpos"), request, sensitive: true);
		}

		internal async Task<TokenResponse> TokenAsync(TokenRequest request)
		{
			// Exchanges the stored pairing secret for a bearer token. It is marked sensitive so
			// neither value reaches the log.
			return await Post<TokenResponse>(GetAuthUrl("/tokens/cloudpos"), request, sensitive: true);
		}

		internal async Task<TransactionResponse> TransactionAsync(TransactionRequest request, string id, string token)
		{
            var url = GetBaseUrl(id, "/transaction");
			// The session id identifies the transaction, so TransactionStatus can later fetch its
			// result with the same id.
			return await Post<TransactionResponse>(url, request, token);
		}

		internal async Task<TransactionResponse> TransactionStatus(string sessionId, string token)
		{
            var url = GetBaseUrl(sessionId, "/transaction");
            // Same URL as TransactionAsync but sent as a GET, so it reads back the result of the
            // transaction started under sessionId.
            return await Get<TransactionResponse>(url, token);
		}

		internal async Task<RequestReprintResponse> ReprintReceiptAsync(ReprintReceiptRequest request, string id, string token)
		{
            var url = GetBaseUrl(id, "/reprintreceipt");
            return await Post<RequestReprintResponse>(url, request, token);
		}
	}
}

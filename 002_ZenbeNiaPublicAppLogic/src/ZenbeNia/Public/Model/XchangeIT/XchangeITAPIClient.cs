using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ZenbeNia.Public.Model.XchangeIT
{
    /// <summary>
    /// Client of the XchangeIT terminal-connect service at the setting's DomainUrl: other terminals
    /// leave transaction slips (messages, keyed by their barcode SessionUpc) for the till. It signs
    /// in (POST login) for a bearer token on first use and again when the token is refused.
    /// </summary>
    public class XchangeITAPIClient
    {
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private string _storeIdentifier;
        private string _userName;
        private string _password;
        private Uri _baseUri;
        private string _token;

        /// <summary>
        /// Keeps the sign-in for later calls; false when a value is missing or the address is no
        /// absolute URL. New values drop the token held.
        /// </summary>
        public bool SetCredentials(string storeIdentifier, string userName, string password, string domainUrl)
        {
            if (storeIdentifier != _storeIdentifier || userName != _userName || password != _password || domainUrl != _baseUri?.OriginalString)
                _token = null;

            _storeIdentifier = storeIdentifier;
            _userName = userName;
            _password = password;
            _baseUri = null;
            if (string.IsNullOrEmpty(storeIdentifier) || string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password)
                || !Uri.TryCreate(domainUrl, UriKind.Absolute, out var uri))
                return false;

            _baseUri = uri;
            return true;
        }

        public List<Message> GetAllMessages() => SendAsync<List<Message>>(HttpMethod.Get, "messages").GetAwaiter().GetResult();

        /// <summary>
        /// Null when there is no message for the barcode (it was paid or taken already).
        /// </summary>
        public Task<Message> GetMessageAsync(string sessionUpc) => SendAsync<Message>(HttpMethod.Get, "messages/" + Uri.EscapeDataString(sessionUpc));

        public void DelMessage(string sessionUpc) => SendAsync<object>(HttpMethod.Delete, "messages/" + Uri.EscapeDataString(sessionUpc)).GetAwaiter().GetResult();

        private async Task<T> SendAsync<T>(HttpMethod method, string path, bool signInAgain = true) where T : class
        {
            if (_baseUri == null)
                throw new InvalidOperationException("XchangeIT credentials are not set");

            if (_token == null)
                await SignInAsync().ConfigureAwait(false);

            var request = new HttpRequestMessage(method, Combine(path));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token);
            using (var response = await Http.SendAsync(request).ConfigureAwait(false))
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized && signInAgain)
                {
                    _token = null;
                    return await SendAsync<T>(method, path, false).ConfigureAwait(false);
                }

                if (response.StatusCode == HttpStatusCode.NotFound)
                    return null;

                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new Exception($"XchangeIT {(int)response.StatusCode}: {body}");

                return string.IsNullOrEmpty(body) ? null : JsonConvert.DeserializeObject<T>(body);
            }
        }

        private async Task SignInAsync()
        {
            var json = JsonConvert.SerializeObject(new { StoreIdentifier = _storeIdentifier, UserName = _userName, Password = _password });
            using (var response = await Http.PostAsync(Combine("login"), new StringContent(json, Encoding.UTF8, "application/json")).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new Exception($"XchangeIT sign-in failed {(int)response.StatusCode}: {body}");

                _token = JsonConvert.DeserializeAnonymousType(body, new { Token = "" }).Token;
            }
        }

        private Uri Combine(string path) => new Uri(_baseUri.AbsoluteUri.TrimEnd('/') + "/" + path);

        /// <summary>
        /// A transaction slip left by another terminal.
        /// </summary>
        public class Message
        {
            public string SessionUpc { get; set; }
            public string IssuerOutletTerminal { get; set; }
            public DateTime IssuedUTC { get; set; }
            public int TransactionSize { get; set; }
            public decimal SessionBalance { get; set; }
            public List<Transaction> Transactions { get; set; }
        }

        /// <summary>
        /// One line of a slip; ProductId is the XchangeIT product code.
        /// </summary>
        public class Transaction
        {
            public int ProductId { get; set; }
            public string Description { get; set; }
            public decimal Quantity { get; set; }
            public decimal UnitPrice { get; set; }
            public bool PaidWithAccountFunds { get; set; }
        }
    }
}

// Stands in for the XchangeIT terminal-connect service (XchangeITAPIClient, reached at the
// "XChangeITApiConnect" extended setting's DomainUrl): other terminals leave transaction slips
// (messages) for the till to take into a sale. It answers the requests XchangeITAPIClient sends:
//   POST login {StoreIdentifier, UserName, Password} -> {Token}        (401 when not known)
//   GET messages -> Message[];  GET messages/{SessionUpc} -> Message (404);  DELETE messages/{SessionUpc}
// with "Authorization: Bearer <Token>". Stores and Messages hold the stores and the slips.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenbeNia.Stubs.BackOffice
{
    public class XchangeITStore
    {
        public string StoreIdentifier { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class XchangeITTransaction
    {
        public int ProductId { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public bool PaidWithAccountFunds { get; set; }
    }

    public class XchangeITMessage
    {
        public string StoreIdentifier { get; set; }
        public string SessionUpc { get; set; }
        public string IssuerOutletTerminal { get; set; }
        public DateTime IssuedUTC { get; set; }
        public List<XchangeITTransaction> Transactions { get; set; } = new List<XchangeITTransaction>();
        public int TransactionSize => Transactions.Count;
        public decimal SessionBalance => Transactions.Where(t => !t.PaidWithAccountFunds).Sum(t => t.UnitPrice * t.Quantity);
    }

    public class XchangeITServer : StandInServer
    {
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>();

        public List<XchangeITStore> Stores { get; } = new List<XchangeITStore>();
        public List<XchangeITMessage> Messages { get; } = new List<XchangeITMessage>();

        public XchangeITServer()
        {
            Route("POST", "login", r =>
            {
                var sent = r.Read<XchangeITStore>();
                var store = Stores.FirstOrDefault(s => s.StoreIdentifier == sent.StoreIdentifier && s.UserName == sent.UserName && s.Password == sent.Password) ?? throw new Fail(401, "Invalid credentials");
                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = store.StoreIdentifier;
                return new { Token = token };
            });
            Route("GET", "messages", r => Mine(r).ToList());
            Route("GET", "messages/*", r => Find(r));
            Route("DELETE", "messages/*", r =>
            {
                Messages.Remove(Find(r));
                return "";
            });
        }

        /// <summary>The routes sit at the end of whatever path the DomainUrl has.</summary>
        protected override string RoutePath(string path)
        {
            var at = path.IndexOf("messages", StringComparison.OrdinalIgnoreCase);
            return at >= 0 ? path.Substring(at) : path.Substring(path.LastIndexOf('/') + 1);
        }

        private IEnumerable<XchangeITMessage> Mine(Request r)
        {
            var token = r.Headers.TryGetValue("Authorization", out var header) && header.StartsWith("Bearer ") ? header.Substring(7) : null;
            if (token == null || !_tokens.TryGetValue(token, out var store))
                throw new Fail(401, "Not signed in");
            return Messages.Where(m => m.StoreIdentifier == store);
        }

        private XchangeITMessage Find(Request r) => Mine(r).FirstOrDefault(m => m.SessionUpc == r.Arg) ?? throw new Fail(404, "Message not found");
    }
}

// Stands in for the EziPay card activation service (EziPayHelpers.PostWithRetry): an XML REQUEST
// posted to the endpoint itself, TYPE="SALE" activating a card or product, TYPE="CANCEL" voiding an
// earlier one named by its TXREF. The till finds it through the "Epay" extended setting's
// Endpoints. Terminals are the usernames and terminal ids it accepts (the signature is not
// checked); every activation is kept and answered with its receipt rows.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ZenbeNia.Stubs.BackOffice
{
    public class EziPayServer : StandInServer
    {
        public List<EpayTerminal> Terminals { get; } = new List<EpayTerminal>();
        /// <summary>Each REQUEST as sent, with the host id it was given and whether it was cancelled since.</summary>
        public List<(XElement Sent, string HostId)> Activations { get; } = new List<(XElement, string)>();
        public List<string> Cancelled { get; } = new List<string>();

        public EziPayServer()
        {
            Route("POST", "", Answer);
        }

        /// <summary>The endpoint setting's own path leads here too.</summary>
        protected override string RoutePath(string path) => "";

        private object Answer(Request r)
        {
            var sent = XElement.Parse(r.Body);
            string Get(string name) => sent.Element(name)?.Value;
            var type = (string)sent.Attribute("TYPE");
            var reply = new XElement("RESPONSE", new XAttribute("TYPE", type ?? ""), new XAttribute("MODE", (string)sent.Attribute("MODE") ?? ""),
                new XElement("TERMINALID", Get("TERMINALID")), new XElement("SERVERDATETIME", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));

            if (!Terminals.Any(t => t.TerminalId == Get("TERMINALID") && t.Username == sent.Element("AUTHORIZATION")?.Element("USERNAME")?.Value))
                return Xml(reply, "18", "Terminal or user not known", null);
            if (type == "SALE")
            {
                var host = "E" + (Activations.Count + 1);
                Activations.Add((sent, host));
                var lines = new[] { "Card " + (sent.Element("CARD")?.Element("PAN")?.Value ?? Get("PRODUCTID")), "Amount " + Get("AMOUNT") + " " + Get("CURRENCY"), "Ref " + host };
                return Xml(reply, "0", "Approved", host, lines);
            }
            if (type == "CANCEL")
            {
                var original = Activations.FirstOrDefault(a => a.Sent.Element("TXID")?.Value == Get("TXREF"));
                if (original.HostId == null || Cancelled.Contains(original.HostId))
                    return Xml(reply, "7", "Transaction not found or already cancelled", null);
                Cancelled.Add(original.HostId);
                return Xml(reply, "0", "Cancelled", original.HostId, "Cancelled " + original.HostId);
            }
            return Xml(reply, "4", "Unknown request " + type, null);
        }

        private static Reply Xml(XElement reply, string error, string text, string host, params string[] lines)
        {
            reply.Add(new XElement("HOSTTXID", host), new XElement("TXNERROR", error), new XElement("RESULT", error), new XElement("RESULTTEXT", text));
            if (lines.Length > 0)
                reply.Add(new XElement("RECEIPT",
                    new XElement("CUSTOMER", lines.Select(l => new XElement("LINE", l))),
                    new XElement("MERCHANT", lines.Select(l => new XElement("LINE", l)))));
            return new Reply { ContentType = "text/xml", Body = reply.ToString(SaveOptions.DisableFormatting) };
        }
    }
}

// Stands in for the ePay voucher/prepaid service (EpayHelpers.SendRetryRequest): every request is
// JSON posted to "<endpoint>up", its TYPE and MODE saying what it is (SALE/DIRECT activates,
// CANCEL voids, SALE/REPRINT repeats a receipt). The till finds it through the "EpayEpay" extended
// setting's Endpoints, e.g. "http://127.0.0.1:port/". Terminals are the credentials it accepts;
// each sale is kept and answered again on cancel and reprint.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using ZenbeNia.Public.Model.Epay.Epay.Response;

namespace ZenbeNia.Stubs.BackOffice
{
    public class EpayTerminal
    {
        public string TerminalId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class EpayServer : StandInServer
    {
        public List<EpayTerminal> Terminals { get; } = new List<EpayTerminal>();
        /// <summary>Each activation as sent, with the answer given.</summary>
        public List<(JObject Sent, SaleDirectResponse Answer)> Sales { get; } = new List<(JObject, SaleDirectResponse)>();
        public List<string> CancelledHostIds { get; } = new List<string>();

        public EpayServer()
        {
            Route("POST", "up", Up);
        }

        /// <summary>Whatever path the endpoint setting has, the request goes to its "up".</summary>
        protected override string RoutePath(string path) => path.Substring(path.LastIndexOf('/') + 1);

        private object Up(Request r)
        {
            var sent = JObject.Parse(r.Body);
            var answer = new SaleDirectResponse { TYPE = sent.Value<string>("TYPE"), MODE = sent.Value<string>("MODE"), TXID = sent.Value<string>("TXID"), TERMINALID = sent.Value<string>("TERMINALID") };
            var terminal = Terminals.FirstOrDefault(t => t.TerminalId == answer.TERMINALID && t.Username == (string)sent["AUTHORIZATION"]?["USERNAME"] && t.Password == (string)sent["AUTHORIZATION"]?["PASSWORD"]);
            if (terminal == null)
                return Refused(answer, 18, "Terminal or credentials not known");

            var reference = (string)sent["TXREF"]?["Value"];
            var byHost = (string)sent["TXREF"]?["TYPE"] == "HOST";
            var original = Sales.FirstOrDefault(s => reference != null && (byHost ? s.Answer.HOSTTXID == reference : s.Sent.Value<string>("TXID") == reference)).Answer;
            switch (answer.TYPE + "/" + answer.MODE)
            {
                case "SALE/DIRECT":
                    answer.AMOUNT = sent.Value<int>("AMOUNT");
                    answer.CURRENCY = sent.Value<string>("CURRENCY");
                    answer.HOSTTXID = "H" + (Sales.Count + 1);
                    answer.PINCREDENTIALS = new PinCredentials { PIN = (1000000000L + Sales.Count * 7919L).ToString(), SERIAL = answer.HOSTTXID };
                    var lines = new List<string> { "Product " + sent.Value<string>("PRODUCTID"), "Amount " + (answer.AMOUNT / 100m).ToString("0.00"), "Ref " + answer.HOSTTXID };
                    answer.RECEIPT = new ReceiptResponse { CUSTOMER = lines, MERCHANT = lines.Concat(new[] { "Terminal " + terminal.TerminalId }).ToList() };
                    Sales.Add((sent, answer));
                    return answer;
                case "SALE/REPRINT":
                    return original ?? Refused(answer, 7, "Transaction not found");
                default:
                    if (answer.TYPE != "CANCEL")
                        return Refused(answer, 4, "Unknown request " + answer.TYPE + "/" + answer.MODE);
                    if (original == null || CancelledHostIds.Contains(original.HOSTTXID))
                        return Refused(answer, 7, "Transaction not found or already cancelled");
                    CancelledHostIds.Add(original.HOSTTXID);
                    answer.HOSTTXID = original.HOSTTXID;
                    answer.AMOUNT = original.AMOUNT;
                    answer.RESULTTEXT = "Cancelled";
                    return answer;
            }
        }

        private static SaleDirectResponse Refused(SaleDirectResponse answer, int error, string text)
        {
            answer.TXNERROR = error;
            answer.RESULT = error;
            answer.RESULTTEXT = text;
            return answer;
        }
    }
}

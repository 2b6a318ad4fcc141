// Stands in for Centrapay as the till reaches it: through the back office's centrapay/* endpoints
// (ApiFunctions.CentraPay*), each answer wrapped with its own ResponseCode. Payment requests,
// connections and refunds are kept, and barcode payments draw on CentrapayWallets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ZenbeNia.Stubs.BackOffice
{
    public class CentrapayRequest
    {
        public string Id { get; set; }
        public JObject Sent { get; set; }
        public string Status { get; set; } = "new";
        /// <summary>Amounts in cents.</summary>
        public long Amount { get; set; }
        public long Refunded { get; set; }
        public List<(string Asset, long Cents)> PaidBy { get; } = new List<(string, long)>();
        public List<string> RefundReferences { get; } = new List<string>();
        public long Paid => PaidBy.Sum(p => p.Cents);
    }

    public class CentrapayConnection
    {
        public string Id { get; set; }
        public string MerchantId { get; set; }
        public string Status { get; set; } = "created";
    }

    public partial class BackOfficeServer
    {
        public List<CentrapayRequest> CentrapayRequests { get; } = new List<CentrapayRequest>();
        public List<CentrapayConnection> CentrapayConnections { get; } = new List<CentrapayConnection>();
        /// <summary>Cents each scannable customer barcode can pay.</summary>
        public Dictionary<string, long> CentrapayWallets { get; } = new Dictionary<string, long>();

        private void RouteCentrapay()
        {
            Secure("POST", "centrapay/createpaymentrequest", CreatePaymentRequest);
            Secure("GET", "centrapay/checkstatus/*", r => Wrap(() => PaymentResponse(FindRequest(r.Arg))));
            Secure("POST", "centrapay/refundpaymentrequest", RefundPaymentRequest);
            Secure("POST", "centrapay/openconnection", r => Wrap(() =>
            {
                var connection = new CentrapayConnection { Id = "conn" + (CentrapayConnections.Count + 1), MerchantId = JObject.Parse(r.Body).Value<string>("merchantId") };
                CentrapayConnections.Add(connection);
                return new { connection.Id, connection.MerchantId, connection.Status, Url = Address + "centrapay/connect/" + connection.Id, CreatedAt = DateTime.UtcNow.ToString("o") };
            }));
            Secure("POST", "centrapay/paypaymentrequest", PayPaymentRequest);
            Secure("POST", "centrapay/cancelpaymentrequest", r => Wrap(() =>
            {
                var request = FindRequest(r.Q("paymentRequestId"));
                if (request.Status != "new")
                    throw new Fail(403, "NOT_CANCELLABLE");
                request.Status = "cancelled";
                return new { type = "cancelled", paymentRequestId = request.Id, value = Value(request.Amount), createdAt = DateTime.UtcNow.ToString("o") };
            }));
        }

        /// <summary>Centrapay's own code and error go inside the reply; the HTTP call itself succeeds.</summary>
        private static object Wrap(Func<object> answer)
        {
            try
            {
                return new { ResponseCode = 200, Response = answer() };
            }
            catch (Fail fail)
            {
                return new { ResponseCode = fail.Status, ResponseApiError = new { fail.Message }, ResponseErrorMessage = fail.Message };
            }
        }

        private static object Value(long cents) => new { amount = cents.ToString(CultureInfo.InvariantCulture), currency = "NZD" };

        private static long Cents(JToken value) => value == null ? 0 : long.Parse(value.Value<string>(), CultureInfo.InvariantCulture);

        private CentrapayRequest FindRequest(string id) => CentrapayRequests.FirstOrDefault(p => p.Id == id) ?? throw new Fail(404, "PAYMENT_REQUEST_NOT_FOUND");

        private void Pay(CentrapayRequest request, string asset, long cents)
        {
            if (request.Status != "new")
                throw new Fail(403, "PAYMENT_REQUEST_NOT_NEW");
            request.PaidBy.Add((asset, Math.Min(cents, request.Amount - request.Paid)));
            if (request.Paid >= request.Amount)
                request.Status = "paid";
        }

        private object PaymentResponse(CentrapayRequest request)
        {
            var connection = CentrapayConnections.FirstOrDefault(c => c.Id == request.Sent.Value<string>("connectionId"));
            return new
            {
                request.Id,
                url = Address + "centrapay/pay/" + request.Id,
                status = request.Status,
                connectionStatus = connection?.Status ?? "none",
                value = Value(request.Amount),
                remainingAmount = request.Amount - request.Paid,
                paidBy = new { assetTotals = request.PaidBy.GroupBy(p => p.Asset).Select(g => new { type = g.Key, total = Value(g.Sum(p => p.Cents)) }).ToArray() },
                createdAt = DateTime.UtcNow.ToString("o")
            };
        }

        /// <summary>
        /// The basket amount is what is owed (the value when no basket is given). A scanned barcode
        /// pays at once from its wallet, as far as its balance goes.
        /// </summary>
        private object CreatePaymentRequest(Request r) => Wrap(() =>
        {
            var sent = JObject.Parse(r.Body);
            var request = new CentrapayRequest { Id = "pr" + (CentrapayRequests.Count + 1), Sent = sent, Amount = sent["basketAmount"] != null ? Cents(sent["basketAmount"]) : Cents(sent["value"]?["amount"]) };
            var barcode = sent.Value<string>("barcode");
            if (barcode != null && !CentrapayWallets.ContainsKey(barcode))
                throw new Fail(404, "BARCODE_NOT_FOUND");
            CentrapayRequests.Add(request);
            if (barcode != null)
            {
                var cents = Math.Min(CentrapayWallets[barcode], Cents(sent["value"]?["amount"]));
                CentrapayWallets[barcode] -= cents;
                Pay(request, "centrapay.nzd.main", cents);
                if (request.Paid > 0)
                    request.Status = "paid";
            }
            return PaymentResponse(request);
        });

        private object RefundPaymentRequest(Request r) => Wrap(() =>
        {
            var request = FindRequest(r.Q("id"));
            var sent = JObject.Parse(r.Body);
            var reference = sent.Value<string>("externalRef");
            var cents = Cents(sent["value"]?["amount"]);
            if (request.Status != "paid")
                throw new Fail(403, "NOT_PAID");
            if (request.RefundReferences.Contains(reference))
                throw new Fail(403, "REPEAT_REFERENCE");
            if (cents > request.Paid - request.Refunded)
                throw new Fail(403, "INVALID_AMOUNT");
            request.RefundReferences.Add(reference);
            request.Refunded += cents;
            return PaymentResponse(request);
        });

        /// <summary>The till pays the rest of a connected request with its own tender (amount in dollars).</summary>
        private object PayPaymentRequest(Request r) => Wrap(() =>
        {
            var sent = JObject.Parse(r.Body);
            var request = FindRequest(sent.Value<string>("paymentRequestId"));
            var cents = (long)Math.Round(decimal.Parse(sent.Value<string>("amount"), CultureInfo.InvariantCulture) * 100);
            Pay(request, sent.Value<string>("assetType"), cents);
            return new
            {
                Id = "pay" + request.PaidBy.Count, paymentRequestId = request.Id, type = "payment", assetType = sent.Value<string>("assetType"),
                mode = sent.Value<string>("mode"), value = Value(cents), createdAt = DateTime.UtcNow.ToString("o")
            };
        });
    }
}

/*
 * Talks to a payment terminal service over HTTP for pairing, card purchases and refunds, acquirer
 * logon, receipt reprint and settlement. Each operation joins the configured ApiUrl with a path in
 * BuildUrl. It then builds a form body that starts with the register's identity from
 * BuildPostBase, adds its own fields, and sends it through Put or Post as form-url-encoded
 * content. Transaction starts all post to /POS/Transaction in ASYNC mode and differ only in
 * TransactionType and amount fields. Every response passes through EnsureSuccessfulResponse before
 * its JSON body is deserialized into the requested type.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.SmartConnect.Model;
using ZenbeNia.Public.AppLogic.Settings;
using ZenbeNia.Public.AppLogic.Logging;
using System.Net.Http;
using System.Net;
using System.Net.Http.Headers;

namespace ZenbeNia.Eftpos.SmartConnect;

class SmartConnectApiClient
{
    private readonly SmartConnectSettings _settings;
    private readonly ISystemSettings _systemSettings;
    private readonly ILogger _logger = LogManager.Get<SmartConnectApiClient>();

    public SmartConnectApiClient(SmartConnectSettings settings, ISystemSettings systemSettings)
    {
        _settings = settings;
        _systemSettings = systemSettings;
    }

    /// <summary>
    /// Pairing is the only call sent with PUT, and the code is appended to the path exactly as
    /// given.
    /// </summary>
    public async Task<ResultBase> Pair(string pairingCode)
    {
        var url = BuildUrl("/POS/Pairing/" + pairingCode);
        var data = BuildPostBase();

        return await Put<ResultBase>(url, data);
    }

    /// <summary>
    /// Picks the transaction type from which amounts are positive and sends each amount multiplied
    /// by 100 and floored. For example, amount 10.00 with cash 5.50 gives Card.PurchasePlusCash
    /// with AmountTotal 1550 and AmountCash 550, while amount 0 with cash 20 gives Card.CashAdvance
    /// with AmountTotal 2000.
    /// </summary>
    internal async Task<TransactionResult> StartPurchaseAsync(decimal amount, decimal cash)
    {
        var url = BuildUrl("/POS/Transaction");
        var data = BuildPostBase();
        data.Add("TransactionMode", "ASYNC");
        if (amount == 0.00m && cash > 0.00m)
        {
            data.Add("TransactionType", "Card.CashAdvance");
            data.Add("AmountTotal", Math.Floor(cash * 100m).ToString());
        } else if (amount > 0.00m && cash > 0.00m)
        {
            data.Add("TransactionType", "Card.PurchasePlusCash");
            data.Add("AmountTotal", Math.Floor((amount + cash) * 100m).ToString());
            data.Add("AmountCash", Math.Floor(cash * 100m).ToString());
        } else if (amount > 0.00m)
        {
            data.Add("TransactionType", "Card.Purchase");
            data.Add("AmountTotal", Math.Floor(amount * 100m).ToString());
        }
        else
        {
            throw new Exception($"Invalid purchase parameters {amount}/{cash}");
        }

        return await Post<TransactionResult>(url, data);
    }

    internal async Task<TransactionResult> StartRefundAsync(decimal amount)
    {
        var url = BuildUrl("/POS/Transaction");
        var data = BuildPostBase();
        AddAsyncMethod(data, "Card.Refund");
        // Converted the same way as purchase amounts, so 7.999 becomes 799.
        data.Add("AmountTotal", Math.Floor(amount * 100m).ToString());

        return await Post<TransactionResult>(url, data);
    }

    internal async Task<TransactionResult> LogonAsync()
    {
        var url = BuildUrl("/POS/Transaction");
        var data = BuildPostBase();
        AddAsyncMethod(data, "Acquirer.Logon");
        return await Post<TransactionResult>(url, data);
    }

    internal async Task<TransactionResult> ReprintReceiptAsync()
    {
        var url = BuildUrl("/POS/Transaction");
        var data = BuildPostBase();
        AddAsyncMethod(data, "Journal.ReprintReceipt");
        return await Post<TransactionResult>(url, data);
    }

    internal async Task<TransactionResult> SettlementCutoverAsync()
    {
        var url = BuildUrl("/POS/Transaction");
        var data = BuildPostBase();
        AddAsyncMethod(data, "Acquirer.Settlement.Cutover");
        return await Post<TransactionResult>(url, data);
    }

    internal async Task<TransactionResult> SettlementInquiryAsync()
    {
        var url = BuildUrl("/POS/Transaction");
        var data = BuildPostBase();
        AddAsyncMethod(data, "Acquirer.Settlement.Inquiry");
        // Uses this machine's local date as eight digits, year then month then day.
        data.Add("Date", DateTime.Now.ToString("yyyyMMdd"));
        return await Post<TransactionResult>(url, data);
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so neither key may already be present; the keys
    /// from BuildPostBase do not overlap with these.
    /// </summary>
    private static void AddAsyncMethod(Dictionary<string, string> data, string transactionType)
    {
        data.Add("TransactionMode", "ASYNC");
        data.Add("TransactionType", transactionType);
    }

    /// <summary>
    /// Takes a complete URL rather than a path, so ApiUrl is not prefixed and no form body is sent.
    /// </summary>
    internal async Task<TransactionPollResult> PollResult(string pollingUrl)
    {
        _logger.Info("Requesting URL " + pollingUrl);

        return await Get<TransactionPollResult>(pollingUrl);
    }

    /// <summary>
    /// A fresh dictionary on every call lets each operation add its own fields without touching
    /// other requests.
    /// </summary>
    private Dictionary<string, string> BuildPostBase()
    {
        return new Dictionary<string, string>
            {
                { "POSRegisterID", _systemSettings.DeviceId.ToString() },
                { "POSRegisterName", _systemSettings.Values.PointName },
                { "POSBusinessName", "ZenbeNia" },
                { "POSVendorName", "ZenbeNia" }
            };
    }

    private string BuildUrl(string function)
    {
        var url = _settings.ApiUrl + function;
        _logger.Info("Requesting URL " + url);
        return url;
    }

    private async Task<T> Put<T>(string url, Dictionary<string, string> values)
    {
        var client = new HttpClient();

        var content = new FormUrlEncodedContent(values);
        var response = await client.PutAsync(url, content);

        await EnsureSuccessfulResponse(response);

        // The body is read only after the status check has passed.
        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync())!;
    }

    private async Task<T> Post<T>(string url, Dictionary<string, string> values)
    {
        var client = new HttpClient();

        var content = new FormUrlEncodedContent(values);
        var response = await client.PostAsync(url, content);

        await EnsureSuccessfulResponse(response);

        return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync())!;
    }

    private async Task<T> Get<T>(string url)
    {
        _logger.Info("Request: " + url);
        var client = new HttpClient();
        var response = await client.GetAsync(url);

        await EnsureSuccessfulResponse(response);

        var result = await response.Content.ReadAsStringAsync();
        // Unlike Put and Post, Get also logs the raw response body.
        _logger.Info("Response: " + result);
        return JsonConvert.DeserializeObject<T>(result)!;
    }

    /// <summary>
    /// On a non-success status, the message comes from the Error field of a ResultBase-shaped body
    /// when that field has text. An unparsable body, or one without an Error, produces a generic
    /// message with the status code instead. Either way, the exception carries the HTTP status.
    /// </summary>
    private async Task EnsureSuccessfulResponse(HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            try
            {
                var result = JsonConvert.DeserializeObject<ResultBase>(await response.Content.ReadAsStringAsync())!;
                if (!string.IsNullOrEmpty(result.Error))
                {
                    throw new SmartConnectApiException(result.Error, response.StatusCode);
                }
            }
            catch (SmartConnectApiException)
            {
                throw;
            }
            catch
            {
                throw new SmartConnectApiException($"Server returned error status {response.StatusCode}", response.StatusCode);
            }
            // Reached when the body parsed but its Error was null or empty.
            throw new SmartConnectApiException($"Server returned error status {response.StatusCode}", response.StatusCode);
        }
    }
}

/// <summary>
/// Keeps the HTTP status beside the message for whoever catches it.
/// </summary>
internal class SmartConnectApiException : Exception
{
    public SmartConnectApiException( string message, HttpStatusCode statusCode ) : base(message) {
        StatusCode = statusCode;
    }
    public HttpStatusCode StatusCode { get; }

}

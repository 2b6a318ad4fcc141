/*
 * Deserialization targets for a transaction reply: an envelope with responseType and a response
 * body. The body holds amounts in cents, card and host details, flags and purchase analysis data.
 * JSON keys are set by attribute. PurchaseTransaction and RefundTransaction read Success,
 * ResponseText, the amount fields, TransactionRef and AnalysisData from it.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;
using ZenbeNia.Eftpos.Linkly.Cloud.Model.Request;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Response
{
    public class TransactionResponse
    {
        [JsonProperty("responseType")]
        public string ResponseType { get; set; }

        [JsonProperty("response")]
        public TransactionResponseData Response { get; set; }
    }

    public class TransactionResponseData
    {
        [JsonProperty("txnType")]
        public string TransactionType { get; set; }

        [JsonProperty("merchant")]
        public string Merchant { get; set; }

        [JsonProperty("cardType")]
        public string CardType { get; set; }

        [JsonProperty("cardName")]
        public string CardName { get; set; }

        [JsonProperty("rrn")]
        public string RRN { get; set; }

        [JsonProperty("dateSettlement")]
        public string DateSettlement { get; set; }

        /// <summary>
        /// Holds whole cents; the processes divide by 100 with AmountToDecimal, so 2500 becomes
        /// 25.00m.
        /// </summary>
        [JsonProperty("amtCash")]
        public int CashAmount { get; set; }

        [JsonProperty("amtPurchase")]
        public int PurchaseAmount { get; set; }

        [JsonProperty("amtTip")]
        public int TipAmount { get; set; }

        /// <summary>
        /// Parsed as an integer where possible; a non-numeric auth code is read as 0 and the rest
        /// of the reply is kept.
        /// </summary>
        [JsonIgnore]
        public int AuthCode { get; set; }

        /// <summary>
        /// Private, yet bound to the authCode key through its JsonProperty attribute. The setter
        /// goes through text, so a JSON number 123 and a string "123" both give 123, and "000123"
        /// also gives 123. Null becomes an empty string that fails to parse and yields 0. The
        /// getter hands back the int, so serializing writes a number.
        /// </summary>
        [JsonProperty("authCode")]
        private object AuthCodeValue
        {
            get => AuthCode;
            set => AuthCode = int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out var code) ? code : 0;
        }

        [JsonProperty("txnRef")]
        public string TransactionRef { get; set; }

        [JsonProperty("pan")]
        public string Pan { get; set; }

        [JsonProperty("dateExpiry")]
        public string DateExpiry { get; set; }
        
        [JsonProperty("track2")]
        public string Track2 { get; set; }

        [JsonProperty("accountType")]
        public string AccountType { get; set; }

        /// <summary>
        /// Each flag arrives as a string and is kept as received, with no parsing.
        /// </summary>
        [JsonProperty("txnFlags")]
        public TransactionResponseFlags Flags { get; set; }

        [JsonProperty("balanceReceived")]
        public bool BalanceReceived { get; set; }

        /// <summary>
        /// Nullable, so an absent or null balance stays null rather than reading as 0.
        /// </summary>
        [JsonProperty("availableBalance")]
        public int? AvailableBalance { get; set; }

        [JsonProperty("clearedFundsBalance")]
        public int? ClearedFundsBalance { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("responseCode")]
        public string ResponseCode { get; set; }

        [JsonProperty("responseText")]
        public string ResponseText { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("catid")]
        public string Catid { get; set; }

        [JsonProperty("caid")]
        public string Caid { get; set; }

        [JsonProperty("stan")]
        public int? Stan { get; set; }

        /// <summary>
        /// PurchaseTransaction.HandleResponse throws when this is null, whereas RefundTransaction
        /// never reads it.
        /// </summary>
        [JsonProperty("purchaseAnalysisData")]
        public PurchaseAnalysisDataResponse AnalysisData { get; set; }
    }

    /// <summary>
    /// Transaction flags object with eight string-valued members, including two named
    /// undefinedFlag6 and undefinedFlag7.
    /// </summary>
    public class TransactionResponseFlags
    {
        [JsonProperty("offline")]
        public string Offline { get; set; }

        [JsonProperty("receiptPrinted")]
        public string ReceiptPrinted { get; set; }

        [JsonProperty("cardEntry")]
        public string CardEntry { get; set; }

        [JsonProperty("commsMethod")]
        public string CommsMethod { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("payPass")]
        public string PayPass { get; set; }

        [JsonProperty("undefinedFlag6")]
        public string UndefinedFlag6 { get; set; }

        [JsonProperty("undefinedFlag7")]
        public string UndefinedFlag7 { get; set; }
    }
}

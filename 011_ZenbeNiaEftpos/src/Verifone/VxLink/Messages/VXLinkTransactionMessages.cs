/*
 * Builds the payloads of transaction requests and reads the two result replies from the
 * comma-split fields that VXLinkMessage.FromRaw passes in. Each concrete request only fixes its
 * code and how many amounts it sends: none for logon, settlement and the two result queries, one
 * for purchase, cash out and refund, and two for purchase plus cash. The extras reply reuses the
 * base reply's parsing and payload and adds its two amounts, so fields 0 to 4 mean the same in
 * both replies.
 */
using System;

namespace ZenbeNia.Eftpos.Verifone.VXLink.Messages
{
    /// <summary>
    /// A request about a transaction: the code names it, and any amounts follow in cents.
    /// </summary>
    public abstract class VXLinkRequest : VXLinkStandardMessage
    {
        private readonly string _code;
        /// <summary>
        /// Empty for requests that send no amounts; the payload then ends after the merchant index.
        /// </summary>
        private readonly int[] _amounts;

        protected VXLinkRequest(string code, int txID, int merchantIndex, params int[] amounts)
        {
            _code = code;
            _amounts = amounts;
            TxID = txID;
            MerchantIndex = merchantIndex;
        }

        public override string GetPayload()
        {
            // With no amounts the last joined item is empty and leaves a trailing comma, which
            // TrimEnd removes. Code PU, txID 12, merchant 0 and amount 1050 give "PU?,12,0,1050",
            // while LO with 12 and 0 gives "LO?,12,0".
            return string.Join(",", _code + "?", TxID, MerchantIndex, string.Join(",", _amounts)).TrimEnd(',');
        }
    }

    public class VXLinkStartPurchaseMessage : VXLinkRequest
    {
        public VXLinkStartPurchaseMessage(int txID, int merchantIndex, int amount) : base("PU", txID, merchantIndex, amount) { }
    }

    public class VXLinkStartPurchasePlusCashMessage : VXLinkRequest
    {
        /// <summary>
        /// The purchase amount goes before the cash amount: "PC?,txID,merchantIndex,amount,cash".
        /// </summary>
        public VXLinkStartPurchasePlusCashMessage(int txID, int merchantIndex, int amount, int cash) : base("PC", txID, merchantIndex, amount, cash) { }
    }

    public class VXLinkStartCashOutMessage : VXLinkRequest
    {
        public VXLinkStartCashOutMessage(int txID, int merchantIndex, int cash) : base("CO", txID, merchantIndex, cash) { }
    }

    public class VXLinkStartRefundMessage : VXLinkRequest
    {
        public VXLinkStartRefundMessage(int txID, int merchantIndex, int amount) : base("RF", txID, merchantIndex, amount) { }
    }

    public class VXLinkStartLogonMessage : VXLinkRequest
    {
        public VXLinkStartLogonMessage(int txID, int merchantIndex) : base("LO", txID, merchantIndex) { }
    }

    public class VXLinkStartSettlementMessage : VXLinkRequest
    {
        public VXLinkStartSettlementMessage(int txID, int merchantIndex) : base("ST", txID, merchantIndex) { }
    }

    /// <summary>
    /// Asks for the state of a transaction; the terminal answers with a VXLinkResultResponse.
    /// </summary>
    public class VXLinkResultRequest : VXLinkRequest
    {
        /// <summary>
        /// The request payload starts with "RS?"; the terminal's reply starts with "RS" and is read
        /// by VXLinkResultResponse.
        /// </summary>
        public VXLinkResultRequest(int txID, int merchantIndex) : base("RS", txID, merchantIndex) { }
    }

    /// <summary>
    /// As VXLinkResultRequest, answered with the surcharge and tip too.
    /// </summary>
    public class VXLinkResultExtrasRequest : VXLinkRequest
    {
        /// <summary>
        /// Its payload starts with "RX?"; the reply starts with "RX" and is read by
        /// VXLinkResultExtrasResponse.
        /// </summary>
        public VXLinkResultExtrasRequest(int txID, int merchantIndex) : base("RX", txID, merchantIndex) { }
    }

    /// <summary>
    /// "RS,txID,merchantIndex,result,text": the result is a VXLinkResult name, and the text is what
    /// the terminal shows (for TxInProgress, its progress).
    /// </summary>
    public class VXLinkResultResponse : VXLinkStandardMessage
    {
        public VXLinkResult Result { get; }

        public string ResultText { get; }

        /// <summary>
        /// Builds a reply directly from values instead of parsing fields.
        /// </summary>
        public VXLinkResultResponse(int txID, int merchantIndex, VXLinkResult result, string resultText)
        {
            TxID = txID;
            MerchantIndex = merchantIndex;
            Result = result;
            ResultText = resultText;
        }

        public VXLinkResultResponse(string[] parts)
        {
            // A missing field, a number that will not parse or an unknown result name all become
            // the same InvalidVXLinkMessageException, and the original exception is dropped.
            try
            {
                TxID = int.Parse(parts[1]);
                MerchantIndex = int.Parse(parts[2]);
                // Matching ignores case, and as with any Enum.Parse, a numeric string is accepted
                // too.
                Result = (VXLinkResult)Enum.Parse(typeof(VXLinkResult), parts[3], true);
                // When the reply has only four fields, the result field itself is used as the
                // text.
                ResultText = parts.Length > 4 ? parts[4] : parts[3];
            }
            catch
            {
                throw new InvalidVXLinkMessageException("unable to parse message");
            }
        }

        /// <summary>
        /// The extras reply overrides this, so the shared format below writes "RX" for it.
        /// </summary>
        protected virtual string Code => "RS";

        public override string GetPayload()
        {
            return string.Format("{0},{1},{2},{3},{4}", Code, TxID, MerchantIndex, Result, ResultText);
        }
    }

    /// <summary>
    /// "RX,txID,merchantIndex,result,text,surcharge,tip" with the amounts in cents.
    /// </summary>
    public class VXLinkResultExtrasResponse : VXLinkResultResponse
    {
        public decimal Surcharge { get; }

        public decimal Tip { get; }

        public VXLinkResultExtrasResponse(int txID, int merchantIndex, VXLinkResult result, string resultText, decimal surcharge, decimal tip)
            : base(txID, merchantIndex, result, resultText)
        {
            Surcharge = surcharge;
            Tip = tip;
        }

        /// <summary>
        /// The base constructor parses fields 1 to 4 first, so a bad result field is reported there
        /// before the amounts are read.
        /// </summary>
        public VXLinkResultExtrasResponse(string[] parts) : base(parts)
        {
            try
            {
                // Fields 5 and 6 are cent amounts turned into decimals by AmountHelpers; a reply
                // missing either one throws.
                Surcharge = AmountHelpers.AmountToDecimal(parts[5]);
                Tip = AmountHelpers.AmountToDecimal(parts[6]);
            }
            catch
            {
                throw new InvalidVXLinkMessageException("unable to parse message");
            }
        }

        protected override string Code => "RX";

        public override string GetPayload()
        {
            // The base payload already starts with "RX" through the Code override, and the two
            // amounts are turned back into cents after the text.
            return string.Format("{0},{1},{2}", base.GetPayload(), AmountHelpers.DecimalToAmount(Surcharge), AmountHelpers.DecimalToAmount(Tip));
        }
    }
}

/*
 * JSON shapes for purchase analysis data, sent with each transaction request under three-letter
 * keys and returned inside the transaction reply.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Linkly.Cloud.Model.Request
{
    public class PurchaseAnalysisDataRequest
    {
        /// <summary>
        /// "OPR" = Operator Identifier
        /// </summary>
        [JsonProperty("OPR")]
        public string OperatorReference { get; set; }

        /// <summary>
        /// Holds cents as text; the transaction processes send a 19.99 basket as "1999".
        /// </summary>
        [JsonProperty("AMT")]
        public string BasketTotal { get; set; }

        [JsonProperty("PCM")]
        public string PosCapabilitesMatrix { get; set; }
    }

    public class PurchaseAnalysisDataResponse
    {
        [JsonProperty("RFN")]
        public string ReferenceNumber { get; set; }

        [JsonProperty("REF")]
        public string HostReference { get; set; }

        [JsonProperty("HRC")]
        public string HostResponseCode { get; set; }

        [JsonProperty("HRT")]
        public string HostResponseText { get; set; }

        /// <summary>
        /// Holds cents as text; PurchaseTransaction adds it to the total only when it parses as an
        /// int.
        /// </summary>
        [JsonProperty("SUR")]
        public string Surcharge { get; set; }
    }
}

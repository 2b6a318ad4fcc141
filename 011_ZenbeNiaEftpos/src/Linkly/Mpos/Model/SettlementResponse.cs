/*
 * Settlement reply: merchant, per-card totals, report text, and the Success flag and ResponseText
 * that the Settlement process uses to choose between accept and decline.
 */
using System.Collections.Generic;

namespace ZenbeNia.Eftpos.Linkly.Mpos.Model
{
    internal class SettlementResponse : ResponseBase<SettlementResponseData>
    {

    }

    internal class SettlementResponseData
    {
        public string Merchant { get; set; }
        public List<SettlementTotalsData> SettlementTotalsData { get; set; }
        public SettlementReport SettlementReport { get; set; }
        public bool Success { get; set; }

        public string ResponseCode { get; set; }
        public string ResponseText { get; set; }
    }
}

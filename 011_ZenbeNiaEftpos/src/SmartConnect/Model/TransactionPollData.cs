/*
 * Data block of a poll response: identifiers, result texts, and total, cash and surcharge amounts,
 * all held as nullable strings.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class TransactionPollData : ResultDataBase
    {
        public string? Merchant { get; set; }
        public string? Company { get; set; }            
        public string? RequestId { get; set; }
        public string? TransactionResult { get; set; }
        public string? Result { get; set; }
        public string? ResultText { get; set; }
        public string? AmountTotal { get; set; }
        public string? AmountCash { get; set; }
        public string? AmountSurcharge { get; set; }
    }
}

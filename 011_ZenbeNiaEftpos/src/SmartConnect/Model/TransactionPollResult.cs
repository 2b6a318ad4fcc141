/*
 * Poll response whose Data carries the transaction's outcome and amounts.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class TransactionPollResult : TransactionBase
    {
        public TransactionPollData? Data { get; set; }
    }
}

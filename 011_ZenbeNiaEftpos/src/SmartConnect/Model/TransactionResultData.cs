/*
 * Start response data; purchase and refund store PollingUrl and poll it.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class TransactionResultData : ResultDataBase
    {
        public string? PollingUrl { get; set; }
    }
}

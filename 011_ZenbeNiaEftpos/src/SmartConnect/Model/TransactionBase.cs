/*
 * Adds transaction identity, timestamp, merchant, device and status to the result and error pair.
 */
using System;

namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class TransactionBase : ResultBase
    {
        public Guid TransactionId { get; set; }
        public string? transactionTimeStamp { get; set; }
        public string? merchantId { get; set; }
        public string? deviceId { get; set; }
        public string? transactionStatus { get; set; }
    }
}

/*
 * Outcomes a transaction result can take: accepted, declined, cancelled or empty.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    internal enum TransactionResultStatus
    {
        Accepted,
        Declined,
        Cancelled,
        Empty
    }
}
